using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;

namespace Calrinix.Ado
{
	/// <summary>
	/// Base for the ODBC data access classes. All operations share the one connection given to
	/// setConnection, and most of them close it when they finish.
	/// </summary>
	public abstract class AdoOdbc
	{
		protected OdbcConnection connection;
		protected int TEXT_LENGTH = 65535;

		public AdoOdbc()
		{
		}

		public void setConnection(IDbConnection dbConnection)
		{
			// The cast throws InvalidCastException for any connection that is not an
			// OdbcConnection.
			connection = (OdbcConnection)dbConnection;
		}

		protected bool isSQLServerConnection()
		{
			// True only when the lower-cased driver file name is exactly "sqlsrv32.dll".
			return connection.Driver.ToLower().CompareTo("sqlsrv32.dll") == 0;
		}

		protected OdbcConnection getConnection(bool open)
		{
			if (connection == null)
				return null;

			if (open)
			{
				// Only a Closed connection is opened. Any other non-Open state is traced, and the
				// debugger breaks if one is attached; the connection is still returned.
				if (connection.State == ConnectionState.Closed)
					connection.Open();

				if (connection.State != ConnectionState.Open)
				{
					Trace.WriteLine("Connection state was " + connection.State + 
						" when it should have been " + ConnectionState.Open);
					if (Debugger.IsAttached)
						Debugger.Break();
				}
			}
			return connection;
		}

		protected OdbcCommand getCommand()
		{
			// The command's connection is opened here, so every caller must close it, as the
			// finally blocks do.
			OdbcConnection conn = getConnection(true);
			OdbcCommand cmd = new OdbcCommand();
			cmd.Connection = conn;
			return cmd;
		}

