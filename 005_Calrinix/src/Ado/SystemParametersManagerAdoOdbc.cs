/*
 * Reads and writes the systemParameters table over ODBC, mapping each row to a
 * SystemParametersData with the columns id, includeStatutoryHolidays, absenceBaseline and
 * certifyUpdates. Reads bind an id, or none for id 0, map only the first row, and return null when
 * nothing is found or an error occurs. Save and update bind the three settings through mapData
 * inside a transaction, close the connection, and rethrow any traced error.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;

namespace Calrinix.Ado
{
	/// <summary>
	/// Summary description for SystemParametersManagerAdoOdbc.
	/// </summary>
	public class SystemParametersManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.ISystemParametersManagerAdo
	{
		protected string SELECT_SYSTEM_PARAMETERS_SQL = "SELECT * FROM [systemParameters] WHERE [id] = ?";
		/// <summary>
		/// Used when the caller asks for id 0, returning whichever row the database yields first,
		/// since there is no ORDER BY.
		/// </summary>
		protected string SELECT_SINGLE_SYSTEM_PARAMETERS_SQL = "SELECT TOP 1 * FROM [systemParameters]";

		protected string UPDATE_SYSTEM_PARAMETERS_SQL = "UPDATE [systemParameters] SET [includeStatutoryHolidays] = ?, [absenceBaseline] = ?, [certifyUpdates] = ? WHERE [id] = ?";
		protected string INSERT_SYSTEM_PARAMETERS_SQL = "INSERT INTO [systemParameters] ([id], [includeStatutoryHolidays], [absenceBaseline], [certifyUpdates]) VALUES (?, ?, ?, ?)";

		public SystemParametersManagerAdoOdbc() : base()
		{
		}

		/// <summary>
		/// Relies on the column order of SELECT *, and no column is null-checked, so a NULL or a
		/// type mismatch is traced and the object comes back partly filled.
		/// </summary>
		protected SystemParametersData mapData(OdbcDataReader reader)
		{
			SystemParametersData data = new SystemParametersData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setIncludeStatutoryHolidays(reader.GetBoolean(1));
				data.setAbsenceBaseline(reader.GetDouble(2));
				data.setCertifyUpdates(reader.GetBoolean(3));
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return data;
		}

		/// <summary>
		/// Adds only the three setting parameters, and save puts id before them while update puts
		/// it after, matching each statement's placeholder order.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, SystemParametersData data)
		{
			cmd.Parameters.Add("includeStatutoryHolidays", OdbcType.Bit).Value = data.getIncludeStatutoryHolidays();
			cmd.Parameters.Add("absenceBaseline", OdbcType.Double).Value = data.getAbsenceBaseline();
			cmd.Parameters.Add("certifyUpdates", OdbcType.Bit).Value = data.getCertifyUpdates();
		}

		public SystemParametersData getSystemParameters(long id)
		{
			SystemParametersData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				// An id of 0 means any single row rather than a lookup by key, so on a table
				// holding ids 3 and 5 it returns one of them.
				if (id == 0)
				{
					cmd.CommandText = SELECT_SINGLE_SYSTEM_PARAMETERS_SQL;
				}
				else
				{
					cmd.CommandText = SELECT_SYSTEM_PARAMETERS_SQL;
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				}
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				if (reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return data;
		}

		public bool save(ref SystemParametersData data)
		{
			bool b = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			try
			{
				// The next id is the maximum plus one, so a maximum of 3 gives 4, and this runs
				// before the null check on data.
				long id = getMaxID("[systemParameters]") + 1;
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = INSERT_SYSTEM_PARAMETERS_SQL;
					// The caller's object receives the new id.
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					b = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				// Closes the connection whether the insert succeeded or failed, before the
				// captured exception is rethrown.
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (ex != null)
			{
				throw ex;
			}
			return b;
		}

		public bool update(SystemParametersData data)
		{
			bool b = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			try
			{
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = UPDATE_SYSTEM_PARAMETERS_SQL;
					mapData(ref cmd, data);
					// The id goes last to match the WHERE placeholder.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					b = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (ex != null)
			{
				throw ex;
			}
			return b;	
		}

		public bool delete(long id)
		{
			return base.delete(id, "DELETE FROM [systemParameters] WHERE [id] = ?");
		}
	}
}
