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
	/// ODBC access to the employeeEntitlement table. Parameters are positional '?' markers, so the
	/// order of Parameters.Add calls must match the order of markers in each SQL string.
	/// </summary>
	public class EmployeeEntitlementManagerAdoOdbc : AdoOdbc, IEmployeeEntitlementManagerAdo
	{
		// entitlement type SQL
		protected string SELECT_EMPLOYEE_ENTITLEMENT_SQL = "SELECT * FROM [employeeEntitlement] " +
														   "WHERE [id] = ?";

		// employee entitlement type SQL
		protected string SELECT_EMPLOYEE_ENTITLEMENT_TYPE_SQL = "SELECT * FROM [employeeEntitlement] " +
																"WHERE [calrinixID] = ? AND [entitlementType] = ?";

		// entitlement type list SQL
		protected string SELECT_ENTITLEMENT_LIST_SQL = "SELECT * FROM [employeeEntitlement]";

		// employee entitlement type list SQL
		protected string SELECT_EMPLOYEE_ENTITLEMENT_LIST_SQL = "SELECT * FROM [employeeEntitlement] WHERE [calrinixID] = ?";
		
		// shared insert and updates SQL
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [entitlementType]";
		/// <summary>
		/// Markers run calrinixID, entitlementType, entitlement, id. update therefore adds
		/// mapData's three parameters first and the id last.
		/// </summary>
		protected string UPDATE_EMPLOYEE_ENTITLEMENT_SQL = "UPDATE [employeeEntitlement] " + 
														   "SET [calrinixID] = ?, [entitlementType] = ?, [entitlement] = ? " +
														   "WHERE [id] = ?";

		/// <summary>
		/// Markers run id first, then the three fields. save therefore adds the id before calling
		/// mapData.
		/// </summary>
		protected string INSERT_EMPLOYEE_ENTITLEMENT_SQL = "INSERT INTO [employeeEntitlement] ([id], [calrinixID], [entitlementType], [entitlement]) " +
														   "VALUES (?, ?, ?, ?)";

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeEntitlementManagerAdoOdbc()
		{
		}

		// ------------------------------------------------------------
		// map the database fields to their properties
		// ------------------------------------------------------------
		protected EmployeeEntitlementData mapData(OdbcDataReader reader)
		{
			EmployeeEntitlementData data = new EmployeeEntitlementData();
			
			// db fields for the entitlements table
			// --------------------------------------------
			// id
			// calrinixID
			// entitlementType
			// entitlement
			// --------------------------------------------
			try 
			{
				// SELECT * is read by ordinal from EmployeeEntitlementList, so those values must
				// follow the table's column order. If a column fails to read, the error is traced
				// and a partly filled object is returned.
				data.setID(reader.GetInt64((int)EmployeeEntitlementList.ID));
				data.setCalrinixID(reader.GetInt64((int)EmployeeEntitlementList.ELASID));
				// A null entitlement type becomes "".
				data.setEntitlementType(reader.IsDBNull((int)EmployeeEntitlementList.ENTITLEMENTTYPE) ? "" : reader.GetString((int)EmployeeEntitlementList.ENTITLEMENTTYPE));
				data.setEntitlement(reader.GetDouble((int)EmployeeEntitlementList.ENTITLEMENT));
                                
			} 
			catch (Exception ex) 
			{                                 
				Trace.WriteLine(ex.Message);
			}
			return data;
		}

		// ------------------------------------------------------------
		// map the database fields to their properties
		// ------------------------------------------------------------
		protected void mapData(ref OdbcCommand cmd, EmployeeEntitlementData data)
		{
			// db fields for the entitlements table
			// --------------------------------------------
			// id
			// calrinixID
			// entitlementType
			// entitlement
			// --------------------------------------------

			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("entitlementType", OdbcType.VarChar).Value = data.getEntitlementType();
			cmd.Parameters.Add("entitlement", OdbcType.Double).Value = data.getEntitlement();

		}

		// ------------------------------------------------------------
		// get an entitlement type by its id
		// ------------------------------------------------------------
		public EmployeeEntitlementData getEntitlement(long id) 
		{                        
			EmployeeEntitlementData data = null;
			OdbcDataReader reader = null;
			try 
			{
				// setup the command
				OdbcCommand cmd = this.getCommand();
				// CloseConnection makes reader.Close in finally also close the command's
				// connection.
				cmd.CommandText = SELECT_EMPLOYEE_ENTITLEMENT_SQL;

				// add parameters
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// execute 
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if (reader.Read()) 
				{
					data = mapData(reader);				
				}
			}
			catch (Exception ex)
			{
				// Errors are traced and swallowed, so null means either no matching row or a
				// failed query.
				Trace.WriteLine(ex.Message);
			}
			finally 
			{
				if (reader != null)
					reader.Close();
			}
			return data;
		}

		// ------------------------------------------------------------
		// get an employee entitlement by its calrinixID and type
		// ------------------------------------------------------------
		public EmployeeEntitlementData getEntitlement(long calrinixID, string type) 
		{                        
			EmployeeEntitlementData data = null;
			OdbcDataReader reader = null;
			try 
			{
				// setup the command
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_ENTITLEMENT_TYPE_SQL;

				// add parameters
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("entitlementType", OdbcType.VarChar).Value = this.odbcString(type);

				// execute 
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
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
					reader.Close();
			}
			return data;
		}


		// ------------------------------------------------------------
		// get a list of entitlement types from sql using insert parameters
		// ------------------------------------------------------------
		private ArrayList getList(OdbcCommand cmd)
		{                                
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try 
			{
				// setup the command				
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// Every row is added, including one whose mapping failed partway.
				while (reader.Read()) 
				{
					list.Add(mapData(reader));
				}
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			finally 
			{
				if (reader != null)
					reader.Close();
			}
			return list;
		}

		// ------------------------------------------------------------
		// get a list of entitlement types
		// ------------------------------------------------------------
		public ArrayList getEntitlementList()
		{
			// Returns an empty list, never null, when the query fails.
			ArrayList list = new ArrayList();
			try 
			{
				// setup the command
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = SELECT_ENTITLEMENT_LIST_SQL + DEFAULT_ORDER_SQL;
				list = this.getList(cmd);
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			return list;
		}

		// ------------------------------------------------------------
		// get a list of employee entitlement types
		// ------------------------------------------------------------
		public ArrayList getEmployeeEntitlementList(long calrinixID) 
		{  
			// Null is returned only if command setup throws. A failed query inside getList gives
			// an empty list instead.
			ArrayList list = null;
			try 
			{
				// setup the command				
				OdbcCommand cmd = this.getCommand();
				// DEFAULT_ORDER_SQL follows the WHERE clause, so rows come back ordered by
				// calrinixID, then entitlementType.
				cmd.CommandText = SELECT_EMPLOYEE_ENTITLEMENT_LIST_SQL + DEFAULT_ORDER_SQL;

				// add parameters
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				
				// execute
				list = this.getList(cmd);
			}
			catch (Exception ex) 
			{                                 
				Trace.WriteLine(ex.Message);
			}
			
			return list;
		}


		// -------------------------------------------------
		// create a new holiday entitlement for the passed
		// employee.
		// -------------------------------------------------
		public bool createHolidayEntitlement(long calrinixID, DateTime startDate)
		{
			// The row is stored with entitlementType "Holiday".
			return this.createEntitlement(calrinixID, startDate, "Holiday");
		}

		// -------------------------------------------------
		// create a new entitlement for the passed
		// employee.
		// -------------------------------------------------
		private bool createEntitlement(long calrinixID, DateTime startDate, string type)
		{
			bool result = false;

			OdbcCommand cmd = null;

			try 
			{
				// check holiday entitlements table - based on the employee start date how many entitlements
				// to give this person. It goes by month and day - Starting from the highest month and day of
				// start end work backwards until we match or exceed the start date.

				// select the entitlement based on the beginning of the month until the day we fall into,
				// else on the latest row of an earlier month
				string sQuery =	"SELECT [normalEntitlement] FROM [entitlements] WHERE ([month] = ? AND [day] <= ?) OR [month] < ? ORDER BY [month] DESC, [day] DESC";
				// Example: a start date of 20 March binds month 3 and day 20, taking the
				// normalEntitlement of the March row with the latest day from 1 to 20, or with
				// none of those the latest row of January or February.
				cmd = this.getCommand();
				cmd.CommandText = sQuery;
				cmd.Parameters.Add("month", OdbcType.Int).Value = startDate.Month;
				cmd.Parameters.Add("day", OdbcType.Int).Value = startDate.Day;
				cmd.Parameters.Add("earlierMonth", OdbcType.Int).Value = startDate.Month;

				double dEntitlement = 0f;
				object obj = cmd.ExecuteScalar();

				// No matching rows returns no value, e.g. a 1 January start when the first
				// January row is day 15. The entitlement then stays 0 and a row is still inserted.
				if (obj != null && obj != System.DBNull.Value)
					dEntitlement = double.Parse(obj.ToString());

				cmd.Connection.Close();
				
				// create the new employeeEntitlement
				long newID = getMaxID("[employeeEntitlement]") + 1;												
		
				// The new id is the current max id plus one, e.g. max 41 gives 42. The insert
				// binds it explicitly instead of letting the database assign it.
				cmd = this.getCommand();
				cmd.CommandText = INSERT_EMPLOYEE_ENTITLEMENT_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = newID;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("entitlementType", OdbcType.VarChar).Value = type;
				cmd.Parameters.Add("entitlement", OdbcType.Double).Value = dEntitlement;

				// True only when a row was inserted. Unlike save and update, errors here are
				// traced and return false rather than being thrown.
				result = cmd.ExecuteNonQuery() > 0;				
			}
			catch (Exception ex) 
			{                                 
				Trace.WriteLine(ex.Message);
			}
			finally 
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			return result;
		}

		// ------------------------------------------------------------
		// new entitlement type
		// ------------------------------------------------------------		
		public bool save(ref EmployeeEntitlementData data)
		{		
			bool result = true;						
			OdbcCommand cmd = null;
			Exception newEx = null;
			try
			{
				// setup variables						
				long newID = getMaxID("[employeeEntitlement]") + 1;
								
				// The id is max id plus one, as in createEntitlement.
				cmd = getCommand();
				if (data != null)
				{					
					// new entitlement type
					cmd.CommandText =  INSERT_EMPLOYEE_ENTITLEMENT_SQL;
					// data takes its new id before the insert executes.
					data.setID(newID);	
		
					// The id goes first to match the INSERT marker order.
					cmd.Parameters.Add("id", OdbcType.Int).Value = newID;
					mapData(ref cmd, data);					

					// execute
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					result = true;												
				}
			} 
			catch (Exception ex) 
			{                                 
				Trace.WriteLine(ex.Message);
				// The exception is held until finally has closed the connection, then rethrown.
				newEx = ex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			if (newEx != null)
				throw newEx;

			return result;
		}

		// ------------------------------------------------------------
		// update existing entitlement type
		// ------------------------------------------------------------
		public bool update(EmployeeEntitlementData data) 
		{
			bool result = false;
			
			OdbcCommand cmd = null;
			Exception newEx = null;
			try
			{	
				cmd = getCommand();				
				if (data != null) 
				{
					// update existing entitlement type
					cmd.CommandText = UPDATE_EMPLOYEE_ENTITLEMENT_SQL;
					mapData(ref cmd, data);
					// The id goes last because it fills the WHERE marker after the three SET
					// markers.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();		
			
					// execute								
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					result = true;									
				}
			} 
			catch (Exception ex) 
			{                                 
				Trace.WriteLine(ex.Message);
				// As in save, the exception is rethrown only after the connection is closed.
				newEx = ex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			if (newEx != null)
				throw newEx;

			return result;			
		}

		// ------------------------------------------------------------
		// delete an existing entitlement type
		// ------------------------------------------------------------
		public bool delete(long id) 
		{
			return this.delete(id, "DELETE FROM [employeeEntitlement] WHERE [id] = ?");						
		}
	}
}
