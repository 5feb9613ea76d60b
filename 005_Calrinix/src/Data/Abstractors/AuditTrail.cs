using System;
using System.Diagnostics;
using System.Data.Odbc;

using Calrinix.Ado;

namespace Calrinix.Data.Abstractors {
	/// <summary>
	/// AuditTrail abstracts the process of doing some operation that needs an audit trail message submitted to it.
	/// To use this static class, simply call <c>AuditTrail.AddEntry(...)</c>, passing in an AdoConnectionManager,
	/// the login of the user and a string containing the message to audit trail log.
	/// </summary>
	/// <example>For example:
	/// <code>
	///	AdoConnectionManager m = new AdoConnectionManager();
	///	if (null != m.getConnection()) {
	///			Calrinix.Data.Abstractors.AuditTrail.AddEntry(m, login, "Audit Log Message");
	///	}
	/// </code></example>
	public static class AuditTrail {
		/// <summary>
		/// Adds an audit trail entry to the AuditTrail table in the database using the given
		/// AdoConnectionManager parameter, and containing the given message string.
		/// </summary>
		/// <param name="ado">A valid <c>AdoConnectionManager</c></param>
		/// <param name="login">The login id recorded with this entry</param>
		/// <param name="message">The message to put in the audit trail for this entry</param>
		public static void AddEntry(AdoConnectionManager ado, string login, string message) {
			// login may be null; ado and message may not.
			if (ado == null) { throw new ArgumentNullException("ado"); }
			if (message == null) { throw new ArgumentNullException("message"); }

			// for whoever is listening to the trace
			Trace.WriteLine(message, "AUDIT");

			// for our SQL database
			OdbcConnection dbConn = ado.getConnection() as OdbcConnection;
			if (dbConn == null) {
				throw new ArgumentException("AdoConnectionManager.getConnection() returned a null IDbConnection");
			}

			// optimization - if we're already open then assume the caller will close this connection at some future time
			bool wasOpen = dbConn.State == System.Data.ConnectionState.Open;

			try {
				if (!wasOpen) {
					dbConn.Open();
				}

				OdbcCommand cmd = dbConn.CreateCommand();
				cmd.CommandText = "INSERT INTO AuditTrail (id, [timestamp], companyid, loginid, machine, message) VALUES (?, ?, ?, ?, ?, ?)";
				// Takes MAX(id) + 1 on the same connection just before the insert, so an empty
				// table starts at 1.
				cmd.Parameters.AddWithValue("id", GetMaxID(dbConn) + 1);
				cmd.Parameters.AddWithValue("timestamp", DateTime.Now);
				// companyid is always written as 0 here.
				cmd.Parameters.AddWithValue("companyid", 0);
				// A null login is stored as an empty string, and surrounding whitespace is
				// trimmed.
				cmd.Parameters.AddWithValue("loginid", (login ?? "").Trim());
				cmd.Parameters.AddWithValue("machine", Environment.MachineName);
				cmd.Parameters.AddWithValue("message", message);
				cmd.ExecuteNonQuery();
			} finally {
				// Closes only a connection this method opened itself.
				if (!wasOpen) {
					dbConn.Close();
				}
			}
		}

		/// <summary>
		/// Computes the maximum ID used so we know what to use for the new ID.
		/// </summary>
		/// <param name="dbConn">An open OdbcConnection to run the SELECT statement on</param>
		private static int GetMaxID(System.Data.Odbc.OdbcConnection dbConn) {
			System.Data.IDbCommand cmd = dbConn.CreateCommand();
			cmd.CommandText = "SELECT MAX(id) FROM AuditTrail";
			object o = cmd.ExecuteScalar();
			// Any result that is not an int, such as a long or decimal from the driver, also gives
			// 0, so the next id would be 1.
			if (o == null || o == DBNull.Value) { return 0; }
			if (o is int) { return (int)o; }
			return 0;
		}
	} // end class AuditTrail
}
