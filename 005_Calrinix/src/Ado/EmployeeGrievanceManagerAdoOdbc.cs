using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// This class manipulates the [EmployeeGrievance] table in the database. 
	/// </summary>
	public class EmployeeGrievanceManagerAdoOdbc : AdoOdbc, IEmployeeGrievanceManagerAdo
	{
		// SQL constants
		protected string SELECT_GRIEVANCE_SQL = "SELECT * FROM [employeeGrievance] WHERE [id] = ?";
		protected string SELECT_GRIEVANCE_LIST_SQL = "SELECT * FROM [employeeGrievance]";
		/// <summary>
		/// Combined with DEFAULT_ORDER_SQL. The placeholder is filled with the employee's
		/// calrinixID.
		/// </summary>
		protected string SELECT_EMPLOYEE_GRIEVANCE_SQL = "SELECT * FROM [employeeGrievance] WHERE [calrinixID] = ?";
		/// <summary>
		/// Within each employee the newest start date comes first. id breaks ties between
		/// grievances that start on the same date.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [startDate] DESC, [id]";
		/// <summary>
		/// Placeholder order is the six data columns as added by mapData, then id as added by
		/// update.
		/// </summary>
		protected string UPDATE_GRIEVANCE_SQL = "UPDATE [employeeGrievance] SET [calrinixID] = ?, [startDate] = ?, [instanceID] = ?, [grievance] = ?, [decision] = ?, [appealDecision] = ? WHERE [id] = ?";
		/// <summary>
		/// id is first here, so save adds it before calling mapData.
		/// </summary>
		protected string INSERT_GRIEVANCE_SQL = "INSERT INTO [employeeGrievance] ([id], [calrinixID], [startDate], [instanceID], [grievance], [decision], [appealDecision]) VALUES (?,?,?,?,?,?,?)";
		/// <summary>
		/// Serialises saves so that the new id and its insert happen together.
		/// </summary>
		private static readonly object saveLock = new object();

		/// <summary>
		/// Maps the DB data to the EmployeeGrievanceData object.
		/// </summary>
		protected EmployeeGrievanceData mapData(OdbcDataReader reader)
		{
			// Columns are read by position, so the table must keep the order id, calrinixID,
			// startDate, instanceID, grievance, decision, appealDecision. A NULL startDate becomes
			// DateTime.MinValue and NULL text becomes an empty string. On an error a partly filled
			// object is returned.
			EmployeeGrievanceData data = new EmployeeGrievanceData();

			try
			{
				// Assign data
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setStartDate(reader.IsDBNull(2) ? DateTime.MinValue : reader.GetDateTime(2));
				data.setInstanceID(reader.IsDBNull(3) ? "" : reader.GetString(3));
				data.setGrievance(reader.IsDBNull(4) ? "" : reader.GetString(4));
				data.setDecision(reader.IsDBNull(5) ? "" : reader.GetString(5));
				data.setAppealDecision(reader.IsDBNull(6) ? "" : reader.GetString(6));
			}
			catch(Exception x) 
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		/// <summary>
		/// Sets the command parameters using the given EmployeeGrievanceData .
		/// </summary>
		/// <param name="cmd">Database command</param>
		/// <param name="data">EmployeeGrievanceData object</param>
		protected void mapData(ref OdbcCommand cmd, EmployeeGrievanceData data)
		{
			// Add the parameters
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			OdbcParameter dateParam = new OdbcParameter("startDate", OdbcType.DateTime);
			// DateTime.MinValue is written as NULL, and mapData reads NULL back as
			// DateTime.MinValue, so an unset start date survives a save and reload.
			if(data.getStartDate() == DateTime.MinValue)
			{
				dateParam.Value = DBNull.Value;
			}
			else
			{
				dateParam.Value = data.getStartDate();
			}
			cmd.Parameters.Add(dateParam);
			cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = data.getInstanceID();
			// The long text columns are sized with TEXT_LENGTH. instanceID is given no size.
			cmd.Parameters.Add("grievance", OdbcType.VarChar, TEXT_LENGTH).Value = data.getGrievance();
			cmd.Parameters.Add("decision", OdbcType.VarChar, TEXT_LENGTH).Value = data.getDecision();
			cmd.Parameters.Add("appealDecision", OdbcType.VarChar, TEXT_LENGTH).Value = data.getAppealDecision();
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeGrievanceManagerAdoOdbc() : base() {}

		/// <summary>
		/// Gets the EmployeeGrievanceData object with the given SQL.
		/// </summary>
		/// <param name="cmd">Database command</param>
		/// <returns>EmployeeGrievanceData object</returns>
		private EmployeeGrievanceData getGrievance(OdbcCommand cmd)
		{
			// Returns the first row only, or null when nothing matches or the query fails. Closing
			// the reader also closes the connection.
			EmployeeGrievanceData data = null;
			OdbcDataReader reader = null;
			try
			{
				// Get the data
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
					data = mapData(reader);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}
			return data;
		}

		/// <summary>
		/// Gets the EmployeeGrievanceData object with the given ID value.
		/// </summary>
		/// <param name="id">ID value of grievance to retrieve</param>
		/// <returns>EmployeeGrievanceData object</returns>
		public EmployeeGrievanceData getGrievance(long id)
		{
			EmployeeGrievanceData data = null;
			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_GRIEVANCE_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				data = getGrievance(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		/// <summary>
		/// Gets the EmployeeGrievanceData object with the given instanceID value.
		/// </summary>
		/// <param name="instanceID">Instance ID value of grievance to retrieve</param>
		/// <returns>EmployeeGrievanceData object</returns>
		public EmployeeGrievanceData getGrievance(string instanceID)
		{
			EmployeeGrievanceData data = null;
			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				// If several rows share an instance ID, only the first is returned.
				cmd.CommandText = "SELECT * FROM [employeeGrievance] WHERE [instanceID] = ?";
				cmd.Parameters.Add("instanceID", OdbcType.VarChar).Value = instanceID;

				data = getGrievance(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		/// <summary>
		/// Gets the ArrayList of grievances.
		/// </summary>
		/// <returns>ArrayList of EmployeeGrievanceData objects</returns>
		public ArrayList getGrievanceList()
		{
			ArrayList list = new ArrayList();
			try
			{
				// Set the command, all grievances
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_GRIEVANCE_LIST_SQL + DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return list;
		}

		/// <summary>
		/// Gets the list of Grievances for the employee with the given id.
		/// </summary>
		/// <param name="calrinixID">ID of the employee</param>
		/// <returns>ArrayList of EmployeeGrievanceData objects</returns>
		public ArrayList getEmployeeGrievanceList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_GRIEVANCE_SQL + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				list = getList(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return list;
		}

		/// <summary>
		/// Gets the ArrayList of EmployeeGrievanceData objects with the given command.
		/// </summary>
		/// <param name="cmd">Database command</param>
		/// <returns>ArrayList of EmployeeGrievanceData objects</returns>
		private ArrayList getList(OdbcCommand cmd)
		{
			// Returns an empty list, never null. Rows read before an error are kept.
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
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}
			return list;
		}

		/// <summary>
		/// Saves the given EmployeeGrievanceData in the [employeeGrievance] table.
		/// </summary>
		/// <param name="data">EmployeeGrievanceData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref EmployeeGrievanceData data)
		{
			// Return Value
			bool bReturn = false;
			Exception exc = null;
			// Declare the command
			OdbcCommand cmd = null;
			lock(saveLock)
			{
			try
			{
				// New ID
				long lNewID = getMaxID("[employeeGrievance]") + 1;

				// Set the command
				cmd = getCommand();

				if(data != null)
				{
					// Setup the insert
					cmd.CommandText = INSERT_GRIEVANCE_SQL;
					// The new id is the current maximum plus one, e.g. 41 gives 42. It is written
					// back to the caller's object.
					data.setID(lNewID); // Set the ID
					cmd.Parameters.Add("id", OdbcType.Int).Value = lNewID;

					// Add the data to the command
					mapData(ref cmd, data);

					// Execute the command
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();

					// Commit the changes
					cmd.Transaction.Commit();
					bReturn = true;
				}
			}
			catch (Exception x)
			{
				Trace.WriteLine(x.Message);
				exc = x;
			}
			finally
			{
				// Done with the cmd
				cmd.Connection.Close();
			}
			}
			// Rethrown once the connection is closed. False without an exception means data was
			// null.
			if(exc != null) throw exc;
			return bReturn;
		}

		/// <summary>
		/// Update the EmployeeGrievanceData in the [employeeGrievance] table.
		/// </summary>
		/// <param name="data">EmployeeGrievanceData object</param>
		/// <returns>True if successful</returns>
		public bool update(EmployeeGrievanceData data)
		{
			// Return Value
			bool bReturn = false;
			Exception exc = null;
			// Declare the command
			OdbcCommand cmd = null;
			try
			{
				// Set the command
				cmd = getCommand();

				if(data != null)
				{
					// Setup the update
					cmd.CommandText = UPDATE_GRIEVANCE_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

					// Execute the command
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();

					// Commit the changes
					cmd.Transaction.Commit();

					bReturn = true;
				}
			}
			catch (Exception x)
			{
				Trace.WriteLine(x.Message);
				exc = x;
			}
			finally
			{
				// Done with the cmd
				cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		/// <summary>
		/// Deletes an EmployeeGrievanceData object.
		/// </summary>
		/// <param name="data">EmployeeGrievanceData object</param>
		/// <returns>True if successful</returns>
		public bool delete(EmployeeGrievanceData data)
		{
			bool bReturn = false;
			if(data != null)
			{
				// Removal goes through deleteProcedureData with the table name, id and instance
				// ID. Null data returns false without touching the database.
				bReturn = deleteProcedureData("employeeGrievance", data.getID(), data.getInstanceID());
			}
			return bReturn;
		}

		/// <summary>
		/// Deletes the EmployeeGrievanceData object with the given instance ID.
		/// </summary>
		/// <param name="instanceID">Instance ID of the grievance</param>
		/// <returns>True if successful</returns>
		public bool delete(string instanceID)
		{
			// Only the instance ID is known here, so 0 is passed for the id.
			return deleteProcedureData("employeeGrievance", 0, instanceID);
		}
	}
}
