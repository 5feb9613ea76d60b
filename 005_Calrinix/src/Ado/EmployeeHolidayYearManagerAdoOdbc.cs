using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Text;

using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;
using Calrinix.Utils.String;

namespace Calrinix.Ado
{
	/// <summary>
	/// Reads and writes [employeeHolidayYear] entitlement rows and derives holiday taken and
	/// remaining from [employeeAttendance]. Read methods trace errors and return null, 0 or a list.
	/// Save, update and the statutory insert rethrow.
	/// </summary>
	public class EmployeeHolidayYearManagerAdoOdbc : AdoOdbc, IEmployeeHolidayYearManagerAdo
	{
		protected const string TABLE_NAME = "[employeeHolidayYear]";

		protected string SELECT_EMPLOYEE_HOLIDAY_YEAR_SQL =
			"SELECT * FROM " + TABLE_NAME + " WHERE [id] = ?";

		protected string SELECT_HOLIDAY_YEAR_LIST_SQL =
			"SELECT * FROM " + TABLE_NAME;

		protected string SELECT_EMPLOYEE_HOLIDAY_YEAR_LIST_SQL =
			"SELECT * FROM " + TABLE_NAME + " WHERE [calrinixID] = ?";

		/// <summary>
		/// Lists are grouped by employee, with the highest holidayYearID first within each.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [holidayYearID] DESC";

		protected string UPDATE_EMPLOYEE_HOLIDAY_YEAR_SQL =
			"UPDATE " + TABLE_NAME + " SET " +
			"[calrinixID] = ?, " +
			"[holidayYearID] = ?, " +
			"[entitlement] = ? " +
			"WHERE [id] = ?";

		protected string INSERT_EMPLOYEE_HOLIDAY_YEAR_SQL =
			"INSERT INTO " + TABLE_NAME + " (" +
			"[id], " +
			"[calrinixID], " +
			"[holidayYearID], " +
			"[entitlement]" +
			") " +
			"VALUES (?, ?, ?, ?)";

		protected string SELECT_HOLIDAY_YEAR_IS_ASSIGNED_SQL =
			"SELECT * FROM " + TABLE_NAME + " WHERE [elasid] = ?";


		public EmployeeHolidayYearManagerAdoOdbc() : base() {}

