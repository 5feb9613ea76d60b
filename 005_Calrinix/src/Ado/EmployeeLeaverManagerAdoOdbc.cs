using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.Diagnostics;
using Utils = Calrinix.Utils;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// ODBC / MS Access implementation of Employee Leaver Manager ADO interface.
	/// </summary>
	public class EmployeeLeaverManagerAdoOdbc : AdoOdbc, IEmployeeLeaverManagerAdo
	{
		//sql statements
		protected string SELECT_LEAVER_SQL			= "SELECT * FROM [employeeLeaver] WHERE [id] = ?";
		protected string SELECT_LEAVER_LIST_SQL		= "SELECT * FROM [employeeLeaver]";
		protected string SELECT_EMPLOYEE_LEAVER_SQL	= "SELECT * FROM [employeeLeaver] WHERE [calrinixID] = ? AND [leaver] <> 0";
		/// <summary>
		/// getEmployeeLeaver takes the first row of this ordering, which is the leaver record with
		/// the latest leavingDate for that employee.
		/// </summary>
		protected string DEFAULT_ORDER_SQL			= " ORDER BY [calrinixID], [leavingDate] DESC";
		protected string UPDATE_LEAVER_SQL			= "UPDATE [employeeLeaver] SET [calrinixID] = ?, [leaver] = ?, [reasonID] = ?, [reemploy] = ?, [notes] = ?, [leavingDate] = ?, [lastDay] = ? WHERE [id] = ?";
		protected string INSERT_LEAVER_SQL			= "INSERT INTO [employeeLeaver] ([id], [calrinixID], [leaver], [reasonID], [reemploy], [notes], [leavingDate], [lastDay]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";

		/// <summary>
		/// Constructor
		/// </summary>
		public EmployeeLeaverManagerAdoOdbc()
		{
		}

		/// <summary>
		/// Reads columns by position, so the employeeLeaver column order must stay id, calrinixID,
		/// leaver, reasonID, reemploy, notes, leavingDate, lastDay. If a read fails, the error is
		/// traced and the partly filled object is still returned.
		/// </summary>
		protected EmployeeLeaverData mapData(OdbcDataReader reader)
		{
			EmployeeLeaverData data = new EmployeeLeaverData();

			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setLeaver(reader.GetBoolean(2));
				data.setReasonID(reader.GetInt64(3));
				data.setReemploy(reader.GetBoolean(4));
				// NULL notes become an empty string and NULL dates become DateTime.MinValue. The
				// writing mapData turns MinValue back into NULL, so a row survives a read and
				// write unchanged.
				data.setNotes(reader.IsDBNull(5) == true ? string.Empty : reader.GetString(5));
				data.setLeavingDate(reader.IsDBNull(6) == true ? DateTime.MinValue : reader.GetDateTime(6));
				data.setLastDay(reader.IsDBNull(7) == true ? DateTime.MinValue : reader.GetDateTime(7));
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}	

			return data;
		}

		/// <summary>
		/// Adds the seven shared parameters in the order of the SET and VALUES lists. ODBC binds
		/// each '?' by position, not by name, so the id parameter must go before this call for
		/// INSERT and after it for UPDATE.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, EmployeeLeaverData data)
		{
			//map the data to sql parameters

			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value				= data.getCalrinixID();
			cmd.Parameters.Add("leaver", OdbcType.Bit).Value				= data.getLeaver();
			cmd.Parameters.Add("reasonID", OdbcType.Int).Value				= data.getReasonID();
			cmd.Parameters.Add("reemploy", OdbcType.Bit).Value				= data.getReemploy();
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();

			OdbcParameter leavingDate = new OdbcParameter("leavingDate", OdbcType.DateTime);

			// DateTime.MinValue is the "no date" marker and is stored as NULL rather than as a
			// real date.
			if(data.getLeavingDate() == DateTime.MinValue)
			{
				leavingDate.Value = DBNull.Value;
			}
			else
			{
				leavingDate.Value = data.getLeavingDate();
			}
			
			cmd.Parameters.Add(leavingDate);

			OdbcParameter lastDay = new OdbcParameter("lastDay", OdbcType.DateTime);

			if(data.getLastDay() == DateTime.MinValue)
			{
				lastDay.Value = DBNull.Value;
			}
			else
			{
				lastDay.Value = data.getLastDay();
			}
			
			cmd.Parameters.Add(lastDay);
		}


		/// <summary>
		/// Returns EmployeeLeaverData for the given id
		/// </summary>
		/// <param name="id">the id of the employee leaver</param>
		/// <returns>EmployeeLeaverData</returns>
		public EmployeeLeaverData getLeaver(long id)
		{
			EmployeeLeaverData data = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_LEAVER_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// CloseConnection means closing the reader in finally also closes the connection
				// opened by getCommand.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if(reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			
			return data;
		}


		/// <summary>
		/// Returns the EmployeeLeaverData for the given employee (applies leaver = 1)
		/// </summary>
		/// <param name="calrinixID">the calrinix id of the employee</param>
		/// <returns>EmployeeLeaverData</returns>
		public EmployeeLeaverData getEmployeeLeaver(long calrinixID)
		{
			EmployeeLeaverData data = null;

			// Returns null when the employee has no row with a non-zero leaver flag.
			ArrayList list = getEmployeeLeaverList(calrinixID);

			if(list.Count > 0)
			{
				data = list[0] as EmployeeLeaverData;
			}

			return data;
		}


		/// <summary>
		/// Returns all EmployeeLeaverData
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList getLeaverList()
		{
			ArrayList list = new ArrayList();

			try
			{
				
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_LEAVER_LIST_SQL + DEFAULT_ORDER_SQL;

				// getList traces its own errors and returns what it has read, so a failed query
				// gives an empty or partial list, never null.
				list = getList(cmd);
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}
			
			return list;
		}


		/// <summary>
		/// Returns all EmployeeLeaverData for an employee (leaver = 1)
		/// </summary>
		/// <param name="calrinixID">the calrinix id of the employee</param>
		/// <returns>ArrayList</returns>
		public ArrayList getEmployeeLeaverList(long calrinixID)
		{
			ArrayList list = new ArrayList();

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_LEAVER_SQL + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;

				list = getList(cmd);
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}
			
			return list;
		}


		/// <summary>
		/// Returns all EmployeeLeaverData between the given dates
		/// </summary>
		/// <param name="startDate">the start date</param>
		/// <param name="endDate">the end date</param>
		/// <returns>ArrayList</returns>
		public ArrayList getEmployeeLeaverList(DateTime startDate, DateTime endDate)
		{
			ArrayList list = new ArrayList();

			try
			{
				OdbcCommand cmd = getCommand();
				// Both bounds are inclusive. Rows with a NULL leavingDate never match.
				// DEFAULT_ORDER_SQL must come after the WHERE clause.
				cmd.CommandText = SELECT_LEAVER_LIST_SQL + " WHERE [leaver] <> 0 AND [leavingDate] >= ? AND [leavingDate] <= ?" + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;

				list = getList(cmd);
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}
			
			return list;
		}


		/// <summary>
		/// Returns an ArrayList of EmployeeLeaverData objects
		/// </summary>
		/// <param name="cmd">the command object to execute the sql statement with</param>
		/// <returns>ArrayList</returns>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;

			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				while(reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			
			return list;
		}


		/// <summary>
		/// Returns the leaving date for the given employee (leaver = 1)
		/// </summary>
		/// <param name="calrinixID">the calrinix id of the employee</param>
		/// <returns>DateTime</returns>
		public DateTime getLeavingDate(long calrinixID)
		{
			DateTime date = DateTime.MinValue;

			EmployeeLeaverData data = getEmployeeLeaver(calrinixID);

			// Returns DateTime.MinValue when there is no leaver record, or when the stored leaving
			// date is NULL.
			if(data != null && data.getLeaver() == true)
			{
				date = data.getLeavingDate();
			}

			return date;
		}


		/// <summary>
		/// Save new Leaver
		/// </summary>
		/// <param name="data">the leaver data</param>
		/// <returns>bool</returns>
		public bool save(ref EmployeeLeaverData data)
		{
			bool rtnValue = false;
			OdbcCommand cmd = null;
			Exception exException = null;

			try
			{
				// The new id is the current maximum plus one, read before the insert. Any ID
				// already on data is overwritten through ref, so the caller gets the new id back.
				long lMax = getMaxID("[employeeLeaver]") + 1;

				cmd = getCommand();

				if(data != null)
				{
					cmd.CommandText = INSERT_LEAVER_SQL;

					data.setID(lMax);
					// Added first to match the first '?' in INSERT_LEAVER_SQL.
					cmd.Parameters.Add("id", OdbcType.Int).Value		= lMax;

					mapData(ref cmd, data);

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					rtnValue = true;
				}
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
				exException = exception;
			}
			finally
			{
				// The connection is closed before any caught exception is rethrown. The method
				// returns false only when data is null.
				cmd.Connection.Close();
			}

			if(exException != null) throw exException;

			return rtnValue;
		}


		/// <summary>
		/// Update an existing Leaver
		/// </summary>
		/// <param name="data">the employee leaver data</param>
		/// <returns>bool</returns>
		public bool update(EmployeeLeaverData data)
		{
			bool rtnValue = false;
			OdbcCommand cmd = null;
			Exception exException = null;

			try
			{
				cmd = getCommand();

				if(data != null)
				{
					cmd.CommandText = UPDATE_LEAVER_SQL;

					mapData(ref cmd, data);
					// Added last because [id] is the final placeholder, in the WHERE clause of
					// UPDATE_LEAVER_SQL.
					cmd.Parameters.Add("id", OdbcType.Int).Value		= data.getID();

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					rtnValue = true;
				}
			}
			catch(Exception exception)
			{
				Trace.WriteLine(exception.Message);
				exException = exception;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			if(exException != null) throw exException;

			return rtnValue;
		}


		/// <summary>
		/// Delete the leaver with the given ID
		/// </summary>
		/// <param name="id">the employee leaver id</param>
		/// <returns>bool</returns>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [employeeLeaver] WHERE [id] = ?");
		}
	}
}
