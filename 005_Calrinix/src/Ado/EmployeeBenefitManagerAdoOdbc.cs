/*
 * Reads and writes employee benefit rows in the [employeeBenefit] table over ODBC, mapping each
 * row to an EmployeeBenefitData. Queries share getList and the reader form of mapData, which turns
 * NULL dates into DateTime.MinValue and NULL text into empty strings. The command form of mapData
 * turns DateTime.MinValue back into NULL, so an unset date round-trips as NULL. Writes fill
 * positional ? placeholders, so parameter order must match each statement's column order. Besides
 * lookups by id and by employee, it lists rows flagged for follow-up and passes cutoff dates to
 * countTasks for the red and yellow counts.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;

using Calrinix.Data;

namespace Calrinix.Ado
{
	/// <summary>
	/// Summary description for EmployeeBenefitManager.
	/// </summary>
	public class EmployeeBenefitManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.IEmployeeBenefitManagerAdo
	{
		protected string SELECT_BENEFIT_SQL = "SELECT * FROM [employeeBenefit] WHERE [id] = ?";
		protected string SELECT_BENEFIT_LIST_SQL = "SELECT * FROM [employeeBenefit]";
		protected string SELECT_EMPLOYEE_BENEFIT_SQL = "SELECT * FROM [employeeBenefit] WHERE [calrinixID] = ?";
		/// <summary>
		/// Starts with a space so it can be joined straight onto the end of a SELECT or WHERE
		/// clause.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [startDate], [benefitID], [id]";
		protected string UPDATE_BENEFIT_SQL = "UPDATE [employeeBenefit] SET [calrinixID] = ?, [benefitID] = ?, [startDate] = ?, [endDate] = ?, [benefitValue] = ?, [notes] = ?, [followUp] = ?, [followUpDate] = ?, [followUpNotes] = ? WHERE [id] = ?";
		protected string INSERT_BENEFIT_SQL = "INSERT INTO [employeeBenefit] ([id], [calrinixID], [benefitID], [startDate], [endDate], [benefitValue], [notes], [followUp], [followUpDate], [followUpNotes]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		public EmployeeBenefitManagerAdoOdbc()
		{
		}


		/// <summary>
		/// Reads columns 0 to 9 by position, so it depends on the table's column order matching the
		/// field order here. Any read error is traced, and the partly filled object is returned.
		/// </summary>
		protected Calrinix.Data.EmployeeBenefitData mapData(OdbcDataReader reader)
		{
			Calrinix.Data.EmployeeBenefitData data = new Calrinix.Data.EmployeeBenefitData();
			try
			{
				// ID
				data.setID(reader.GetInt64(0));
				// calrinixID
				data.setCalrinixID(reader.GetInt64(1));
				// benefitID
				data.setBenefitID(reader.GetInt64(2));
				// startDate
				data.setStartDate(reader.IsDBNull(3) ? DateTime.MinValue : reader.GetDateTime(3));
				// endDate
				data.setEndDate(reader.IsDBNull(4) ? DateTime.MinValue : reader.GetDateTime(4));
				// benefitValue
				data.setBenefitValue(reader.GetDouble(5));
				// notes
				data.setNotes(reader.IsDBNull(6) ? string.Empty : reader.GetString(6));
				// followUp
				data.setFollowUp(reader.GetBoolean(7));
				// followUpDate
				data.setFollowUpDate(reader.IsDBNull(8) ? DateTime.MinValue : reader.GetDateTime(8));
				// followUpNotes
				data.setFollowUpNotes(reader.IsDBNull(9) ? string.Empty : reader.GetString(9));
				// Return data
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return data;
		}


		/// <summary>
		/// Adds nine parameters in the order of the UPDATE SET list and of the INSERT columns after
		/// id. INSERT callers add id first, and UPDATE callers add it last. Both notes fields are
		/// sized by TEXT_LENGTH from the base class.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, Calrinix.Data.EmployeeBenefitData data)
		{
			// calrinixID
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			// benefitID
			cmd.Parameters.Add("benefitID", OdbcType.VarChar).Value = data.getBenefitID();
			// startDate
			OdbcParameter param = new OdbcParameter("startDate", OdbcType.DateTime);
			// DateTime.MinValue marks an unset date and is stored as NULL, which reverses what the
			// reader mapping does.
			if (data.getStartDate() == DateTime.MinValue)
				param.Value = DBNull.Value;
			else
				param.Value = data.getStartDate();
			cmd.Parameters.Add(param);
			// endDate
			param = new OdbcParameter("endDate", OdbcType.DateTime);
			if (data.getEndDate() == DateTime.MinValue)
				param.Value = DBNull.Value;
			else
				param.Value = data.getEndDate();
			cmd.Parameters.Add(param);
			// benefitValue
			cmd.Parameters.Add("benefitValue", OdbcType.Double).Value = data.getBenefitValue();
			// notes
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
			// followUp
			cmd.Parameters.Add("followUp", OdbcType.Bit).Value = data.getFollowUp();
			// followUpDate
			param = new OdbcParameter("followUpDate", OdbcType.DateTime);
			if (data.getFollowUpDate() == DateTime.MinValue)
				param.Value = DBNull.Value;
			else
				param.Value = data.getFollowUpDate();
			cmd.Parameters.Add(param);
			// followUpNotes
			cmd.Parameters.Add("followUpNotes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getFollowUpNotes();
		}


		// Get Employee benefit for ID
		public Calrinix.Data.EmployeeBenefitData getBenefit(long id)
		{
            Calrinix.Data.EmployeeBenefitData data = null;
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_BENEFIT_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // Closing the reader in finally also closes the connection because of
                // CloseConnection.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                    data = mapData(reader);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {   // close in finally block
                if (reader != null) reader.Close();
            }
			return data;
		}

		// Get Benefit List
		public ArrayList getBenefitList()
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_BENEFIT_LIST_SQL+DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		// Get Employee Benefit List
		public ArrayList getEmployeeBenefitList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_BENEFIT_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				// The ORDER BY text can be appended after the parameter is added, because ODBC
				// binds by placeholder position and not by when the text was built.
				cmd.CommandText += DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		// Get Employee Benefit Follow Up List
   
		public ArrayList getFollowUpList()
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				// Only rows with [followUp] = 1 are returned, so the first sort key is constant.
				// Rows are therefore ordered by latest follow-up date first, then by id.
				cmd.CommandText = SELECT_BENEFIT_LIST_SQL+" WHERE [followUp] = 1 ORDER BY [followUp] DESC, [followUpDate] DESC, [id]";
				list = getList(cmd);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}

   
		// Get Employee Benefit Follow Up List for a date range
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				// Parameters are added in placeholder order: calrinixID, then the start and end of
				// the range. BETWEEN includes both end dates.
				cmd.CommandText = SELECT_EMPLOYEE_BENEFIT_SQL+" AND [followUp] = 1 AND [followUpDate] BETWEEN ? AND ? "+DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
				list = getList(cmd);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return list;
		}


		/// <summary>
		/// Shared by all list queries: runs the prepared command and maps each row. On error it
		/// returns whatever rows were read before the failure.
		/// </summary>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			finally
			{   // close in finally block
				if (reader != null) reader.Close();
			}
			return list;
		}


		public int getRedTaskCount(long employeeID)
		{
			// Passes today as the cutoff date to the inherited countTasks for this table.
			return countTasks(employeeID,DateTime.Today,"[employeeBenefit]");
		}

		public int getYellowTaskCount(long employeeID)
		{
			// Works like the red count but with a cutoff 14 days after today; for example, on the
			// 1st the cutoff is the 15th.
			return countTasks(employeeID, DateTime.Today+new TimeSpan(14, 0,0,0, 0), "[employeeBenefit]");
		}


		// Save
		public bool save(ref Calrinix.Data.EmployeeBenefitData data)
		{
			bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
			    // The new id is one more than the table's current highest id. It is written back
			    // to data so the caller can read it through the ref parameter.
			    long id = getMaxID("[employeeBenefit]") + 1;
			    cmd = getCommand();
                if (data != null)
                {
                    // Build command text
                    cmd.CommandText = INSERT_BENEFIT_SQL;
                    data.setID(id);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);
                    // Update
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    result = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                cmd.Connection.Close();
            }

            // Database errors reach the caller only after the connection has been closed.
            if (ex != null) throw ex;

			return result;
		}


		// Update
		public bool update(Calrinix.Data.EmployeeBenefitData data)
		{
			// Updates every column of the row with data's id. The id parameter is added after
			// mapData so it fills the final WHERE placeholder.
			bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
			    cmd = getCommand();
			    if (data != null)
			    {
					// Build command text
					cmd.CommandText = UPDATE_BENEFIT_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					// Update
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
					result = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
                ex = e;
			}
            finally
            {
                cmd.Connection.Close();
            }
            if (ex != null) throw ex;
			
			return result;
		}

		// Delete
		public bool delete(long id)
		{
			// Hands the id and this table's DELETE statement to the inherited two-argument delete.
			return delete(id,"DELETE FROM [employeeBenefit] WHERE [id] = ?");
		}


	}
}
