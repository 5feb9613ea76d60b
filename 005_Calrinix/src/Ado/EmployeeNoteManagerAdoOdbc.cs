using System;
using System.Collections;
using System.Data; 
using System.Data.Odbc; 
using System.Diagnostics;
using System.Text;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// ODBC access to the employeeNote table. The list methods trace errors and return an empty or
	/// partial list instead of throwing.
	/// </summary>
	public class EmployeeNoteManagerAdoOdbc : AdoOdbc, IEmployeeNoteManagerAdo
	{
		#region SQL String constants
		protected string SELECT_NOTE_SQL = "SELECT * FROM [employeeNote] WHERE [id] = ?";
		protected string SELECT_NOTE_LIST_SQL = "SELECT * FROM [employeeNote]";

		protected string SELECT_EMPLOYEE_NOTE_SQL = "SELECT * FROM [employeeNote] WHERE [calrinixID] = ?";
		/// <summary>
		/// Sorts by employee, newest note first, and then by id so equal timestamps have a stable
		/// order.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [noteDateTime] DESC, [id]";
		protected string UPDATE_NOTE_SQL = "UPDATE [employeeNote] SET [calrinixID] = ?, [noteTypeID] = ?, [noteDateTime] = ?, [createdBy] = ?, [notes] = ?, [followUp] = ?, [followUpDate] = ?, [followUpNotes] = ? WHERE [id] = ?";
		/// <summary>
		/// INSERT takes id as its first marker and UPDATE takes it as its last. This is why save
		/// adds id before mapData and update adds it after.
		/// </summary>
		protected string INSERT_NOTE_SQL = "INSERT INTO [employeeNote] ([id], [calrinixID], [noteTypeID], [noteDateTime], [createdBy], [notes], [followUp], [followUpDate], [followUpNotes]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";

		#endregion
		
		public EmployeeNoteManagerAdoOdbc() : base()
		{
		}

		/// <summary>
		/// Reads by column ordinal from SELECT *, so the table's column order must match positions
		/// 0 to 8. NULL dates become DateTime.MinValue and NULL strings become "". An error is
		/// traced and the partly filled object is returned.
		/// </summary>
		protected EmployeeNoteData mapData(OdbcDataReader reader)
		{
			EmployeeNoteData data = new EmployeeNoteData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setNoteTypeID(reader.GetInt64(2));
				data.setNoteDateTime(reader.IsDBNull(3) ? DateTime.MinValue : reader.GetDateTime(3));
				data.setCreatedBy(reader.IsDBNull(4) ? "" : reader.GetString(4));
				data.setNotes(reader.IsDBNull(5) ? "" : reader.GetString(5));
				data.setFollowUp(reader.GetBoolean(6));
				data.setFollowUpDate(reader.IsDBNull(7) ? DateTime.MinValue : reader.GetDateTime(7));
				data.setFollowUpNotes(reader.IsDBNull(8) ? "" : reader.GetString(8));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return data;
		}

		protected void mapData(ref OdbcCommand cmd, EmployeeNoteData data)
		{
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("noteTypeID", OdbcType.Int).Value = data.getNoteTypeID();
			OdbcParameter parameter = new OdbcParameter("noteDateTime", OdbcType.DateTime);
			// DateTime.MinValue is written as NULL, the reverse of the read mapping, so "no date"
			// round-trips.
			if(data.getNoteDateTime() == DateTime.MinValue)
				parameter.Value = DBNull.Value;
			else
				parameter.Value = data.getNoteDateTime();
			cmd.Parameters.Add(parameter);
			cmd.Parameters.Add("createdBy", OdbcType.VarChar).Value = data.getCreatedBy();
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
			cmd.Parameters.Add("followUp", OdbcType.Bit).Value = data.getFollowUp();
			OdbcParameter parameter1 = new OdbcParameter("followUpDate", OdbcType.DateTime);
			if(data.getFollowUpDate() == DateTime.MinValue)
				parameter1.Value = DBNull.Value;
			else
				parameter1.Value = data.getFollowUpDate();
			cmd.Parameters.Add(parameter1);
			cmd.Parameters.Add("followUpNotes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getFollowUpNotes();
		}

		#region IEmployeeNoteManagerAdo Members

		public EmployeeNoteData getNote(long id)
		{
			EmployeeNoteData data = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_NOTE_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// CloseConnection means that closing the reader also closes the connection.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if (reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return data;
		}

		/// <summary>
		/// This method retrieves (potentially) all the notes between the specified dates for a specific category.
		/// </summary>
		/// <param name="categoryID"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <param name="followUpOnly"></param>
		/// <returns></returns>
		public ArrayList getNoteList(long categoryID, DateTime startDate, DateTime endDate, bool followUpOnly)
		{
			ArrayList list = new ArrayList();
			try
			{
				bool isFirst = true;
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_NOTE_LIST_SQL;
				string where = string.Empty;

				// A categoryID of 0 and DateTime.MinValue dates turn their filters off. Each
				// parameter is added next to its marker so their positions stay in step.
				if (categoryID != 0)
				{
					where += isFirst ? " WHERE " : " AND ";
					where += "[noteTypeID] = ?";
					cmd.Parameters.Add("noteTypeID", OdbcType.Int).Value = categoryID;
					isFirst = false;
				}

				if (startDate != DateTime.MinValue)
				{
					where += isFirst ? " WHERE " : " AND ";
					where += "[noteDateTime] >= ?";
					cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
					isFirst = false;
				}
				
				if (endDate != DateTime.MinValue)
				{
					where += isFirst ? " WHERE " : " AND ";
					where += "[noteDateTime] <= ?";
					cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
					isFirst = false;
				}

				if (followUpOnly)
				{
					where += isFirst ? " WHERE " : " AND ";
					where += "[followUp] = 1";
					isFirst = false;
				}

				// The filter must come before ORDER BY.
				cmd.CommandText += where + DEFAULT_ORDER_SQL;

				list = getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		/// <summary>
		/// This method retrieves all record in the note table that have had their
		/// follow up option turned on.  The list is sorted by follow up date.
		/// </summary>
		/// <returns></returns>
		public ArrayList getFollowUpList()
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_NOTE_LIST_SQL + 
					" WHERE [followUp] = 1 ORDER BY [followUp] DESC, [followUpDate] DESC, [id]";
				list = getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return list;
		}

		/// <summary>
		/// Retrieves notes for the specific employee which have follow up dates 
		/// within the given date range.
		/// </summary>
		/// <param name="calrinixID">The key to the employee record.</param>
		/// <param name="startDate">The earliest follow up date.</param>
		/// <param name="endDate">The latest follow up date.</param>
		/// <returns></returns>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				// BETWEEN includes both ends. Parameters follow marker order: calrinixID, start, end.
				cmd.CommandText = SELECT_EMPLOYEE_NOTE_SQL +
					" AND [followUp] = 1 " +
					"AND [followUpDate] BETWEEN ? AND ? " + 
					DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;

				list = getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return list;
		}

		public ArrayList getEmployeeNoteList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_NOTE_SQL +
					DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
 
				list = getList(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		private ArrayList getList(OdbcCommand cmd)
		{
			OdbcDataReader reader = null;
			ArrayList list = new ArrayList();
			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				// If a read fails, the rows mapped so far are returned.
				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return list;
		}

		/// <summary>
		/// This method counts the number of employees that have at least one appraisal note
		/// dated today or later and that are current (i.e., no leaver record, not marked as a
		/// leaver, or a leaving date of today or later.)
		/// </summary>
		/// <returns></returns>
		public int countEmployeesWithAppraisalScheduled()
		{
			int count = 0;
			OdbcCommand cmd = null;
			try
			{
				// Counts distinct employees, not notes.
				cmd = getCommand();
				StringBuilder sb = new StringBuilder();
				sb.Append("SELECT COUNT(*) FROM (");
				sb.Append("SELECT DISTINCT [calrinixID] FROM [employeeNote] WHERE ");
				sb.Append("((NOT EXISTS (SELECT [employeeLeaver].[id] FROM ");
				sb.Append("[employeeLeaver] WHERE [employeeNote].[calrinixID] ");
				sb.Append("= [employeeLeaver].[calrinixID]) OR EXISTS ");
				sb.Append("(SELECT [employeeLeaver].[id] FROM [employeeLeaver] ");
				sb.Append("WHERE [employeeNote].[calrinixID] = ");
				sb.Append("[employeeLeaver].[calrinixID] AND ");
				sb.Append("([leaver] = 0 OR [leavingDate] >= ?))))");
				// The first marker is the leavingDate test inside the leaver subquery, so this
				// parameter must be added before the noteDateTime one.
				cmd.Parameters.Add("date1", OdbcType.DateTime).Value = DateTime.Today;
               
				sb.Append(" AND [noteDateTime] >= ? ");
				// Today is midnight, so any note dated today at any time still counts.
				cmd.Parameters.Add("noteDateTime", OdbcType.DateTime).Value = DateTime.Today;
				// The Appraisal subquery should return a single id. If no row matches, no note
				// matches and the count is 0.
				sb.Append("AND [noteTypeID] = (SELECT [id] FROM [dataOption] ");
				sb.Append("WHERE [name] LIKE 'Appraisal')");
				sb.Append(") AS notes");
				cmd.CommandText = sb.ToString();
				count = Int32.Parse(cmd.ExecuteScalar().ToString());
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

			return count;
		}

		/// <summary>
		/// Returns the number of tasks that will follow up today (and will be overrun).
		/// Tasks will turn red on the day that they are scheduled, so tomorrow's tasks are yellow.
		/// </summary>
		/// <param name="employeeID">The CALRINIX ID for the employee (0 for task list)</param>
		/// <returns></returns>
		public int getRedTaskCount(long employeeID)
		{
			// Includes every overdue task as well as today's.
			return countTasks(employeeID, DateTime.Today, "[employeeNote]");
		}

		/// <summary>
		/// Returns the number of tasks that will follow up within the next 14 days.
		/// Tasks will turn red on the day that they are scheduled, so tomorrow's tasks are yellow.
		/// </summary>
		/// <param name="employeeID">The CALRINIX ID for the employee (0 for task list)</param>
		/// <returns></returns>
		public int getYellowTaskCount(long employeeID)
		{
			// The count is cumulative: a task due yesterday counts in both red and yellow, and a
			// task due in 3 days counts only in yellow.
			return countTasks(employeeID, DateTime.Today + new TimeSpan(14, 0, 0, 0, 0), "[employeeNote]");
		}

		public bool save(ref EmployeeNoteData data)
		{
			bool repsonse = false;
			OdbcCommand cmd = null;
			Exception exception = null;
			try
			{
				// The new id is MAX(id) + 1: a max of 41 gives 42, and an empty table gives 1.
				// getMaxID closes the connection, and getCommand reopens it.
				long id = getMaxID("[employeeNote]") + 1;

				cmd = getCommand();
				// A null note writes nothing and returns false.
				if (data != null)
				{
					cmd.CommandText = INSERT_NOTE_SQL;
					// The id is written back to the ref argument so the caller sees the stored
					// key.
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					repsonse = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				exception = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (exception != null)
			{
				throw exception;
			}

			return repsonse;
		}

		public bool update(EmployeeNoteData data)
		{
			bool response = false;
			OdbcCommand cmd = null;
			Exception exception = null;
			try
			{
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = UPDATE_NOTE_SQL;
					mapData(ref cmd, data);

					// Added last to match the WHERE [id] = ? marker after the eight SET values.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();

					response = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				exception = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (exception != null)
			{
				throw exception;
			}

			return response;
		}

		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [employeeNote] WHERE [id] = ?");
		}

		#endregion
	}
}
