using System;
using System.Data;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{	
	/// <summary>
	/// Handles the database functions for the EmployeeTrainingNeed object.
	/// </summary>
	public class EmployeeTrainingNeedManagerAdoOdbc : AdoOdbc, IEmployeeTrainingNeedManagerAdo
	{
		// SQL constants
		protected string SELECT_EMPLOYEE_TRAINING_NEED_SQL = "SELECT * FROM [employeeTrainingNeed] WHERE [id] = ?";
		/// <summary>
		/// Base query for the list and lookup methods, which append a WHERE clause and
		/// DEFAULT_ORDER_SQL to it.
		/// </summary>
		protected string SELECT_EMPLOYEE_TRAINING_NEED_LIST_SQL = "SELECT * FROM [employeeTrainingNeed]";
		/// <summary>
		/// The leading space lets this be appended straight after a table name or a WHERE clause.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [trainingProfile]";
		/// <summary>
		/// Placeholder order is calrinixID, trainingProfile, id. mapData supplies the first two and
		/// update adds id last.
		/// </summary>
		protected string UPDATE_EMPLOYEE_TRAINING_NEED_SQL = "UPDATE [employeeTrainingNeed] SET [calrinixID] = ? , [trainingProfile] = ? WHERE [id] = ?";
		/// <summary>
		/// id is the first placeholder here, so save adds it before calling mapData.
		/// </summary>
		protected string INSERT_EMPLOYEE_TRAINING_NEED_SQL = "INSERT INTO [employeeTrainingNeed] ([id], [calrinixID], [trainingProfile]) VALUES (?, ?, ?)";

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeTrainingNeedManagerAdoOdbc() : base() {}

		/// <summary>
		/// Maps the DB data to the EmployeeTrainingNeedData object.
		/// </summary>
		/// <param name="reader"></param>
		protected EmployeeTrainingNeedData mapData(OdbcDataReader reader)
		{
			// Columns are read by position, so the table must keep the order id, calrinixID,
			// trainingProfile. On an error the exception is traced and a partly filled object is
			// returned, not null.
			EmployeeTrainingNeedData data = new EmployeeTrainingNeedData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setTrainingProfile(reader.IsDBNull(2) ? string.Empty : reader.GetString(2));
			}
			catch (Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		/// <summary>
		/// Maps the EmployeeTrainingNeedData object to the command parameters.
		/// </summary>
		/// <param name="cmd">Database command object</param>
		/// <param name="data">Data value object</param>
		protected void mapData(ref OdbcCommand cmd, EmployeeTrainingNeedData data)
		{
			// Map the data
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			// Added in the same order as the placeholders, since ODBC binds by position.
			cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = data.getTrainingProfile();
		}

		/// <summary>
		/// Gets an employee training need with the given command parameters.
		/// </summary>
		/// <param name="cmd">Database command object</param>
		/// <returns>EmployeeTrainingNeedData object</returns>
		protected EmployeeTrainingNeedData getEmployeeTrainingNeed(OdbcCommand cmd)
		{
			// Shared by both lookups. It reads only the first row and returns null when there is
			// none or the query fails. Closing the reader also closes the connection.
			EmployeeTrainingNeedData data = null;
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
		/// Gets an employee training need with the given ID value.
		/// </summary>
		/// <param name="id">ID value of employee training need to retrieve</param>
		/// <returns>EmployeeTrainingNeedData object</returns>
		public EmployeeTrainingNeedData getEmployeeTrainingNeed(long id)
		{
			EmployeeTrainingNeedData data = null;

			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_TRAINING_NEED_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				data = getEmployeeTrainingNeed(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		/// <summary>
		/// Gets an employee training need with the given calrinix id and profile name.
		/// </summary>
		/// <param name="calrinixID">ID value of employee</param>
		/// <param name="profile">Profile name</param>
		/// <returns>EmployeeTrainingNeedData object</returns>
		public EmployeeTrainingNeedData getEmployeeTrainingNeed(long calrinixID, string profile)
		{
			EmployeeTrainingNeedData data = null;

			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				// Only the first matching row is returned. isTrainingProfileUnique is what keeps
				// one profile name per employee.
				cmd.CommandText = SELECT_EMPLOYEE_TRAINING_NEED_LIST_SQL + " WHERE [calrinixID] = ? AND [trainingProfile] = ?";
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = profile;

				data = getEmployeeTrainingNeed(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		
		}

		/// <summary>
		/// Gets the ArrayList of employee training needs with the given command parameters.
		/// </summary>
		/// <param name="cmd">Database command object</param>
		/// <returns>ArrayList of EmployeeTrainingNeedData objects</returns>
		private ArrayList getList(OdbcCommand cmd)
		{
			// Returns an empty list, never null. If reading fails part way, the rows mapped so far
			// are still returned.
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try
			{
				// Get the data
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
		/// Gets a list of all employee training needs.
		/// </summary>
		/// <returns>ArrayList of EmployeeTrainingNeedData objects</returns>
		public ArrayList getEmployeeTrainingNeedList()
		{
			ArrayList list = new ArrayList();
			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_TRAINING_NEED_LIST_SQL + DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}

			return list;
		}

		/// <summary>
		/// Gets a list of employee training needs for the given employee.
		/// </summary>
		/// <param name="calrinixID">ID value of employee</param>
		/// <returns>ArrayList of EmployeeTrainingNeedData objects</returns>
		public ArrayList getEmployeeTrainingNeedList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				// Set the command
				OdbcCommand cmd = getCommand();
				// One employee's needs, ordered by profile name.
				cmd.CommandText = SELECT_EMPLOYEE_TRAINING_NEED_LIST_SQL + " WHERE [calrinixID] = ?" + DEFAULT_ORDER_SQL;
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
		/// Determines if the given training profile is unique or not for the given employee.
		/// </summary>
		/// <param name="calrinixID">ID of employee</param>
		/// <param name="trainingProfile">Name of profile</param>
		/// <param name="id">Database ID of current record being edited or checked</param>
		/// <returns>True if unique, false if not unique</returns>
		public bool isTrainingProfileUnique(long calrinixID, string trainingProfile, long id)
		{
			// The row with the given id is left out of the count, so a record being edited does
			// not clash with itself. For a record not yet saved, pass an id that no row has.
			bool bReturn = false;
			//Count the number of reocrds that match
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT COUNT(*) FROM [employeeTrainingNeed] WHERE [calrinixID] = ? AND [trainingProfile] = ? AND [id] <> ?";
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = trainingProfile;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// Get the data
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
				{
					// Unique only when no other row matches. A failed query leaves false, so
					// errors are reported as not unique.
					if(reader.GetInt32(0) == 0) bReturn = true;
				}
			}
			catch (Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			finally
			{
				// Done with the reader
				if(reader != null)
					reader.Close();
			}

			return bReturn;
		}

		/// <summary>
		/// Saves the given EmployeeTrainingNeedData in the [employeeTrainingNeed] table.
		/// </summary>
		/// <param name="data">EmployeeTrainingNeedData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref EmployeeTrainingNeedData data)
		{
			// Return Value
			bool bReturn = false;
			Exception exc = null;
			// Declare the command
			OdbcCommand cmd = null;
			try
			{
				// New ID
				long lNewID = getMaxID("[employeeTrainingNeed]") + 1;

				// Set the command
				cmd = getCommand();

				if(data != null)
				{
					// Setup the insert
					cmd.CommandText = INSERT_EMPLOYEE_TRAINING_NEED_SQL;
					// The new id is the current maximum plus one, e.g. 12 gives 13. It is written
					// back through ref so the caller sees it.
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
			// Rethrown after the connection is closed. False without an exception means data was
			// null.
			if(exc != null) throw exc;
			return bReturn;
		}

		/// <summary>
		/// Update the EmployeeTrainingNeedData in the [employeeTrainingNeed] table.
		/// </summary>
		/// <param name="data">EmployeeTrainingNeedData object</param>
		/// <returns>True if successful</returns>
		public bool update(EmployeeTrainingNeedData data)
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
					cmd.CommandText = UPDATE_EMPLOYEE_TRAINING_NEED_SQL;
					mapData(ref cmd, data);
					// id goes last to fill the WHERE placeholder.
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
		/// Deletes an EmployeeTrainingNeedData object.
		/// </summary>
		/// <param name="id">Database id of EmployeeTrainingNeedData object</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [employeeTrainingNeed] WHERE [id] = ?");
		}
	}
}
