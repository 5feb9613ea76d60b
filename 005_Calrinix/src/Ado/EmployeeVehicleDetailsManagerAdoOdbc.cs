/*
 * Reads and writes vehicle records in the employeeVehicleDetails table over ODBC, turning rows
 * into EmployeeVehicleDetailsData objects and back. Each query gets a command from the base
 * class's getCommand and binds positional ? parameters. Multi-row results go through getList,
 * which calls the reader form of mapData once per row. Inserts and updates bind fields through the
 * command form of mapData inside a transaction and then close the connection. Read failures are
 * written to the trace and become null or a list of whatever was read; save and update rethrow.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using Calrinix.Data;
using Calrinix.Utils;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado {
	
	// Class
	public class EmployeeVehicleDetailsManagerAdoOdbc: AdoOdbc, IEmployeeVehicleDetailsManagerAdo {

		// Variables

		protected string SELECT_VEHICLE_DETAILS_SQL = "SELECT * FROM [employeeVehicleDetails] WHERE [id] = ?";
		protected string SELECT_VEHICLE_DETAILS_LIST_SQL = "SELECT * FROM [employeeVehicleDetails]";
		protected string SELECT_EMPLOYEE_VEHICLE_DETAILS_SQL = "SELECT * FROM [employeeVehicleDetails] WHERE [calrinixID] = ?";
		protected string SELECT_COUNT_TASK_SQL = "SELECT COUNT(*) FROM [employeeVehicleDetails] WHERE [followUp] = 1 AND [followUpDate] <= ?";

		/// <summary>
		/// Starts with a space so it can be appended directly to a query. It sorts by employee,
		/// then newest start date first, with id breaking ties.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [startDate] DESC, [id]";

		/// <summary>
		/// ODBC placeholders are positional, so the fourteen SET values must be bound in this
		/// column order, with the id for the WHERE clause last.
		/// </summary>
		protected string UPDATE_VEHICLE_SQL = "UPDATE [employeeVehicleDetails] SET [calrinixID] = ?, [startDate] = ?, [endDate] = ?, [make] = ?, [model] = ?, [engineSize] = ?, [fuelType] = ?, [approvedCO2] = ?, [registration] = ?, [firstRegistered] = ?, [notes] = ?, [followUp] = ?, [followUpDate] = ?, [followUpNotes] = ? WHERE [id] = ?";
		/// <summary>
		/// Binding order is id first, then the fourteen columns in the same order the command form
		/// of mapData adds them.
		/// </summary>
		protected string INSERT_VEHICLE_SQL = "INSERT INTO [employeeVehicleDetails] ([id], [calrinixID], [startDate], [endDate], [make], [model], [engineSize], [fuelType], [approvedCO2], [registration], [firstRegistered], [notes], [followUp], [followUpDate], [followUpNotes]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
		
		// Methods

		public EmployeeVehicleDetailsManagerAdoOdbc() {
			
		}

		/// <summary>
		/// Reads columns by ordinal, so it depends on SELECT * returning the table's columns in
		/// this order. Null dates become DateTime.MinValue and null text becomes an empty string;
		/// followUp is read without a null check. If any read throws, the message is traced and the
		/// partly filled object is still returned.
		/// </summary>
		protected EmployeeVehicleDetailsData mapData(OdbcDataReader reader) {
			EmployeeVehicleDetailsData data = new EmployeeVehicleDetailsData();
			
			try{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setStartDate(reader.IsDBNull(2)?DateTime.MinValue:reader.GetDateTime(2));
				data.setEndDate(reader.IsDBNull(3)?DateTime.MinValue:reader.GetDateTime(3));
				data.setMake(reader.IsDBNull(4)?string.Empty:reader.GetString(4));
				data.setModel(reader.IsDBNull(5)?string.Empty:reader.GetString(5));
				data.setEngineSize(reader.IsDBNull(6)?string.Empty:reader.GetString(6));
				data.setFuelType(reader.IsDBNull(7)?string.Empty:reader.GetString(7));
				data.setApprovedCO2(reader.IsDBNull(8)?string.Empty:reader.GetString(8));
				data.setRegistration(reader.IsDBNull(9)?string.Empty:reader.GetString(9));
				data.setFirstRegistered(reader.IsDBNull(10)?DateTime.MinValue:reader.GetDateTime(10));
				data.setNotes(reader.IsDBNull(11)?string.Empty:reader.GetString(11));
				data.setFollowUp(reader.GetBoolean(12));
				data.setFollowUpDate(reader.IsDBNull(13)?DateTime.MinValue:reader.GetDateTime(13));
				data.setFollowUpNotes(reader.IsDBNull(14)?string.Empty:reader.GetString(14));
			}
			catch(Exception e){
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
			
			return data;
		}

		/// <summary>
		/// Adds fourteen parameters in the column order of the INSERT and UPDATE statements, so
		/// callers add id before this call for an insert and after it for an update.
		/// DateTime.MinValue is written as database null, the reverse of the reader form, so an
		/// unset date survives a round trip as null.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, EmployeeVehicleDetailsData data) {
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();

			OdbcParameter startDate = new OdbcParameter("startDate", OdbcType.DateTime);
			if (data.getStartDate() == DateTime.MinValue) {
				startDate.Value = DBNull.Value;
			} else {
				startDate.Value = data.getStartDate();
			}
			cmd.Parameters.Add(startDate);
			
			OdbcParameter endDate = new OdbcParameter("endDate", OdbcType.DateTime);
			if (data.getEndDate() == DateTime.MinValue) {
				endDate.Value = DBNull.Value;
			} else {
				endDate.Value = data.getEndDate();
			}
			cmd.Parameters.Add(endDate);
			
			cmd.Parameters.Add("make", OdbcType.VarChar).Value = data.getMake();
			cmd.Parameters.Add("model", OdbcType.VarChar).Value = data.getModel();
			cmd.Parameters.Add("engineSize", OdbcType.VarChar).Value = data.getEngineSize();
			cmd.Parameters.Add("fuelType", OdbcType.VarChar).Value = data.getFuelType();
			cmd.Parameters.Add("approvedCO2", OdbcType.VarChar).Value = data.getApprovedCO2();
			cmd.Parameters.Add("registration", OdbcType.VarChar).Value = data.getRegistration();

			OdbcParameter firstReg = new OdbcParameter("firstRegistered", OdbcType.DateTime);
			if (data.getFirstRegistered() == DateTime.MinValue) {
				firstReg.Value = DBNull.Value;
			} else {
				firstReg.Value = data.getFirstRegistered();
			}
			cmd.Parameters.Add(firstReg);

			// The two note fields are bound with the base class's TEXT_LENGTH size; the other text
			// fields take no explicit size.
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
			cmd.Parameters.Add("followUp", OdbcType.Bit).Value = data.getFollowUp();

			OdbcParameter followDate = new OdbcParameter("followUpDate", OdbcType.DateTime);
			if (data.getFollowUpDate() == DateTime.MinValue) {
				followDate.Value = DBNull.Value;
			} else {
				followDate.Value = data.getFollowUpDate();
			}
			cmd.Parameters.Add(followDate);
			cmd.Parameters.Add("followUpNotes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getFollowUpNotes();
		}

		/// <summary>
		/// Returns null when no row matches or when the query fails.
		/// </summary>
		public EmployeeVehicleDetailsData getVehicleDetails(long id)
		{
			EmployeeVehicleDetailsData data = null;
			OdbcDataReader reader = null;

			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_VEHICLE_DETAILS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// CloseConnection ties the connection to the reader, so closing the reader in
				// finally also closes the connection.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if (reader.Read()) {
					data = mapData(reader);
				}
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}

			return data;
		}

		public ArrayList getVehicleDetailsList()
		{
            ArrayList list = new ArrayList();
			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_VEHICLE_DETAILS_LIST_SQL+DEFAULT_ORDER_SQL;
				list = getList(cmd);
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
			
			return list;
		}

		public ArrayList getEmployeeVehicleDetailsList(long calrinixID)
		{
            ArrayList list = new ArrayList();
			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_VEHICLE_DETAILS_SQL+DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				list = getList(cmd);
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
			
			return list;
		}
		
		public ArrayList getFollowUpList()
		{
            ArrayList list = new ArrayList();
			try {
				OdbcCommand cmd = getCommand();
				// The list query has no WHERE clause of its own, so the filter and its own
				// ordering are appended here instead of DEFAULT_ORDER_SQL.
				cmd.CommandText = SELECT_VEHICLE_DETAILS_LIST_SQL+" WHERE [followUp] = 1 ORDER BY [followUp] DESC, [followUpDate] DESC, [id]";
				list = getList(cmd);
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
			
			return list;
		}

		/// <summary>
		/// Restricts one employee's flagged records to a follow-up date range; BETWEEN includes
		/// both end dates. The three parameters are added in placeholder order: employee, start,
		/// end.
		/// </summary>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
            ArrayList list = new ArrayList();
			try {
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_VEHICLE_DETAILS_SQL+" AND [followUp] = 1 AND [followUpDate] BETWEEN ? AND ? "+DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
				list = getList(cmd);
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
			
			return list;
		}

		/// <summary>
		/// Executes the prepared command and maps each row. If reading fails part way, the rows
		/// mapped so far are returned and the connection is still closed along with the reader.
		/// </summary>
		private ArrayList getList(OdbcCommand cmd) {
            ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			
			try {
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				while (reader.Read()) {
					list.Add(this.mapData(reader));
				}
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
			
			return list;
		}

		/// <summary>
		/// Passes today as the cut-off to the base class's countTasks. The yellow count below
		/// passes a date fourteen days later, so a today of the 1st gives the 15th.
		/// </summary>
		public int getRedTaskCount(long employeeID)
		{
			return countTasks(employeeID, DateTime.Today, "[employeeVehicleDetails]");
		}

		public int getYellowTaskCount(long employeeID)
		{
			return countTasks(employeeID, DateTime.Today+new TimeSpan(14,0,0,0,0), "[employeeVehicleDetails]");
		}
		
		public bool save(ref EmployeeVehicleDetailsData data)
		{
			bool ret = false;
			Exception ex = null;
			OdbcCommand cmd = null;
			try {
				// The new key is one more than the current highest id, read before the command is
				// built. The same value is stored on the caller's object through the ref
				// parameter.
				long newID = getMaxID("[employeeVehicleDetails]")+1;
				
				cmd = getCommand();
				// A null record runs no statement and returns false, though the highest id has
				// already been read.
				if (data != null) {
					cmd.CommandText = INSERT_VEHICLE_SQL;
					data.setID(newID);
					cmd.Parameters.Add("id", OdbcType.Int).Value = newID;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					ret = true;
				}
				
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
				ex = e;
			} finally {
				// Runs even when the insert fails; any caught exception is rethrown only after
				// this close.
				cmd.Connection.Close();
			}
            if (ex != null) throw ex;
			return ret;
		}

		public bool update(EmployeeVehicleDetailsData data)
		{
			bool ret = false;
			Exception ex = null;
			OdbcCommand cmd = null;
			try {
				cmd = getCommand();
				if (data != null) {
					cmd.CommandText = UPDATE_VEHICLE_SQL;
					mapData(ref cmd, data);
					// id goes last to match the WHERE placeholder at the end of
					// UPDATE_VEHICLE_SQL.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					ret = true;
				}
				
			} catch (Exception e) {
				System.Diagnostics.Trace.WriteLine(e.Message);
				ex = e;
			} finally {
				cmd.Connection.Close();
			}
            if (ex != null) throw ex;
			return ret;
		}
		
		public bool delete(long id)
		{		
			// Deletion is handed to the base class's delete with this table's statement.
			return delete(id, "DELETE FROM [employeeVehicleDetails] WHERE [id] = ?");
		}
	}
}
