/*
 * Reads and writes holiday-year rows through ODBC, turning each row into a HolidayYearData and
 * back into command parameters. The two mapData overloads are the shared conversion points: every
 * query either maps one row itself or passes its command to getList, and save and update bind
 * their values through the parameter overload. Every method gets a fresh command from getCommand
 * and closes its connection, either by closing the reader (opened with CloseConnection) or in a
 * finally block. The read methods log failures and return null, an empty list or a partly filled
 * list. The write methods log the failure and then throw it again.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.Diagnostics;
using SystemFramework = System;

namespace Calrinix.Ado
{
	public class HolidayYearManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.IHolidayYearManagerAdo
	{
		/// <summary>
		/// Every SELECT * result is read by column position in mapData, so the table's columns must
		/// stay in the order id, name, startDate, endDate.
		/// </summary>
		protected string SELECT_HOLIDAY_YEAR_SQL = "SELECT * FROM [holidayYear] WHERE [id] = ?";
		protected string SELECT_HOLIDAY_YEAR_LIST_SQL = "SELECT * FROM [holidayYear]";
		/// <summary>
		/// ODBC placeholders are bound by position. UPDATE needs name, startDate and endDate from
		/// mapData followed by id, while INSERT needs id first and then the same three values.
		/// </summary>
		protected string UPDATE_HOLIDAY_YEAR_SQL = "UPDATE [holidayYear] SET [name] = ?, [startDate] = ?, [endDate] = ? WHERE [id] = ?";
		protected string INSERT_HOLIDAY_YEAR_SQL = "INSERT INTO [holidayYear] ([id], [name], [startDate], [endDate]) VALUES (?, ?, ?, ?)";
		protected string DEFAULT_ORDER_SQL = " ORDER BY [startDate] DESC";

		public HolidayYearManagerAdoOdbc() {}
		
		/// <summary>
		/// A null name becomes "" and a null date becomes DateTime.MinValue. If a read fails, the
		/// error is logged and the object is returned with only the fields set before the failure.
		/// </summary>
		protected Calrinix.Data.HolidayYearData mapData(OdbcDataReader reader)
		{
			Calrinix.Data.HolidayYearData data = new Calrinix.Data.HolidayYearData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setName((reader.IsDBNull(1)) ? "" : reader.GetString(1));
				data.setStartDate((reader.IsDBNull(2)) ? SystemFramework.DateTime.MinValue : reader.GetDateTime(2));
				data.setEndDate((reader.IsDBNull(3)) ? SystemFramework.DateTime.MinValue : reader.GetDateTime(3));
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			return data;
		}

		/// <summary>
		/// Adds exactly three parameters, in the order name, startDate, endDate. A MinValue date is
		/// written as DBNull, so a date that was read as null is stored as null again. Callers add
		/// the id parameter before or after this call to match their SQL.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, Calrinix.Data.HolidayYearData data)
		{
			cmd.Parameters.Add("name",OdbcType.VarChar).Value = data.getName();
			OdbcParameter param = new OdbcParameter("startDate",OdbcType.DateTime);
			if(data.getStartDate() == SystemFramework.DateTime.MinValue)
			{
				param.Value = System.DBNull.Value;
			}
			else
			{
				param.Value = data.getStartDate();
			}
			cmd.Parameters.Add(param);
			OdbcParameter param2 = new OdbcParameter("endDate",OdbcType.DateTime);
			if(data.getEndDate() == SystemFramework.DateTime.MinValue)
			{
				param2.Value = System.DBNull.Value;
			}
			else
			{
				param2.Value = data.getEndDate();
			}
			cmd.Parameters.Add(param2);
		}

		/// <summary>
		/// Closing the reader also closes the connection because of CloseConnection. On error, the
		/// rows read so far are returned. The result is never null.
		/// </summary>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList mList = new ArrayList();
			OdbcDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				while(reader.Read())
				{
					mList.Add(mapData(reader));
				}
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			return mList;
		}

		#region IHolidayYearManagerAdo Members

		/// <summary>
		/// Returns null when no row matches or when the query fails.
		/// </summary>
		public Calrinix.Data.HolidayYearData getHolidayYear(long id)
		{
			Calrinix.Data.HolidayYearData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_HOLIDAY_YEAR_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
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
		/// Both placeholders take the same date, so a year matches when the date falls inside it
		/// with both ends included. There is no ORDER BY, so if several years cover the date, the
		/// row returned is whichever the database yields first.
		/// </summary>
		public Calrinix.Data.HolidayYearData getHolidayYear(SystemFramework.DateTime date)
		{
			Calrinix.Data.HolidayYearData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT * FROM [holidayYear] WHERE [startDate] <= ? AND [endDate] >= ?";
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = date;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = date;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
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
		/// DEFAULT_ORDER_SQL makes the list newest-first by start date.
		/// </summary>
		public SystemFramework.Collections.ArrayList getHolidayYearList()
		{
			ArrayList mList = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_HOLIDAY_YEAR_LIST_SQL + DEFAULT_ORDER_SQL;
				mList = getList(cmd);
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			return mList;
		}

		/// <summary>
		/// Returns the years linked to the employee through employeeHolidayYear.
		/// getNewEmployeeYears below returns the opposite set.
		/// </summary>
		public SystemFramework.Collections.ArrayList getEmployeeYears(long employeeID)
		{
			ArrayList mList = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT * FROM [holidayYear] WHERE [id] IN (SELECT [holidayYearID] FROM [employeeHolidayYear] WHERE [calrinixID] = ? )" + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("employeeID", OdbcType.Int).Value = employeeID;
				mList = getList(cmd);
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			return mList;
		}

		public SystemFramework.Collections.ArrayList getNewEmployeeYears(long employeeID)
		{
			ArrayList mList = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT * FROM [holidayYear] WHERE [id] NOT IN (SELECT [holidayYearID] FROM [employeeHolidayYear] WHERE [calrinixID] = ? )" + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("employeeID", OdbcType.Int).Value = employeeID;
				mList = getList(cmd);
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			return mList;
		}

		/// <summary>
		/// Defaults to true, so a null argument or a failed query counts as a conflict. Excluding
		/// the record's own id lets an existing year be updated without clashing with itself.
		/// </summary>
		public bool dateConflict(Calrinix.Data.HolidayYearData data) 
		{
			bool conflict = true;
			if(data != null)
			{
				OdbcCommand cmd = null;
				OdbcDataReader reader = null;
				try 
				{
					cmd = getCommand();
					cmd.CommandText = "SELECT COUNT(*) FROM [holidayYear] WHERE [id] <> ? AND [startDate] <= ? AND [endDate] >= ?";
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					// Binding is by position, so the first date placeholder receives the new end
					// and the second receives the new start. The test becomes existing start <=
					// new end and existing end >= new start. For example, an existing year
					// spanning days 1–10 conflicts with a new year spanning days 10–20, but not
					// with one spanning days 11–20. The .Date calls drop the time of day.
					cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = data.getEndDate().Date;
					cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = data.getStartDate().Date;
					reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
					if(reader.Read()) 
					{
						conflict = reader.GetInt32(0) > 0;
					}
				}
				catch(SystemFramework.Exception ex) 
				{
					Trace.WriteLine(ex.Message);
				}
				finally 
				{
					if(reader != null) 
					{
						reader.Close();
					}
				}
			}
			return conflict;
		}

		public bool isUnique(long id, string name)
		{
			// Starting at -1 means a failed query returns false. Only a count of exactly 0 counts
			// as unique, and the row with the given id is ignored so a record can keep its own
			// name.
			int matches = -1;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT COUNT(*) FROM [holidayYear] WHERE [id] <> ? AND [name] = ?";
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				cmd.Parameters.Add("name", OdbcType.VarChar).Value = name;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
				{
					matches = reader.GetInt32(0);
				}
			}
			catch(SystemFramework.Exception ex) 
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			return matches == 0;
		}

		public bool save(ref Calrinix.Data.HolidayYearData data)
		{
			bool retValue = false;
			OdbcCommand cmd = null;
			SystemFramework.Exception ex = null;
			try
			{
				// The new id is max + 1, computed before the insert. It is written into data so
				// the caller sees it.
				long id = getMaxID("[holidayYear]") + 1;
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = INSERT_HOLIDAY_YEAR_SQL;
					data.setID(id);
					cmd.Parameters.Add("id",OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					// The transaction is begun on the command's own connection and committed only
					// after the insert succeeds.
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					retValue = true;
				}
			}
			catch(SystemFramework.Exception e) 
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally 
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			// Any failure is thrown again only after the finally block has closed the connection.
			// A null data argument returns false without inserting.
			if(ex != null) 
			{
				throw ex;
			}
			return retValue;
		}

		public bool update(Calrinix.Data.HolidayYearData data)
		{
			bool retValue = false;
			OdbcCommand cmd = null;
			SystemFramework.Exception ex = null;
			try
			{
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = UPDATE_HOLIDAY_YEAR_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id",OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					retValue = true;
				}
			}
			catch(SystemFramework.Exception e) 
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally 
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(ex != null) 
			{
				throw ex;
			}
			return retValue;
		}
		
		public bool delete(long id) 
		{
			bool retValue = false;
			OdbcCommand cmd = null;
			SystemFramework.Exception ex = null;
			try 
			{
				cmd = getCommand();
				// One command and its id parameter serve both the count query and the delete.
				cmd.Parameters.Add("id",OdbcType.Int).Value = id;

				cmd.CommandText = "SELECT COUNT(*) FROM [employeeHolidayYear] WHERE [holidayYearID] = ?";
				int count = Int32.Parse(cmd.ExecuteScalar().ToString());
				if(count > 0) 
				{
					// This refusal is thrown inside the try, so it is logged by the catch and
					// reaches the caller like any other failure.
					throw new SystemFramework.Exception("The holiday year cannot be deleted as at least one employee is using it.");
				}
				cmd.Transaction = cmd.Connection.BeginTransaction();
				cmd.CommandText = "DELETE FROM [holidayYear] WHERE [id] = ?";
				cmd.ExecuteNonQuery();
				cmd.Transaction.Commit();
				retValue = true;
			}
			catch(SystemFramework.Exception e) 
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally 
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(ex != null) 
			{
				throw ex;
			}
			return retValue;
		}
		#endregion
	}
}