		/// <summary>
		/// Map the database row record to the application object.
		/// </summary>
		/// <param name="reader">OdbcDataReader</param>
		/// <returns>EmployeeHolidayYearData</returns>
		protected EmployeeHolidayYearData mapData(OdbcDataReader reader)
		{
			EmployeeHolidayYearData item = new EmployeeHolidayYearData();
			try
			{
				// Columns are read by ordinal from SELECT *, so the table's column order must be
				// id, calrinixID, holidayYearID, entitlement. A failing read is traced and the
				// partly filled item is still returned.
				item.setID(reader.GetInt64(0));
				item.setCalrinixID(reader.GetInt64(1));
				item.setHolidayYearID(reader.GetInt64(2));
				item.setEntitlement(reader.GetDouble(3));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return item;
		}

		/// <summary>
		/// Map the application object to the database row record.
		/// </summary>
		/// <param name="cmd">OdbcCommand</param>
		/// <param name="data">EmployeeHolidayYearData</param>
		protected void mapData(ref OdbcCommand cmd, EmployeeHolidayYearData data)
		{
			// Parameters bind by position. These three must follow the id in INSERT and precede it
			// in UPDATE, matching the order of the ? markers.
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("holidayYearID", OdbcType.Int).Value = data.getHolidayYearID();
			cmd.Parameters.Add("entitlement", OdbcType.Double).Value = data.getEntitlement();
		}

		/// <summary>
		/// Gets the data record for a given command.
		/// </summary>
		/// <param name="cmd">OdbcCommand</param>
		/// <returns>EmployeeHolidayYearData</returns>
		private EmployeeHolidayYearData getData(OdbcCommand cmd)
		{
			// Stays null when no row matches or the query fails.
			EmployeeHolidayYearData item = null;

			OdbcDataReader reader = null;
			try
			{
				// CloseConnection makes closing the reader close the connection as well.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if (reader.Read() == true)
				{
					item = this.mapData(reader);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return item;
		}

		/// <summary>
		/// Gets the employee holiday year entitlement record.
		/// </summary>
		/// <param name="id">long</param>
		/// <returns>EmployeeHolidayYearData</returns>
		public EmployeeHolidayYearData getHolidayYear(long id)
		{
			EmployeeHolidayYearData holidayYear = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = this.SELECT_EMPLOYEE_HOLIDAY_YEAR_SQL;
				cmd.Parameters.Add(
					"id", OdbcType.Int).Value = id;

				holidayYear = this.getData(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return holidayYear;
		}

		/// <summary>
		/// Gets the employee holiday year entitlement record.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <param name="holidayYearID">long</param>
		/// <returns>EmployeeHolidayYearData</returns>
		public EmployeeHolidayYearData getHolidayYear(long calrinixID, long holidayYearID)
		{
			EmployeeHolidayYearData holidayYear = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText =
					"SELECT * FROM " + TABLE_NAME + " WHERE [calrinixID] = ? AND [holidayYearID] = ?";
				cmd.Parameters.Add(
					"calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add(
					"holidayYearID", OdbcType.Int).Value = holidayYearID;
				holidayYear = this.getData(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return holidayYear;
		}

		/// <summary>
		/// Gets the list of Employee HolidayYear records for a given command.
		/// </summary>
		/// <param name="cmd">OdbcCommand</param>
		/// <returns>ArrayList</returns>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();

			OdbcDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				while (reader.Read() == true)
				{
					list.Add(this.mapData(reader));
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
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
		/// Gets the list of holiday year entitlement records.
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList getHolidayYearList()
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = this.SELECT_HOLIDAY_YEAR_LIST_SQL + this.DEFAULT_ORDER_SQL;

				list = this.getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		/// <summary>
		/// Gets the list of employee holiday year entitlement records.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <returns>ArrayList</returns>
		public ArrayList getEmployeeHolidayYearList(long calrinixID)
		{
			// Unlike getHolidayYearList, this returns null rather than an empty list if the
			// command cannot be built.
			ArrayList list = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = this.SELECT_EMPLOYEE_HOLIDAY_YEAR_LIST_SQL + this.DEFAULT_ORDER_SQL;
				cmd.Parameters.Add(
					"calrinixID", OdbcType.Int).Value = calrinixID;

				list = this.getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		/// <summary>
		/// Returns the days entitlement for the holiday year containing the specified date.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <param name="date">DateTime</param>
		/// <returns>double</returns>
		public double getHolidayEntitlement(long calrinixID, DateTime date)
		{
			double entitlement = 0;

			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				// The date conditions on [holidayYear] drop rows without a matching year. Only the
				// first returned row is read. The result is 0 when no holiday year contains the
				// date or the entitlement is NULL.
				cmd.CommandText =
					"SELECT [entitlement] FROM [employeeHolidayYear] " +
					"LEFT JOIN [holidayYear] " +
					"ON [employeeHolidayYear].[holidayYearID] = [holidayYear].[id] " +
					"WHERE [employeeHolidayYear].[calrinixID] = ? " +
					"AND [holidayYear].[startDate] <= ? " +
					"AND [holidayYear].[endDate] >= ?";
				// The date is bound twice because each ? takes its own positional parameter.
				cmd.Parameters.Add(
					"calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add(
					"date1", OdbcType.DateTime).Value = date;
				cmd.Parameters.Add(
					"date2", OdbcType.DateTime).Value = date;

				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if ((reader.Read() == true) &&
					(reader.GetValue(0) != DBNull.Value))
				{
					entitlement = double.Parse(reader.GetValue(0).ToString());
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return entitlement;
		}

		/// <summary>
		/// Returns the number of days holiday taken.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <param name="startDate">DateTime</param>
		/// <param name="endDate">DateTime</param>
		/// <returns>double</returns>
		public double getDaysHolidayTaken(long calrinixID, DateTime startDate, DateTime endDate)
		{
			double totalDays = 0;

			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				StringBuilder builder = new StringBuilder(100);

				builder.Append("SELECT SUM([durationDays]) FROM ");
				builder.Append("[employeeAttendance] ");
				builder.Append("WHERE ");

				// A calrinixID of zero or less omits this filter and sums every employee's
				// holiday. The parameter is added here because its marker comes before the date
				// markers.
				if (calrinixID > 0)
				{
					builder.Append("[calrinixID] = ? AND ");
					cmd.Parameters.Add(
						"calrinixID", OdbcType.Int).Value = calrinixID;
				}

				// Only absences lying wholly inside the range count, so one that crosses either
				// boundary is left out. Holiday means an option named 'Holiday' of the data type
				// named 'Attendance'.
				builder.Append("[startDate] >= ? ");
				builder.Append("AND [endDate] <= ? ");
				builder.Append("AND [categoryID] IN (");
				builder.Append("SELECT [id] FROM [dataOption] ");
				builder.Append("WHERE [name] = 'Holiday' ");
				builder.Append("AND [typeID] IN ");
				builder.Append("(SELECT [id] FROM [dataType] ");
				builder.Append("WHERE [name] = 'Attendance'))");

				cmd.Parameters.Add(
					"startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add(
					"endDate", OdbcType.DateTime).Value = endDate;

				cmd.CommandText = builder.ToString();

				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				// SUM returns NULL when no rows match, which leaves the total at 0.
				if ((reader.Read() == true) &&
					(reader.GetValue(0) != DBNull.Value))
				{
					totalDays = double.Parse(reader.GetValue(0).ToString());
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return totalDays;
		}

		/// <summary>
		/// Returns the number of days holiday remaining.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <param name="date">DateTime</param>
		/// <returns>double</returns>
		public double getDaysHolidayRemaining(long calrinixID, DateTime date)
		{
			double daysRemaining = 0;

			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = this.getCommand();
				StringBuilder builder = new StringBuilder(500);

				// Two one-row derived tables are cross-joined. sumDays totals holiday-category
				// attendance that starts inside the holiday year containing the date. ent totals
				// the entitlement for years containing the date. Column 0 is the days remaining
				// and column 1 is the entitlement alone.
				builder.Append("SELECT totalEnt - totalDays, totalEnt FROM (");

				builder.Append("SELECT SUM([durationDays]) AS totalDays FROM ");
				builder.Append("[employeeAttendance], (");
				builder.Append("SELECT [startDate] AS yearStartDate, ");
				builder.Append("[endDate] AS yearEndDate FROM [holidayYear] WHERE ");
				builder.Append("[startDate] <= ? AND [endDate] >= ?");
				builder.Append(") AS holidayYearDetails WHERE [startDate] >= yearStartDate ");
				builder.Append("AND [startDate] <= yearEndDate AND ");

				// ODBC binds ? markers by position, so parameters are added in the order their
				// markers appear in the built text: date1, date2, optional calrinixID1, optional
				// calrinixID2, date3, date4.
				cmd.Parameters.Add(
					"date1", OdbcType.DateTime).Value = date;
				cmd.Parameters.Add(
					"date2", OdbcType.DateTime).Value = date;

				// A calrinixID of zero or less drops the employee filter from both sub-selects,
				// giving totals across all employees.
				if (calrinixID > 0)
				{
					builder.Append("[calrinixID] = ? AND ");
					cmd.Parameters.Add(
						"calrinixID1", OdbcType.Int).Value = calrinixID;
				}

				builder.Append("[categoryID] IN (SELECT [id] FROM [dataOption] WHERE ");
				builder.Append("[name] = 'Holiday' AND [typeID] IN (SELECT [id] FROM ");
				builder.Append("[dataType] WHERE [name] = 'Attendance')) ) AS sumDays, ");

				builder.Append("(SELECT SUM([entitlement]) AS totalEnt FROM ");
				builder.Append("[employeeHolidayYear] INNER JOIN [holidayYear] ON ");
				builder.Append("[employeeHolidayYear].[holidayYearID] = ");
				builder.Append("[holidayYear].[id] WHERE ");

				if (calrinixID > 0)
				{
					builder.Append("[calrinixID] = ? AND ");
					cmd.Parameters.Add(
						"calrinixID2", OdbcType.Int).Value = calrinixID;
				}


				builder.Append("[holidayYear].[startDate] <= ? AND ");
				builder.Append("[holidayYear].[endDate] >= ? ) AS ent ");

				cmd.Parameters.Add(
					"date3", OdbcType.DateTime).Value = date;
				cmd.Parameters.Add(
					"date4", OdbcType.DateTime).Value = date;

				cmd.CommandText = builder.ToString();

				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if (reader.Read() == true)
				{
					if (reader.GetValue(0) != DBNull.Value)
					{
						daysRemaining = double.Parse(reader.GetValue(0).ToString());
					}
					else if (reader.GetValue(1) != DBNull.Value)
					{
						daysRemaining = double.Parse(reader.GetValue(1).ToString());
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return daysRemaining;
		}


		/// <summary>
		/// Creates an employee holiday year entry for the holiday year calendar
		/// containing the specified date.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <param name="startDate">DateTime</param>
		/// <returns>bool</returns>
		public bool createHolidayYear(long calrinixID, DateTime startDate)
		{
			bool save = false;

			OdbcCommand cmd = null;
			try
			{
				// This gives the pro-rata entitlement for a year starting on this date. It is the
				// smallest value among rows for the start month whose day is on or before the
				// start day and rows of earlier months. Month and day are integers, so they are
				// formatted straight into the text.
				string sql = string.Format(
					"SELECT MIN([proRataEntitlement]) FROM [entitlements] " +
					"WHERE ([month] = {0} AND [day] <= {1}) OR [month] < {0}",
					startDate.Month, startDate.Day);

				cmd = this.getCommand();
				cmd.CommandText = sql;

				double entitlement = 0;
				object value = cmd.ExecuteScalar();
				// MIN yields a single NULL row when nothing matches, leaving the entitlement at 0.
				if (value != DBNull.Value)
				{
					entitlement = double.Parse(value.ToString());
				}

				// Closed before getMaxID and the manager below, which is given this.connection.
				cmd.Connection.Close();


				// Ids are allocated as the current maximum plus one.
				long maxID = this.getMaxID(EmployeeHolidayYearManagerAdoOdbc.TABLE_NAME) + 1;

				IHolidayYearManagerAdo man = new HolidayYearManagerAdoOdbc();
				man.setConnection(this.connection);

				HolidayYearData holidayYearCalendar = man.getHolidayYear(startDate);
				// When no calendar contains startDate, nothing is inserted and false is returned.
				if (holidayYearCalendar != null)
				{
					sql = string.Format(		
						"INSERT INTO [employeeHolidayYear] ([id], [calrinixID], " +
						"[holidayYearID], [entitlement]) " +
						"VALUES({0}, {1}, {2}, {3}) ",
						maxID.ToString(),
						calrinixID,
						holidayYearCalendar.getID(),
						entitlement);

					save = this.executeSQL(sql);

					// Add employee statutory holidays.
					if (save == true)
					{
						// This runs only after the entitlement row is written. An exception from
						// it is traced by the catch below while save stays true, so true is
						// returned even if no statutory holidays were added.
						this.addStatutoryHolidays(
							calrinixID,
							holidayYearCalendar.getStartDate(),
							holidayYearCalendar.getEndDate());
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			return save;
		}

		/// <summary>
		/// Adds the employees statutory list as holidays.
		/// </summary>
		/// <param name="calrinixID">long</param>
		/// <param name="yearStart">DateTime</param>
		/// <param name="yearEnd">DateTime</param>
		/// <returns>bool</returns>
		private bool addStatutoryHolidays(
			long calrinixID,
			DateTime yearStart,
			DateTime yearEnd)
		{
			bool save = false;

			OdbcCommand cmd = null;
			Exception saveException = null;
			try
			{
				ArrayList list = null;
				DateTime date = DateTime.MinValue;

				// Gets the list of statutory holidays that fall in the current holiday year.
				IHolidayStatutoryManagerAdo man = new HolidayStatutoryManagerAdoOdbc();
				man.setConnection(this.connection);
				list = man.getHolidayStatutoryList(yearStart, yearEnd);

				// Gets the employee, view only those holidays that fall after
				// the employeees start date.
				IEmployeeManagerAdo empMan = new EmployeeManagerAdoOdbc();
				empMan.setConnection(this.connection);

				EmployeeData emp = empMan.getEmployee(calrinixID);
				if (emp != null)
				{
					date = emp.getStartDate();
				}

				if (list != null)
				{
					long maxID = this.getMaxID("[employeeAttendance]") + 1;
					cmd = getCommand();
					// All inserts share one transaction and are committed together after the loop.
					cmd.Transaction = cmd.Connection.BeginTransaction();

					string empID = calrinixID.ToString();
					string sql =
						"INSERT INTO [employeeAttendance] (" +
						"[id], [calrinixID], [startDate], [endDate], " +
						"[categoryID], [reasonID], [duration], [durationDays], [notes], " +
						"[personNotified], [followUp], [followUpDate], " +
						"[wageDeductable], [transferredToSage]) VALUES (";
 
					foreach (HolidayStatutoryData data in list)
					{
						// date stays DateTime.MinValue when the employee is not found, so then
						// every statutory holiday in the year is added. Otherwise only those
						// starting on or after the employee's start date are added.
						if (data.getStartDate() >= date)
						{
							// getDuration fills [durationDays], the column the taken and remaining
							// totals sum, while [duration] is written as 0. Only the name goes in
							// as a parameter.
							cmd.CommandText = sql + maxID.ToString() + ", " +
								empID + ", " +
								this.odbcDateTime(data.getStartDate(), false) + ", " +
								this.odbcDateTime(data.getEndDate(), false) + ", " +
								data.getCategoryID().ToString() + ", " +
								data.getReasonID().ToString() + ", 0, " +
								data.getDuration().ToString() + ", " +
								"?, " +
								"'', 0, NULL, 0, 0)";
							// The command is reused for each insert, so the previous notes
							// parameter is cleared first.
							cmd.Parameters.Clear();
							cmd.Parameters.Add(
								"notes", OdbcType.VarChar).Value = data.getName();

							cmd.ExecuteNonQuery();
							// Each insert takes the next id after the maximum read before the
							// loop.
							maxID++;
						}
					}
				}
				cmd.Transaction.Commit();
				save = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				saveException = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			// The error is rethrown only after the connection has been closed in finally.
			if (saveException != null)
			{
				throw saveException;
			}
			return save;
		}

		/// <summary>
		/// Save the employee holiday year entitlement values.
		/// </summary>
		/// <param name="data">EmployeeHolidayYearData</param>
		/// <returns>bool</returns>
		public bool save(ref EmployeeHolidayYearData data)
		{
			bool save = false;

			OdbcCommand cmd = null;
			Exception saveException = null;
			try
			{
				IHolidayYearManagerAdo man = new HolidayYearManagerAdoOdbc();
				man.setConnection(this.connection);
				HolidayYearData holidayYear = man.getHolidayYear(data.getHolidayYearID());

				long maxID = this.getMaxID(
					EmployeeHolidayYearManagerAdoOdbc.TABLE_NAME) + 1;

				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = this.INSERT_EMPLOYEE_HOLIDAY_YEAR_SQL;
					// data is passed by ref, so the caller sees the allocated id.
					data.setID(maxID);
					// id is added first to match the column order of the INSERT, and mapData
					// supplies the remaining three.
					cmd.Parameters.Add(
						"id", OdbcType.Int).Value = maxID;
					this.mapData(ref cmd, data);

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					// The insert is committed and the connection closed before statutory holidays
					// are added. A failure there is rethrown while the new row stays in place.
					cmd.Connection.Close();

					// Add employee statutory holidays.
					if (holidayYear != null)
					{
						this.addStatutoryHolidays(
							data.getCalrinixID(),
							holidayYear.getStartDate(),
							holidayYear.getEndDate());
					}
					save = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				saveException = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (saveException != null)
			{
				throw saveException;
			}
			return save;
		}

		/// <summary>
		/// Updates the employee holiday year entitlement values.
		/// </summary>
		/// <param name="data">EmployeeHolidayYearData</param>
		/// <returns>bool</returns>
		public bool update(EmployeeHolidayYearData data)
		{
			bool save = false;

			OdbcCommand cmd = null;
			Exception saveException = null;
			try
			{
				cmd = this.getCommand();
				if (data != null)
				{

					cmd.CommandText = this.UPDATE_EMPLOYEE_HOLIDAY_YEAR_SQL;
					this.mapData(ref cmd, data);
					// id goes last because it binds the WHERE marker that follows the three SET
					// markers.
					cmd.Parameters.Add(
						"id", OdbcType.Int).Value = data.getID();

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					save = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				saveException = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (saveException != null)
			{
				throw saveException;
			}
			return save;
		}

		/// <summary>
		/// Deletes the employee holiday year entitlement record matching
		/// the specified id.
		/// </summary>
		/// <param name="id">long</param>
		/// <returns>bool</returns>
		public bool delete(long id)
		{
			// A missing record skips the check, and the delete below still runs.
			EmployeeHolidayYearData holidayYear = this.getHolidayYear(id);
			if (holidayYear != null)
			{
				OdbcDataReader reader = null;
				try
				{
					OdbcCommand cmd = this.getCommand();
					// Deletion is refused while any holiday-category attendance for this employee
					// lies wholly inside the dates of this holiday year. The exception propagates
					// to the caller.
					cmd.CommandText =
						"SELECT COUNT(*) FROM [employeeAttendance] " +
						"WHERE [startDate] >= (SELECT [startDate] FROM [holidayYear] " +
						"WHERE [id] = ?) " +
						"AND [endDate] <= (SELECT [endDate] FROM [holidayYear] " +
						"WHERE [id] = ?) AND [calrinixID] = ? AND " +
						"[categoryID] IN (SELECT [id] FROM [dataOption] WHERE [name] = " +
						"'Holiday' AND [typeID] IN (SELECT [id] FROM [dataType] " +
						"WHERE [name] = 'Attendance'))";
					cmd.Parameters.Add(
						"yearID1", OdbcType.Int).Value = holidayYear.getHolidayYearID();
					cmd.Parameters.Add(
						"yearID2", OdbcType.Int).Value = holidayYear.getHolidayYearID();
					cmd.Parameters.Add(
						"id", OdbcType.Int).Value = holidayYear.getCalrinixID();

					reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

					if ((reader.Read() == true) && (reader.GetInt32(0) > 0))
					{
						// close explicitly to ensure resource is available.
						reader.Close();
						throw new Exception(
							"The holiday year cannot be deleted until all " +
							"holidays assigned to it have been deleted.");
					}
				}
				catch (Exception e)
				{
					throw e;
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}
				}
			}

			return delete(id,
				"DELETE FROM " + EmployeeHolidayYearManagerAdoOdbc.TABLE_NAME +
				" WHERE [id] = ?");
		}

		public bool isHolidayYearAssignedToEmployee(long id)
		{
			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = this.SELECT_HOLIDAY_YEAR_IS_ASSIGNED_SQL;
				cmd.Parameters.Add(
					"calrinixID", OdbcType.Int).Value = id;

				OdbcDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				// Returns true as soon as any row matches. Errors are traced and give false.
				if (reader.HasRows == true)
				{
					// close explicitly to ensure resource is available.
					reader.Close();
					return true;
				}
				else
				{
					reader.Close();
				}

			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return false;
		}
	}
}
