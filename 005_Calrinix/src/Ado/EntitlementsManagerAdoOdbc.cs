using System;
using System.Diagnostics;
using System.Collections;
using System.Data.Odbc;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado {

	/// <summary>
	/// Data management class for holiday entitlements
	/// </summary>
	public class EntitlementsManagerAdoOdbc : AdoOdbc, IEntitlementsManagerAdo {

		/// <summary>
		/// Select entitlements SQL
		/// </summary>
		protected string SELECT_ENTITLEMENTS_SQL = "SELECT * FROM [entitlements] WHERE [id] = ?";

		/// <summary>
		/// Select entitlements list SQL
		/// </summary>
		protected string SELECT_ENTITLEMENTS_LIST_SQL = "SELECT * FROM [entitlements]";

		/// <summary>
		/// Update entitlements SQL
		/// </summary>
		protected string UPDATE_ENTITLEMENTS_SQL = "UPDATE [entitlements] SET [month] = ?, [day] = ?, " +
			"[proRataEntitlement] = ?, [normalEntitlement] = ? WHERE [id] = ?";

		/// <summary>
		/// Insert entitlements record SQL
		/// </summary>
		protected string INSERT_ENTITLEMENTS_SQL = "INSERT INTO [entitlements] ([id], [month], [day], [proRataEntitlement], [normalEntitlement]) " +
			"VALUES (?,?,?,?,?)";

		/// <summary>
		/// General constructor
		/// </summary>
		public EntitlementsManagerAdoOdbc() {
		}

		/// <summary>
		/// To map a data object
		/// </summary>
		/// <param name="reader">Data reader</param>
		/// <returns>Data object with the view data</returns>
		protected EntitlementsData mapData(OdbcDataReader reader) {
			// Columns are read by position: id, month, day, proRataEntitlement and
			// normalEntitlement. None is checked for DBNull, so a NULL throws, the error is
			// traced, and the remaining fields keep their defaults.
			EntitlementsData data = new EntitlementsData();
			try {
				data.setID(reader.GetInt64(0));
				data.setMonth(reader.GetInt32(1));
				data.setDay(reader.GetInt32(2));
				data.setProRataEntitlement(reader.GetDouble(3));
				data.setNormalEntitlement(reader.GetDouble(4));
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			}
			return data;
		}

		/// <summary>
		/// To map a data object
		/// </summary>
		/// <param name="cmd">Command object</param>
		/// <param name="data">Data object</param>
		protected void mapData(ref OdbcCommand cmd, EntitlementsData data) {
			// Parameter order matches the INSERT columns after id and the UPDATE SET list before
			// id.
			cmd.Parameters.Add("month", OdbcType.Int).Value = data.getMonth();
			cmd.Parameters.Add("day", OdbcType.Int).Value = data.getDay();
			cmd.Parameters.Add("proRataEntitlement", OdbcType.Double).Value = data.getProRataEntitlement();
			cmd.Parameters.Add("normalEntitlement", OdbcType.Double).Value = data.getNormalEntitlement();
		}

		/// <summary>
		/// To get an entitlements
		/// </summary>
		/// <param name="id">Unique key</param>
		/// <returns>Entitlements data</returns>
		public EntitlementsData getEntitlements(long id) {
			EntitlementsData data = null;
			OdbcDataReader reader = null;
			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_ENTITLEMENTS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				if (reader.Read()) {
					data = mapData(reader);
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
			return data;
		}

		/// <summary>
		/// To get a list of entitlements
		/// </summary>
		/// <returns>Array list of entitlements</returns>
		public ArrayList getEntitlementsList() {
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try {
				OdbcCommand cmd = getCommand();
				// Sorted by month and then day, so the rows come back in calendar order.
				cmd.CommandText = SELECT_ENTITLEMENTS_LIST_SQL + " ORDER BY [month], [day]";
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while (reader.Read()) {
					list.Add(mapData(reader));
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
			return list;
		}

		/// <summary>
		/// To get the normal entitlement setting
		/// </summary>
		/// <returns>Normal entitlement</returns>
		public double getNormalEntitlement() {
			// MAX reads a single value even though every row carries normalEntitlement. Returns 0
			// when the table is empty (MAX gives NULL) or when the query fails.
			double entitlement = 0;
			OdbcCommand cmd = null;
			try {
				cmd = getCommand();
				cmd.CommandText = "SELECT MAX([normalEntitlement]) FROM [entitlements]";
				object result = cmd.ExecuteScalar();
				if (result != System.DBNull.Value) {
					entitlement = double.Parse(result.ToString());
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (cmd != null) {
					cmd.Connection.Close();
				}
			}
			return entitlement;
		}

		/// <summary>
		/// To set the normal entitlement setting
		/// </summary>
		/// <returns><c>true</c> if updated; <c>false</c> otherwise</returns>
		public bool setNormalEntitlement(double entitlement) {
			bool result = false;
			OdbcCommand cmd = null;
			try {
				cmd = getCommand();
				// There is no WHERE clause, so every row receives the same value. The call returns
				// true even when the table is empty and nothing is updated.
				cmd.CommandText = "UPDATE [entitlements] SET [normalEntitlement] = ?";
				cmd.Parameters.Add("normalEntitlement", OdbcType.Double).Value = entitlement;
				cmd.ExecuteNonQuery();
				result = true;
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (cmd != null) {
					cmd.Connection.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// To check whether an entitlements record is unique or not
		/// </summary>
		/// <param name="id">Unique key</param>
		/// <param name="month">Month</param>
		/// <param name="day">Day</param>
		/// <returns><c>true</c> if unique; <c>false</c> otherwise</returns>
		public bool isUniqueMonthAndDay(long id, int month, int day) {
			// Starts at -1, so a failed query reports the pair as not unique. The record's own id
			// is excluded so an edited record does not clash with itself.
			int count = -1;
			OdbcDataReader reader = null;
			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT COUNT(*) FROM [entitlements] WHERE [id] <> ? AND [month] = ? AND [day] = ?";
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				cmd.Parameters.Add("month", OdbcType.Int).Value = month;
				cmd.Parameters.Add("day", OdbcType.Int).Value = day;
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				if (reader.Read()) {
					count = reader.GetInt32(0);
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
			return (count == 0);
		}

		/// <summary>
		/// To save a new entitlements
		/// </summary>
		/// <param name="data">Entitlements data</param>
		/// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
		public bool save(ref EntitlementsData data) {
			bool result = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			try {
				// The new id is the current maximum plus 1, and it is written back through ref.
				// Null data returns false.
				long id = getMaxID("[entitlements]") + 1;
				cmd = getCommand();
				if (data != null) {
					cmd.CommandText = INSERT_ENTITLEMENTS_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					result = true;
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
				ex = e;
			} finally {
				cmd.Connection.Close();
			}
			if (ex != null) {
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// To update an entitlements
		/// </summary>
		/// <param name="data">Entitlements data</param>
		/// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
		public bool update(EntitlementsData data) {
			// Values are bound in SET order and then id for the WHERE clause. The result is true
			// even if no row has that id.
			bool result = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			try {
				cmd = getCommand();
				if (data != null) {
					cmd.CommandText = UPDATE_ENTITLEMENTS_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					result = true;
				}
			} catch (Exception e) {
				Trace.WriteLine(e.Message);
				ex = e;
			} finally {
				cmd.Connection.Close();
			}
			if (ex != null) {
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Delete a record
		/// </summary>
		/// <param name="id">Primary key</param>
		/// <returns><c>true</c> if the record is deleted; <c>false</c> otherwise</returns>
		public bool delete(long id) {
			// The base helper binds id to the single marker.
			return(delete(id, "DELETE FROM [entitlements] WHERE [id] = ?"));
		}
	}
}
