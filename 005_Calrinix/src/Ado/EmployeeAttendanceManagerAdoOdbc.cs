/*
 * Reads and writes rows of the employeeAttendance table over ODBC and turns them into
 * EmployeeAttendanceData objects and back. Each method builds its SQL by joining the string fields
 * below and then binds values to ? markers. ODBC binds these by position, so the order of
 * Parameters.Add calls must match the order of the markers in the final text. The two mapData
 * overloads convert between a row and an object, with DateTime.MinValue standing for a null date.
 * Most queries run through getList, which opens the reader with CloseConnection. Most methods
 * trace a failure and return an empty or default result, while save, update and
 * setAbsencesTransferredToSage rethrow after closing the connection.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Data.Odbc;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// Summary description for EmployeeAttendanceManagerAdoOdbc.
	/// </summary>
	public class EmployeeAttendanceManagerAdoOdbc : AdoOdbc, IEmployeeAttendanceManagerAdo
	{
		/// <summary>
		/// Base query for listings filtered by department or location. It returns attendance rows
		/// whose employee has a job row current on the two formatted dates, has no job row, or
		/// whose job row is that employee's latest by start date. {0} and {1} are filled by
		/// String.Format, not bound, so they add no ? marker and do not shift parameter positions.
		/// Callers append more AND criteria after the closing parenthesis.
		/// </summary>
		protected string EMPLOYEE_DEPARTMENT_LOCATION_SQL
		{
			get
			{
				// This branch names its columns instead of using *. mapData reads by ordinal, so
				// the first fourteen columns listed here must stay in the order mapData expects.
				if (isSQLServerConnection()) 
					return "SELECT DISTINCT [employeeAttendance].id, [employeeAttendance].elasid, [employeeAttendance].startdate, [employeeAttendance].enddate, [employeeAttendance].categoryid, [employeeAttendance].reasonid, [employeeAttendance].duration, [employeeAttendance].durationdays, convert(varchar(max),[employeeAttendance].notes) as notes, [employeeAttendance].personnotified, [employeeAttendance].followup, [employeeAttendance].followupdate, [employeeAttendance].wagedeductable, [employeeAttendance].transferredtosage, [employeeAttendance].requestid FROM [employeeAttendance] LEFT JOIN [employeeJob] ON [employeeAttendance].[calrinixID] = [employeeJob].[calrinixID] WHERE " 
						+ "((([EmployeeJob].[startDate] <= {0} AND ([EmployeeJob].[endDate] >= {1} OR [EmployeeJob].[endDate] IS NULL)) OR [EmployeeJob].[startDate] IS NULL) OR " 
						+ "([EmployeeJob].[startDate] IN (SELECT DeptLoc.df FROM (SELECT [EmployeeJob].[calrinixID], MAX([startDate]) AS df FROM [EmployeeJob] GROUP BY [EmployeeJob].[calrinixID]) AS DeptLoc WHERE DeptLoc.[calrinixID] = [EmployeeJob].[calrinixID])))";
				else
					return "SELECT DISTINCT [employeeAttendance].* FROM [employeeAttendance] LEFT JOIN [employeeJob] ON [employeeAttendance].[calrinixID] = [employeeJob].[calrinixID] WHERE " 
						+ "((([EmployeeJob].[startDate] <= {0} AND ([EmployeeJob].[endDate] >= {1} OR [EmployeeJob].[endDate] IS NULL)) OR [EmployeeJob].[startDate] IS NULL) OR " 
						+ "([EmployeeJob].[startDate] IN (SELECT DeptLoc.df FROM (SELECT [EmployeeJob].[calrinixID], MAX([startDate]) AS df FROM [EmployeeJob] GROUP BY [EmployeeJob].[calrinixID]) AS DeptLoc WHERE DeptLoc.[calrinixID] = [EmployeeJob].[calrinixID])))";

			}
		}

		/// <summary>
		/// These base queries use SELECT *, so mapData's ordinal reads depend on the table's column
		/// order. Each ? here is the first positional parameter a caller adds.
		/// </summary>
		protected string SELECT_ATTENDANCE_SQL = "SELECT * FROM [employeeAttendance] WHERE [id] = ?";
		protected string SELECT_ATTENDANCE_LIST_SQL = "SELECT * FROM [employeeAttendance]";
		protected string SELECT_ATTENDANCES_STARTING_ON_SQL = "SELECT * FROM [employeeAttendance] WHERE [startDate] = ?";
		protected string SELECT_EMPLOYEE_ATTENDANCE_SQL = "SELECT * FROM [employeeAttendance] WHERE [calrinixID] = ?";
		/// <summary>
		/// A row stays in this result only while transferredToSage is 0.
		/// setAbsencesTransferredToSage writes -1 to that column, which drops the row from later
		/// transfers.
		/// </summary>
		protected string SELECT_ATTENDANCE_FOR_SAGE_TRANSFER_SQL = "SELECT * FROM [employeeAttendance] WHERE [calrinixID] = ? AND [transferredToSage] = 0 AND [endDate] IS NOT NULL";		// Only selects rows that have been finished

		/// <summary>
		/// Seven markers, bound by position: callers add the start date S three times, then the end
		/// date E four times. That gives start&lt;=S AND end&gt;=S, start&gt;=S AND end&lt;=E,
		/// start&lt;=E AND end&gt;=E, and start&lt;=E with a null end. The clauses match rows that
		/// straddle S, lie inside S..E, straddle E, or are still open and began by E. For S=day 10
		/// and E=day 20, a row on days 5–12 matches the first clause and one on days 18–25 matches
		/// the third. The leading space lets it follow " WHERE" or " AND".
		/// </summary>
		protected string DATE_RANGE_CRITERIA_SQL = " (([employeeAttendance].[startDate] <= ? AND [employeeAttendance].[endDate] >= ?) OR ([employeeAttendance].[startDate] >= ? AND [employeeAttendance].[endDate] <= ?) OR ([employeeAttendance].[startDate] <= ? AND [employeeAttendance].[endDate] >= ?) OR ([employeeAttendance].[startDate] <= ? AND [employeeAttendance].[endDate] is null))"; 

		/// <summary>
		/// Lists each employee's rows newest first; getEmployeeBradfordFactor depends on this
		/// descending start order.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [startDate] DESC, [id]";
		/// <summary>
		/// Qualified with the table name because it also follows the joined query, where
		/// employeeJob has its own startDate and calrinixID columns.
		/// </summary>
		protected string START_DATE_ORDER_SQL = " ORDER BY [employeeAttendance].[startDate], [employeeAttendance].[calrinixID], [employeeAttendance].[id]";
		protected string CATEGORY_ORDER_SQL = " ORDER BY [calrinixID], [categoryID], [reasonID], [startDate] DESC, [id]";

		/// <summary>
		/// The marker order is mapData's thirteen values and then the id for the WHERE clause,
		/// which is why update adds the id after calling mapData.
		/// </summary>
		protected string UPDATE_ATTENDANCE_SQL = "UPDATE [employeeAttendance] SET [calrinixID] = ?, [startDate] = ?, [endDate] = ?, [categoryID] = ?, [reasonID] = ?, [duration] = ?, [durationDays] = ?, [notes] = ?, [personNotified] = ?, [followUp] = ?, [followUpDate] = ?, [wageDeductable] = ?, [transferredToSage] = ? WHERE [id] = ?";
		/// <summary>
		/// The id marker comes first, so save adds the new id before mapData's thirteen values.
		/// </summary>
		protected string INSERT_ATTENDANCE_SQL = "INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [personNotified], [followUp], [followUpDate], [wageDeductable], [transferredToSage]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
		protected string UPDATE_TRANSFERRED_TO_SAGE_STATUS_SQL = "UPDATE [employeeAttendance] SET [transferredToSage] = -1 WHERE [id] = ?";

		/// <summary>
		/// Has one marker for a cut-off date. It keeps rows whose employee has no employeeLeaver
		/// row, or has one with leaver = 0 or a leavingDate on or after the cut-off. The outer
		/// parentheses let it be joined with AND.
		/// </summary>
		protected string EXCLUDE_LEAVERS_LIST_SQL = "((NOT EXISTS (SELECT [employeeLeaver].[id] FROM [employeeLeaver] WHERE [employeeAttendance].[calrinixID] = [employeeLeaver].[calrinixID]) "
			+ "OR EXISTS (SELECT [employeeLeaver].[id] FROM [employeeLeaver] WHERE [employeeAttendance].[calrinixID] = [employeeLeaver].[calrinixID] AND ([leaver] = 0 OR [leavingDate] >= ?))))";

		/// <summary>
		/// Constructor
		/// </summary>
		public EmployeeAttendanceManagerAdoOdbc() : base()
		{
		}

		/// <summary>
		/// Map the data
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected EmployeeAttendanceData mapData(OdbcDataReader reader)
		{
			// Reads ordinals 0 to 13, not names, so it works with any query whose columns come in
			// that order. A null date becomes DateTime.MinValue and null text becomes "", the same
			// values mapData(cmd) turns back into DBNull.
			EmployeeAttendanceData data = new EmployeeAttendanceData();

			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setStartDate (reader.IsDBNull(2) ? DateTime.MinValue:reader.GetDateTime(2));
				data.setEndDate (reader.IsDBNull(3) ? DateTime.MinValue:reader.GetDateTime(3));
				// Category, reason, duration and the flag columns are read without a null check,
				// so a null in any of them throws into the catch below.
				data.setCategoryID(reader.GetInt64(4));
				data.setReasonID(reader.GetInt64(5));
				data.setDuration(reader.GetDouble(6));
				data.setDurationDays(reader.GetDouble(7));
				data.setNotes(reader.IsDBNull(8) ? "" : reader.GetString(8));
				data.setPersonNotified(reader.IsDBNull(9) ? "" : reader.GetString(9));
				data.setFollowUp(reader.GetBoolean(10));
				data.setFollowUpDate (reader.IsDBNull(11) ? DateTime.MinValue:reader.GetDateTime(11));
				data.setWageDeductable(reader.GetBoolean(12));
				data.setTransferredToSage(reader.GetBoolean(13));
			}
			catch (Exception ex)
			{
				// A failing column is only traced. The object is still returned with the fields
				// set before that column and the rest at their defaults, so callers cannot tell a
				// partial row from a full one.
				Trace.WriteLine(ex.Message);
			}

			return data;
		}

		/// <summary>
		/// Map the data
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="data"></param>
		protected void mapData(ref OdbcCommand cmd, EmployeeAttendanceData data)
		{
			// Adds thirteen parameters in the order of UPDATE_ATTENDANCE_SQL's SET list and of
			// INSERT_ATTENDANCE_SQL's columns after id. ODBC binds by position, so the names are
			// only labels and the order must not change.
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			OdbcParameter startDate = new OdbcParameter("startDate", OdbcType.DateTime);
			// MinValue is the "no date" value produced by mapData(reader). Sending it as DBNull
			// keeps the column null on a read-then-write round trip; the end and follow-up dates
			// below are handled the same way.
			if (data.getStartDate() == DateTime.MinValue)
			{
				startDate.Value = DBNull.Value;
			}
			else
			{
				startDate.Value = data.getStartDate();
			}
			cmd.Parameters.Add(startDate);
			OdbcParameter endDate = new OdbcParameter("endDate", OdbcType.DateTime);
			if (data.getEndDate() == DateTime.MinValue)
			{
				endDate.Value = DBNull.Value;
			}
			else
			{
				endDate.Value = data.getEndDate();
			}
			cmd.Parameters.Add(endDate);
			cmd.Parameters.Add("categoryID", OdbcType.Int).Value = data.getCategoryID();
			cmd.Parameters.Add("reasonID", OdbcType.Int).Value = data.getReasonID();
			cmd.Parameters.Add("duration", OdbcType.Double).Value = data.getDuration();
			cmd.Parameters.Add("durationDays", OdbcType.Double).Value = data.getDurationDays();
			// TEXT_LENGTH comes from the base class and sets the size of the notes parameter.
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
			cmd.Parameters.Add("personNotified", OdbcType.VarChar).Value = data.getPersonNotified();
			cmd.Parameters.Add("followUp", OdbcType.Bit).Value = data.getFollowUp();
			OdbcParameter followUpDate = new OdbcParameter("followUpDate", OdbcType.DateTime);
			if (data.getFollowUpDate() == DateTime.MinValue)
			{
				followUpDate.Value = DBNull.Value;
			}
			else
			{
				followUpDate.Value = data.getFollowUpDate();
			}
			cmd.Parameters.Add(followUpDate);
			cmd.Parameters.Add("wageDeductable", OdbcType.Bit).Value = data.getWageDeductable();
			cmd.Parameters.Add("transferredToSage", OdbcType.Bit).Value = data.getTransferredToSage();
		}

		/// <summary>
		/// Get attendance data
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EmployeeAttendanceData getAttendance(long id)
		{
			// Stays null when no row has this id or when the query fails.
			EmployeeAttendanceData data = null;
			OdbcDataReader reader = null;

			try 
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_ATTENDANCE_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// CloseConnection ties the connection to the reader, so the Close in finally also
				// releases the connection.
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

		/// <summary>
		/// Get attendance list
		/// </summary>
		/// <returns></returns>
		public ArrayList getAttendanceList()
		{
			ArrayList list = new ArrayList();
		
			try
			{
				OdbcCommand cmd = getCommand();
				// Whole table, ordered by start date, then employee, then id.
				cmd.CommandText = SELECT_ATTENDANCE_LIST_SQL + START_DATE_ORDER_SQL;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}

		/// <summary>
		/// Get attendances starting on a given day
		/// </summary>
		/// <param name="startDate"></param>
		/// <returns></returns>
		public ArrayList getAttendancesStartingOn(DateTime startDate)
		{
			ArrayList list = new ArrayList();
			OdbcCommand cmd = null;
		
			// Unlike most methods here this has no catch, so query errors reach the caller;
			// finally still closes the connection.
			try 
			{
				cmd = getCommand();
				// The markers run start date first, then the leaver cut-off, so parameters are
				// added in that order. [startDate] = ? compares the full value, so a time part on
				// either side prevents a match.
				cmd.CommandText = SELECT_ATTENDANCES_STARTING_ON_SQL + " AND " + EXCLUDE_LEAVERS_LIST_SQL;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				// Using the current moment as the cut-off keeps employees whose leaving date is
				// now or later.
				cmd.Parameters.Add("leaverDate", OdbcType.DateTime).Value = DateTime.Now;
				OdbcDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				
				while (reader.Read())
				{
					list.Add(mapData(reader));
				}		
				reader.Close();
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Connection.Close();
				}
			}

			return list;
		}
		
		/// <summary>
		/// Get list of attendances for sage transfer utility for a given employee
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <returns></returns>
		public ArrayList getAttendancesForSageTransfer(long calrinixID)
		{
			ArrayList list = new ArrayList();
			OdbcCommand cmd = null;
		
			try
			{
				cmd = getCommand();
				cmd.CommandText = SELECT_ATTENDANCE_FOR_SAGE_TRANSFER_SQL;
				// A failure is traced and the method returns the rows read before it.
				cmd.Parameters.Add("id", OdbcType.Int).Value = calrinixID;
				OdbcDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				
				while (reader.Read())
				{
					list.Add(mapData(reader));
				}		

				reader.Close();
			}
			catch (Exception ex)
			{
            Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Connection.Close();
				}
			}

			return list;
		}

		/// <summary>
		/// Get list of attendances for sage transfer utility for selected employees
		/// </summary>
		/// <param name="employeeIDs"></param>
		/// <returns></returns>
		public ArrayList getAttendanceListForSageTransfer(ArrayList employeeIDs)
		{
			ArrayList list = new ArrayList();
			OdbcCommand cmd = null;
		
			try
			{
				// Each element is unboxed to int, so a list holding boxed long values throws
				// InvalidCastException. The catch logs it and the method returns the rows gathered
				// so far. An empty list runs no query and returns an empty result.
				foreach (int calrinixID in employeeIDs)
				{
					// A new command for each employee. Each reader.Close releases its own
					// connection through CloseConnection, and finally closes only the last
					// command's connection.
					cmd = getCommand();
					// Like getAttendancesForSageTransfer, this reads only finished rows of the
					// employee that are not yet transferred.
					cmd.CommandText = SELECT_ATTENDANCE_FOR_SAGE_TRANSFER_SQL;
					cmd.Parameters.Add("id", OdbcType.Int).Value = calrinixID;
					OdbcDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				
					while (reader.Read())
					{
						list.Add(mapData(reader));
					}		

					reader.Close();
				}
			}
			catch (Exception ex)
			{
            Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Connection.Close();
				}
			}

			return list;
		}
		
		/// <summary>
		/// Get all attendance rows in the period
		/// </summary>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public ArrayList getAttendanceList(DateTime startDate, DateTime endDate, long categoryID, long departmentID, long locationID, int securityLevel)
		{
			ArrayList list = new ArrayList();
		
			try
			{
				OdbcCommand cmd = getCommand();
				// Only a positive department or location switches to the joined query; zero or
				// less leaves both filters off.
				if (departmentID > 0 || locationID > 0)
				{
					// Add query including department/location/securityLevel to criteria list
					string todaysDate = odbcDateTime(DateTime.Today, false);
					// Both placeholders get today's date as a formatted literal. So the job rows
					// used for department and location are those current today, not those current
					// in the requested period.
					cmd.CommandText = String.Format(EMPLOYEE_DEPARTMENT_LOCATION_SQL, todaysDate, todaysDate);
					if (departmentID > 0)
					{
						cmd.CommandText += " AND [departmentID] = " + departmentID.ToString();
					}
					if (locationID > 0)
					{
						cmd.CommandText += " AND [locationID] = " + locationID.ToString();
					}
					// The trailing AND joins onto DATE_RANGE_CRITERIA_SQL, which begins with a
					// space.
					cmd.CommandText += " AND";
				}
				else
				{
					cmd.CommandText = SELECT_ATTENDANCE_LIST_SQL + " WHERE";
				}
				cmd.CommandText += DATE_RANGE_CRITERIA_SQL;
				// A categoryID of zero or less means all categories.
				if (categoryID > 0)
				{
					cmd.CommandText += " AND [categoryID] = " + categoryID.ToString();
				}
				// Keeps rows of employees whose securityLevel is at least the given value. This
				// text has no markers, so the bound values still line up with the date range.
				cmd.CommandText += " AND [employeeAttendance].[calrinixID] IN (SELECT [employee].[id] FROM [employee] WHERE [securityLevel] >= " + securityLevel.ToString() + ")";
				cmd.CommandText += START_DATE_ORDER_SQL;
				// These seven values fill DATE_RANGE_CRITERIA_SQL's markers in order; on either
				// path they are the only markers in the command.
				cmd.Parameters.Add("startDate1", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("startDate2", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("startDate3", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate1", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate2", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate3", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate4", OdbcType.DateTime).Value = endDate;

				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}

		/// <summary>
		/// Get all attendance rows for an employee
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <returns></returns>
		public ArrayList getEmployeeAttendanceList(long calrinixID)
		{
			ArrayList list = new ArrayList();
		
			try
			{
				OdbcCommand cmd = getCommand();
				// One employee's rows, newest start first.
				cmd.CommandText = SELECT_EMPLOYEE_ATTENDANCE_SQL + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}

		/// <summary>
		/// Get all attendance rows for an employee in the period
		/// </summary>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public ArrayList getEmployeeAttendanceList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			ArrayList list = new ArrayList();
		
			try
			{
				OdbcCommand cmd = getCommand();
				// " AND" plus the leading space of the criteria joins the employee filter to the
				// date range.
				cmd.CommandText = SELECT_EMPLOYEE_ATTENDANCE_SQL + " AND" + DATE_RANGE_CRITERIA_SQL + DEFAULT_ORDER_SQL;
				// calrinixID goes first because its marker precedes the date range.
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate1", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("startDate2", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("startDate3", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate1", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate2", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate3", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate4", OdbcType.DateTime).Value = endDate;

				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}


		/// <summary>
		/// Get employee BF for a given date
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public double getEmployeeBradfordFactor(long calrinixID, System.DateTime date)
		{
			// Get list of BF fields
			ArrayList bradfordFactorList = getEmployeeBradfordFactorList(calrinixID, date);
			// numberOfPeriods counts separate spells and totalLength adds up durationDays; the
			// result is spells squared times total days.
			int numberOfPeriods = 0;
			double totalLength = 0;
			
			if (bradfordFactorList != null)
			{
				// Rows arrive newest first, so last holds the start of the spell just visited.
				// Starting at MaxValue makes the first row always open a spell.
				DateTime last = DateTime.MaxValue;
            foreach (EmployeeAttendanceData data in bradfordFactorList)
				{
					// gap runs from this row's end to the start of the later row. More than one
					// day starts a new spell, except a gap of exactly three days ending on a
					// Monday, so a Friday-to-Monday break counts as one spell. Days is truncated,
					// so time parts matter, and an overlap gives a negative gap that opens no
					// spell.
					TimeSpan gap = last - data.getEndDate();
					totalLength += data.getDurationDays();
					if (gap.Days > 1) {
						if (gap.Days != 3 || last.DayOfWeek != DayOfWeek.Monday) {
							numberOfPeriods++;
						}
					}
					last = data.getStartDate();
				}
			}

			// Example, newest first: days 10–11 (day 10 a Monday, 2 days), days 5–7 (3 days), day
			// 1 (1 day). The first row opens spell 1. The second has a gap of 10−7=3 ending on a
			// Monday, so it merges. The third has a gap of 5−1=4 and opens spell 2. The result is
			// 2² × 6 = 24.
			return Math.Pow(numberOfPeriods, 2) * totalLength;
		}

		/// <summary>
		/// Get list of BF rows for an employee for a given date
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public ArrayList getEmployeeBradfordFactorList(long calrinixID, System.DateTime date)
		{
			ArrayList list = new ArrayList();
			DateTime endDate = date;

			// The window ends on date and starts one year earlier plus one day, so it covers one
			// year including both ends.
			DateTime startDate = endDate.AddYears(-1);
			startDate = startDate.AddDays(1);
		
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_ATTENDANCE_SQL + " AND" + DATE_RANGE_CRITERIA_SQL;
				// Only rows whose reasonID is an option flagged bradfordFactor = 1 count.
				// DEFAULT_ORDER_SQL supplies the newest-first order the calculation needs.
				cmd.CommandText += " AND [reasonID] IN (SELECT [dataOptionID] FROM [dataOptionProperties] WHERE [bradfordFactor] = 1)" + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate1", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("startDate2", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("startDate3", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate1", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate2", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate3", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("endDate4", OdbcType.DateTime).Value = endDate;

				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}

		/// <summary>
		/// Get list of attendance data
		/// </summary>
		/// <param name="cmd"></param>
		/// <returns></returns>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;

			try 
			{
				// Shared executor for the list queries. CloseConnection lets the reader's Close
				// release the connection. A failure is traced and the rows read so far are
				// returned.
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
			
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
				{
					reader.Close();
				}
			}

			return list;
		}

		/// <summary>
		/// Get all follow-up rows
		/// </summary>
		/// <returns></returns>
		public ArrayList getFollowUpList()
		{
			ArrayList list = new ArrayList();
		
			try
			{
				OdbcCommand cmd = getCommand();
				// The filter fixes followUp at 1, so rows come out by followUpDate newest first,
				// then by id.
				cmd.CommandText = SELECT_ATTENDANCE_LIST_SQL + " WHERE [followUp] = 1 ORDER BY [followUp] DESC, [followUpDate] DESC, [id]";
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}

		/// <summary>
		/// Get all employee follow-up rows
		/// </summary>
		/// <returns></returns>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			ArrayList list = new ArrayList();
		
			try
			{
				OdbcCommand cmd = getCommand();
				// BETWEEN includes both end dates. The markers run employee, start, end, matching
				// the Add order.
				cmd.CommandText = SELECT_EMPLOYEE_ATTENDANCE_SQL + " AND [followUp] = 1 AND [followUpDate] BETWEEN ? AND ? " + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return list;
		}

		/// <summary>
		/// Get count of outstanding tasks for employee
		/// </summary>
		/// <returns></returns>
		public int getRedTaskCount(long employeeID)
		{
			// Follow-ups due today or earlier.
			return countTasks(employeeID, DateTime.Today);
		}

		/// <summary>
		/// Get count of outstanding tasks for employee
		/// </summary>
		/// <returns></returns>
		public int getYellowTaskCount(long employeeID)
		{
			// Follow-ups due within fourteen days from today. Because the test is <=, this count
			// includes every task getRedTaskCount counts.
			return countTasks(employeeID, DateTime.Today + new System.TimeSpan(14,0,0,0,0));
		}

		/// <summary>
		/// Count Outstanding
		/// </summary>
		/// <returns></returns>
		private int countTasks(long employeeID, DateTime date)
		{
			int count = 0;

			OdbcCommand cmd = null;
			try
			{
				cmd  = getCommand();
				// Counts rows with followUp = 1 due on or before date. An employeeID of zero or
				// less counts across all employees, and a failure returns 0.
				cmd.CommandText = "SELECT COUNT(*) FROM [employeeAttendance] WHERE [followUp] = 1 AND [followUpDate] <= ?";
				if (employeeID > 0)
				{
					cmd.CommandText += " AND [calrinixID] = " + employeeID.ToString();
				}
				cmd.Parameters.Add("followUpDate", OdbcType.DateTime).Value = date;

				// The scalar result is parsed through its string form.
				count = int.Parse(cmd.ExecuteScalar().ToString());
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

			return count;
		}

		/// <summary>
		/// Calculate the days taken for an employee that have a given category for a given period
		/// </summary>
		/// <param name="calrinixID">elasid of the employee</param>
		/// <param name="categoryID">category of holiday/sickness etc</param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public double getDaysTaken(long calrinixID, long categoryID, DateTime startDate, DateTime endDate)
		{
			double daysTaken = 0;
			OdbcDataReader reader = null;

			try 
			{
				OdbcCommand cmd = getCommand();
				// Counts only rows lying wholly inside start..end. A row crossing either bound, or
				// with a null endDate, adds nothing. For example, rows of 2 and 1.5 days inside
				// the period plus one crossing the end date give 3.5.
				cmd.CommandText = "SELECT SUM([durationDays]) FROM [employeeAttendance] WHERE [calrinixID] = ? AND [startDate] >= ? AND [endDate] <= ? AND [categoryID] = ?";
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
				cmd.Parameters.Add("categoryID", OdbcType.Int).Value = categoryID;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
			
				if (reader.Read())
				{
					// SUM is NULL when no row matches, which leaves the result at 0.
					if (reader.GetValue(0) != DBNull.Value)
					{
						daysTaken = double.Parse(reader.GetValue(0).ToString());
					}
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
			return daysTaken;
		}

		/// <summary>
		/// Save attendance data
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool save(ref EmployeeAttendanceData data)
		{
			bool ok = false;

			OdbcCommand cmd = null;
			Exception ex = null;

			try 
			{
				// The new id is the current maximum plus one, read in a separate step before the
				// insert.
				long maxID = getMaxID("[employeeAttendance]");
				maxID += 1;

				cmd = getCommand();
				// With null data nothing is inserted and the method returns false.
				if (data != null)
				{
					cmd.CommandText = INSERT_ATTENDANCE_SQL;
					// The caller's object carries the new id after the call.
					data.setID(maxID);
					cmd.Parameters.Add("id", OdbcType.Int).Value = maxID;
					mapData(ref cmd, data);
					// The transaction runs on the command's own connection and is committed right
					// after the single insert.
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					ok = true;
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
					cmd.Connection.Close();	// Close the connection
			}

			// The exception is held until finally has closed the connection and is then rethrown,
			// so callers get errors rather than false.
			if (ex != null)
			{
				throw ex;
			}
			else
			{
				return ok;
			}
		}

		/// <summary>
		/// Update attendance
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool update(EmployeeAttendanceData data)
		{
			bool ok = false;

			OdbcCommand cmd = null;
			Exception ex = null;

			try 
			{
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = UPDATE_ATTENDANCE_SQL;
					mapData(ref cmd, data);
					// The id is added last to fill the WHERE marker after the thirteen SET values.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					ok = true;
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
					cmd.Connection.Close();	// Close the connection
			}

			if (ex != null)
			{
				throw ex;
			}
			else
			{
				return ok;
			}
		}

		/// <summary>
		/// Mark attendance row as transferred to sage
		/// </summary>
		/// <param name="data">attendance data</param>
		/// <returns></returns>
		public bool setAbsencesTransferredToSage(EmployeeAttendanceData data)
		{
			bool ok = false;

			OdbcCommand cmd = null;
			try 
			{
				cmd = getCommand();
				cmd.CommandText = UPDATE_TRANSFERRED_TO_SAGE_STATUS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
				// Runs without a transaction. Null data throws at getID, and that error reaches
				// the caller like any other.
				cmd.ExecuteNonQuery();

				ok = true;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();	// Close the connection
			}

			return ok;
		}

		/// <summary>
		/// Delete row attendance
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool delete(long id)
		{
			string deleteSql = "DELETE FROM [employeeAttendance] WHERE [id] = ?";

			// Hands the statement with its single id marker to the inherited delete overload.
			return delete(id, deleteSql);
		}

		/// <summary>
		/// Check an attendance record for a given period doesn't conflict with one already in the database
		/// </summary>
		/// <param name="data">attendance record to check</param>
		/// <returns>boolean representing whether there is a conflict</returns>
		public bool absenceConflict(EmployeeAttendanceData data)
		{
			// Defaults to true, so null data or a failed query is reported as a conflict.
			bool conflict = true;

			if (data != null)
			{
				OdbcCommand cmd = null;
				OdbcDataReader reader = null;

				try 
				{
					cmd = getCommand();
					// Excludes the record's own id, so re-checking a saved row does not count
					// itself. Values are joined into the text rather than bound.
					cmd.CommandText = "SELECT COUNT(*) FROM [EmployeeAttendance] WHERE [id] <> " + data.getID() + " AND [calrinixID] = " + data.getCalrinixID() + " AND ";

					// Is last day null
					string absenceType = " AND " + data.getCategoryID() + " IN (SELECT [id] FROM [dataOption] WHERE [name] = 'Absence')";
					// absenceType tests the record's own category, not the stored row's, so it is
					// true for all rows or none. An open-ended record conflicts only with another
					// open-ended row, and only when its category is the option named Absence.
					if (data.getEndDate() == DateTime.MinValue)
					{
						cmd.CommandText += "[endDate] IS NULL" + absenceType;
					}
					else
					{
						string sodbcEndDate = odbcDateTime(data.getEndDate(), false);
						// A closed record conflicts with any row overlapping its start..end,
						// whatever that row's category. It conflicts with an open-ended row
						// starting by its end date only for the Absence category. For example, new
						// days 5–7 against stored days 6–9: 6<=7 and 9>=5, so the count is 1 and
						// there is a conflict.
						cmd.CommandText += "(([startDate] <= " + sodbcEndDate + " AND [endDate] >= " + odbcDateTime(data.getStartDate(), false) + ") OR ([startDate] <= " + sodbcEndDate + " AND [endDate] IS NULL" + absenceType + "))";
					}

					reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				
					if (reader.Read())
					{
						conflict = reader.GetInt32(0) > 0;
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
			}

			return conflict;
		}

		/// <summary>
		/// Get holiday category id
		/// </summary>
		/// <returns></returns>
		public long getHolidayCategoryID()
		{
         long holidayCategoryID = 0;
         OdbcCommand cmd = null;
         OdbcDataReader reader = null;

			try 
			{
				cmd = getCommand();
				// Takes the first matching row; returns 0 if none matches or the query fails.
				cmd.CommandText = "SELECT [id] FROM [dataOption] WHERE [name] = 'Holiday' AND [typeID] IN (SELECT [id] FROM [dataType] WHERE [name] = 'Attendance')";

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				
				if (reader.Read())
				{
					holidayCategoryID = reader.GetInt64(0);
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

         return holidayCategoryID;
		}

      /// <summary>
      /// Find out if the absence details are for annual leave
      /// </summary>
      /// <param name="data"></param>
      /// <returns></returns>
      public bool isHoliday(EmployeeAttendanceData data)
      {
         bool isHoliday = true;

         if (data != null)
         {
            // Null data returns true. Each call queries the database, and when no Holiday option
            // exists the lookup gives 0, so a category of 0 compares equal.
            isHoliday = (data.getCategoryID() == getHolidayCategoryID());
         }

         return isHoliday;
      }
   }
}