		/// <summary>
		/// Escapes single quotes for use in SQL and strips the remaining special characters.
		/// A quote that is already doubled is kept as a single escaped pair.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		protected string odbcString(string sql)
		{
			string result = string.Empty;
			char[] specialChars = new char[] {'\'', '|'};

			// Strings with no quote or pipe are returned unchanged.
			if (sql.IndexOfAny(specialChars) < 0)
				return sql;

			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == specialChars[0])
				{
					// A quote pair is consumed as one unit so it is not doubled again. "O'Brien"
					// and "O''Brien" both become "O''Brien", and "a|b" becomes "ab".
					if (i < sql.Length - 1 && sql[i + 1] == specialChars[0])
						i++;
					result += "''";
				}
				else if (Array.IndexOf(specialChars, c, 1) < 0)
				{
					result += c;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the date as an ODBC date or timestamp literal.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="time">True to include the time of day.</param>
		/// <returns></returns>
		protected string odbcDateTime(DateTime date, bool time)
		{
			// Month, day, hour, minute and second are zero-padded to two digits, so month 3
			// becomes "03". The year is written as is.
			string month = date.Month.ToString("00");
			string day = date.Day.ToString("00");

			if (time)
			{
				string hour = date.Hour.ToString("00");
				string minute = date.Minute.ToString("00");
				string second = date.Second.ToString("00");
				return "{" + string.Format("ts'{0}-{1}-{2} {3}:{4}:{5}'", 
					date.Year, month, day, hour, minute, second) + "}";
			}
			return "{" + string.Format("d'{0}-{1}-{2}'", date.Year, month, day) + "}";
		}

		public long getMaxID(string table)
		{
			long id = 0;
			OdbcCommand cmd = null;
			Exception exception = null;
			try
			{
				cmd = getCommand();
				cmd.CommandText = "SELECT MAX([id]) FROM " + table;
				object value = cmd.ExecuteScalar();
				// MAX over an empty table is NULL, so the result is 0 and the first new id becomes
				// 1.
				if (value != DBNull.Value)
					id = long.Parse(value.ToString());
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				exception = e;
			}
			finally
			{
				// The connection is closed before any captured exception is rethrown.
				cmd.Connection.Close();
			}
			if (exception != null)
			{
				throw exception;
			}

			return id;
		}

		public bool executeSQL(string sql)
		{
			bool response = false;
			OdbcCommand cmd = null;
			Exception exception = null;
			try
			{
				cmd = getCommand();
				cmd.Transaction = cmd.Connection.BeginTransaction();
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
				cmd.Transaction.Commit();
				response = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				exception = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (exception != null)
			{
				throw exception;
			}

			return response;
		}

		protected bool delete(long id, string sql)
		{
			bool response = false;
			OdbcCommand cmd = null;
			Exception exception = null;
			try
			{
				cmd = getCommand();
				// ODBC binds parameters by position, not by name, so sql must contain exactly one
				// ? marker, for the id.
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				cmd.Transaction = cmd.Connection.BeginTransaction();
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
				cmd.Transaction.Commit();
				response = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				exception = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (exception != null)
			{
				throw exception;
			}

			return response;
		}

		/// <summary>
		/// Deletes a procedure record, either by its id or by its workflow instance,
		/// together with the workflow life cycle, stages and tasks of that instance.
		/// </summary>
		/// <param name="table"></param>
		/// <param name="id"></param>
		/// <param name="instanceID"></param>
		/// <returns></returns>
		protected bool deleteProcedureData(string table, long id, string instanceID)
		{
			bool response = false;
			OdbcCommand cmd = null;
			Exception exception = null;
			try
			{
				cmd = getCommand();
				cmd.Transaction = cmd.Connection.BeginTransaction();
				// A positive id deletes by id; otherwise the row is deleted by instanceID.
				if (id > 0)
				{
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					cmd.CommandText = "DELETE FROM [" + table + "] WHERE [id] = ?";
				}
				else
				{
					cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = instanceID;
					cmd.CommandText = "DELETE FROM [" + table + "] WHERE [instanceID] = ?";
				}
				cmd.ExecuteNonQuery();

				if (id > 0)
				{
					// After deleting by id, the id parameter is replaced with instanceID for the
					// workflow tables. When deleting by instance, the existing parameter is
					// reused.
					cmd.Parameters.Clear();
					cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = instanceID;
				}

				cmd.CommandText = "DELETE FROM [WFLifeCycle] WHERE [InstanceID] = ?";
				cmd.ExecuteNonQuery();
				cmd.CommandText = "DELETE FROM [WFStage] WHERE [InstanceID] = ?";
				cmd.ExecuteNonQuery();
				cmd.CommandText = "DELETE FROM [WFTask] WHERE [InstanceID] = ?";
				cmd.ExecuteNonQuery();

				// All four deletes share one transaction and are committed only after the last
				// succeeds.
				cmd.Transaction.Commit();
				response = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				exception = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (exception != null)
			{
				throw exception;
			}

			return response;
		}

		/// <summary>
		/// Counts the follow up tasks in the table that are due on or before the given date.
		/// </summary>
		/// <param name="employeeID">The CALRINIX ID for the employee (0 for all employees)</param>
		/// <param name="date"></param>
		/// <param name="table"></param>
		/// <returns></returns>
		protected int countTasks(long employeeID, DateTime date, string table)
		{
			int count = 0;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				cmd.CommandText = string.Format("SELECT COUNT(*) FROM {0} WHERE [followUp] = 1 AND [followUpDate] <= ?", table);
				if (employeeID > 0)
					cmd.CommandText += " AND [calrinixID] = ?";
				// Parameters must be added in marker order: the date first, then calrinixID. An
				// employeeID of 0 or less counts tasks for all employees.
				cmd.Parameters.Add("followUpDate", OdbcType.DateTime).Value = date;
				if (employeeID > 0)
					cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = employeeID;
				count = Int32.Parse(cmd.ExecuteScalar().ToString());
			}
			catch (Exception e)
			{
				// Errors are only traced, not rethrown, so a failure returns 0.
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			return count;
		}
	}
}
