/*
 * Reads and writes rows of the EHSTask table over ODBC and maps each row to an EHSTaskData. Each
 * public method gets a fresh command from the inherited getCommand, fills in SQL and positional ?
 * parameters, and runs it. Single-row and list reads go through getEHSTask(cmd) or getList, which
 * open the reader with CloseConnection so closing the reader closes the connection. The count,
 * save, update and delete methods close the connection themselves in finally. Reads and counts
 * trace errors and return null, an empty or partial list, or 0. Writes trace the error, close the
 * connection and then rethrow it.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Text;
using Calrinix.Data.Interfaces.EHS;
using System.Collections;
using Calrinix.Utils;
using Calrinix.Data.EHS;
using Calrinix.Data.Enums;

namespace Calrinix.Ado.EHS
{
    public class EHSTaskManagerAdoOdbc : AdoOdbc, IEHSTaskManagerAdo
    {
        /// <summary>
        /// Selects the whole row, so mapData(reader) depends on the table's column order matching
        /// ordinals 0 to 30.
        /// </summary>
        protected string SELECT_EHSTASK_SQL =
            "SELECT * FROM [EHSTask] WHERE [id] = ?";

        /// <summary>
        /// The base for several queries that append their own WHERE and ORDER BY clauses, so it
        /// must stay free of any WHERE clause.
        /// </summary>
        protected string SELECT_EHSTASK_LIST_SQL =
            "SELECT * FROM [EHSTask]";

        /// <summary>
        /// ODBC binds ? markers by position, not by name. mapData(cmd) must add its 30 parameters
        /// in exactly this SET order, and the id parameter must be added last to match the WHERE
        /// clause.
        /// </summary>
        protected string UPDATE_EHSTASK_SQL =
            "UPDATE [EHSTask] " +
            "SET" +
            " [status] = ?," +
            " [subject] = ?," +
            " [locationID] = ?," +
            " [categoryID] = ?," +
            " [dueDate] = ?," +
            " [amberWarning] = ?," +
            " [redWarning] = ?," +
            " [assignTo] = ?," +
            " [notes] = ?," +
            " [pattern] = ?," +
            " [dailyOption] = ?," +
            " [dailyDays] = ?," +
            " [weeklyWeeks] = ?," +
            " [weeklyDay] = ?," +
            " [monthlyOption] = ?," +
            " [monthlyDays] = ?," +
            " [monthlyMonths1] = ?," +
            " [monthlyTime] = ?," +
            " [monthlyDayType] = ?," +
            " [monthlyMonths2] = ?," +
            " [yearlyOption] = ?," +
            " [yearlyMonth1] = ?," +
            " [yearlyDay] = ?," +
            " [yearlyTime] = ?," +
            " [yearlyDayType] = ?," +
            " [yearlyMonth2] = ?," +
            " [correctiveActions] = ?," +
            " [userID] = ?," +
            " [sraHazardID] = ?," +
            " [customerChecked] = ?" +
            " WHERE [id] = ?";

        /// <summary>
        /// This has 31 markers. The id column comes first, so save adds the id parameter before
        /// calling mapData(cmd), which fills the remaining 30 in the listed column order.
        /// </summary>
        protected string INSERT_EHSTASK_SQL =
            "INSERT INTO [EHSTask]" +
            " ([id], [status], [subject], [locationID], [categoryID], [dueDate]," +
            " [amberWarning], [redWarning], [assignTo], [notes], [pattern], [dailyOption]," +
            " [dailyDays], [weeklyWeeks], [weeklyDay], [monthlyOption], [monthlyDays],"+
            " [monthlyMonths1], [monthlyTime], [monthlyDayType], [monthlyMonths2],"+
            " [yearlyOption], [yearlyMonth1], [yearlyDay], [yearlyTime], [yearlyDayType],"+
            " [yearlyMonth2], [correctiveActions], [userID], [sraHazardID], [customerChecked]) "+
            "VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        public EHSTaskManagerAdoOdbc()
        {
        }

        /// <summary>
        /// Reads the reader's current row by ordinal position, not by column name. If any getter
        /// throws, for example on a NULL in a non-string column, the error is traced and the partly
        /// filled object is still returned.
        /// </summary>
        protected EHSTaskData mapData(OdbcDataReader reader)
        {
            EHSTaskData data = new EHSTaskData();
            try
            {
                data.setID(reader.GetInt64(0));
                data.setStatus(reader.GetInt32(1));
                // NULL text columns become String.Empty, so callers can read the string's Length
                // without a null test.
                data.setSubject(reader.IsDBNull(2) ? String.Empty : reader.GetString(2));
                data.setLocationID(reader.GetInt64(3));
                data.setCategoryID(reader.GetInt64(4));
                // A NULL due date becomes DateTime.MinValue. mapData(cmd) turns MinValue back into
                // NULL, so an empty date survives a read followed by an update.
                data.setDueDate(reader.IsDBNull(5) ? DateTime.MinValue : reader.GetDateTime(5));
                data.setAmberWarning(reader.GetInt32(6));
                data.setRedWarning(reader.GetInt32(7));
                data.setAssignTo(reader.IsDBNull(8) ? String.Empty : reader.GetString(8));
                data.setNotes(reader.IsDBNull(9) ? String.Empty : reader.GetString(9));
                data.setPattern(reader.GetInt32(10));
                data.setDailyOption(reader.GetInt32(11));
                data.setDailyDays(reader.GetInt32(12));
                data.setWeeklyWeeks(reader.GetInt32(13));
                data.setWeeklyDay(reader.GetInt32(14));
                data.setMonthlyOption(reader.GetInt32(15));
                data.setMonthlyDays(reader.GetInt32(16));
                data.setMonthlyMonths1(reader.GetInt32(17));
                data.setMonthlyTime(reader.GetInt32(18));
                data.setMonthlyDayType(reader.GetInt32(19));
                data.setMonthlyMonths2(reader.GetInt32(20));
                data.setYearlyOption(reader.GetInt32(21));
                data.setYearlyMonth1(reader.GetInt32(22));
                data.setYearlyDay(reader.GetInt32(23));
                data.setYearlyTime(reader.GetInt32(24));
                data.setYearlyDayType(reader.GetInt32(25));
                data.setYearlyMonth2(reader.GetInt32(26));
                data.setCorrectiveActions(reader.IsDBNull(27) ? String.Empty : reader.GetString(27));
                data.setUserID(reader.IsDBNull(28) ? String.Empty : reader.GetString(28));
                data.setSraHazardID(reader.GetInt64(29));
                data.setCustomerChecked(reader.GetBoolean(30));
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        /// <summary>
        /// Binds the 30 non-id fields in the order shared by the UPDATE SET list and the INSERT
        /// column list after id. The parameter names are only labels; adding, removing or
        /// reordering a line shifts every later value into the wrong column.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, EHSTaskData data)
        {
            cmd.Parameters.Add("status", OdbcType.Int).Value = data.getStatus();
            cmd.Parameters.Add("subject", OdbcType.VarChar).Value = data.getSubject();
            cmd.Parameters.Add("locationID", OdbcType.Int).Value = data.getLocationID();
            cmd.Parameters.Add("categoryID", OdbcType.Int).Value = data.getCategoryID();
            OdbcParameter param = new OdbcParameter("dueDate", OdbcType.DateTime);
            // MinValue is the "no due date" value, so it is stored as NULL rather than as a real
            // date.
            if (data.getDueDate() == DateTime.MinValue)
                param.Value = DBNull.Value;
            else
                param.Value = data.getDueDate();
            cmd.Parameters.Add(param);

            cmd.Parameters.Add("amberWarning", OdbcType.Int).Value = data.getAmberWarning();
            cmd.Parameters.Add("redWarning", OdbcType.Int).Value = data.getRedWarning();
            cmd.Parameters.Add("assignTo", OdbcType.VarChar).Value = data.getAssignTo();
            // The notes and correctiveActions parameters are given the inherited TEXT_LENGTH size.
            // The other text parameters are given no size.
            cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
            cmd.Parameters.Add("pattern", OdbcType.Int).Value = data.getPattern();
            cmd.Parameters.Add("dailyOption", OdbcType.Int).Value = data.getDailyOption();
            cmd.Parameters.Add("dailyDays", OdbcType.Int).Value = data.getDailyDays();
            cmd.Parameters.Add("weeklyWeeks", OdbcType.Int).Value = data.getWeeklyWeeks();
            cmd.Parameters.Add("weeklyDay", OdbcType.Int).Value = data.getWeeklyDay();
            cmd.Parameters.Add("monthlyOption", OdbcType.Int).Value = data.getMonthlyOption();
            cmd.Parameters.Add("monthlyDays", OdbcType.Int).Value = data.getMonthlyDays();
            cmd.Parameters.Add("monthlyMonths1", OdbcType.Int).Value = data.getMonthlyMonths1();
            cmd.Parameters.Add("monthlyTime", OdbcType.Int).Value = data.getMonthlyTime();
            cmd.Parameters.Add("monthlyDayType", OdbcType.Int).Value = data.getMonthlyDayType();
            cmd.Parameters.Add("monthlyMonths2", OdbcType.Int).Value = data.getMonthlyMonths2();
            cmd.Parameters.Add("yearlyOption", OdbcType.Int).Value = data.getYearlyOption();
            cmd.Parameters.Add("yearlyMonth1", OdbcType.Int).Value = data.getYearlyMonth1();
            cmd.Parameters.Add("yearlyDay", OdbcType.Int).Value = data.getYearlyDay();
            cmd.Parameters.Add("yearlyTime", OdbcType.Int).Value = data.getYearlyTime();
            cmd.Parameters.Add("yearlyDayType", OdbcType.Int).Value = data.getYearlyDayType();
            cmd.Parameters.Add("yearlyMonth2", OdbcType.Int).Value = data.getYearlyMonth2();
            cmd.Parameters.Add("correctiveActions", OdbcType.VarChar, TEXT_LENGTH).Value = data.getCorrectiveActions();
            cmd.Parameters.Add("userID", OdbcType.VarChar).Value = data.getUserID();
            cmd.Parameters.Add("sraHazardID", OdbcType.Int).Value = data.getSraHazardID();
            cmd.Parameters.Add("customerChecked", OdbcType.Bit).Value = data.getCustomerChecked();
        }

        /// <summary>
        /// Runs a prepared query and maps only its first row. It returns null when there is no
        /// command, no row, or an error.
        /// </summary>
        private EHSTaskData getEHSTask(OdbcCommand cmd)
        {
            EHSTaskData data = null;
            if (cmd != null)
            {
                OdbcDataReader reader = null;
                try
                {
                    // With CloseConnection, the reader.Close in finally also releases the
                    // command's connection.
                    reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    if (reader.Read())
                        data = mapData(reader);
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
            }
            return data;
        }

        /// <summary>
        /// Returns null when no task has this id or the query fails.
        /// </summary>
        public EHSTaskData getEHSTask(long id)
        {
            EHSTaskData data = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EHSTASK_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                data = getEHSTask(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        /// <summary>
        /// If several tasks point at the same hazard, only the first row the database returns is
        /// mapped, and no ORDER BY fixes which row that is.
        /// </summary>
        public EHSTaskData getEHSTaskForSRAHazard(long hazardID)
        {
            EHSTaskData data = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText =
                    SELECT_EHSTASK_LIST_SQL +
                    " WHERE [sraHazardID] = ?";
                cmd.Parameters.Add("sraHazardID", OdbcType.Int).Value = hazardID;
                data = getEHSTask(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        /// <summary>
        /// Maps every row into an ArrayList of EHSTaskData. An error partway through is traced, and
        /// the rows read so far are returned.
        /// </summary>
        private ArrayList getList(OdbcCommand cmd)
        {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;
            {
                try
                {
                    reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (reader.Read())
                        list.Add(mapData(reader));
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
            }
            return list;
        }
        public ArrayList getEHSTaskList()
        {
            ArrayList list = new ArrayList();
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EHSTASK_LIST_SQL +
                    " ORDER BY [dueDate], [subject], [locationID], [id]";
                list = getList(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return list;
        }

        /// <summary>
        /// Lists only tasks whose customerChecked flag is 0, in the same order as the full list.
        /// </summary>
        public ArrayList getEHSCustomerTaskList()
        {
            ArrayList list = new ArrayList();
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EHSTASK_LIST_SQL +
                    " WHERE [customerChecked] = 0" +
                    " ORDER BY [dueDate], [subject], [locationID], [id]";
                list = getList(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return list;
        }

        /// <summary>
        /// Builds the WHERE clause from optional filters and adds each filter's parameter in the
        /// same order as its marker. An unset filter is MinValue for a date, 0 for an id, an empty
        /// string for text, or a status other than the three named ones. For example, with only
        /// endDate and categoryID set, the clause becomes " WHERE [dueDate] &lt;= ? AND
        /// [categoryID] = ?".
        /// </summary>
        public ArrayList getEHSTaskList(ActionPlanStatus status, DateTime startDate, DateTime endDate,
            long categoryID, string assignTo, string userID, long locationID)
        {
            ArrayList list = new ArrayList();
            try
            {
                OdbcCommand cmd = getCommand();
                // Tracks whether a condition has been written yet, so the first one gets WHERE and
                // each later one gets AND.
                bool firstWhere = true;
                cmd.CommandText =
                    SELECT_EHSTASK_LIST_SQL;
                // A MinValue start date means no lower bound on the due date.
                if (startDate != DateTime.MinValue)
                {
                    cmd.CommandText += " WHERE [dueDate] >= ?";
                    cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
                    firstWhere = false;
                }
                if (endDate != DateTime.MinValue)
                {
                    cmd.CommandText += (firstWhere ? " WHERE" : " AND");
                    cmd.CommandText += " [dueDate] <= ?";
                    cmd.Parameters.AddWithValue("endDate", endDate);
                    firstWhere = false;
                }
                // Only ACTIVE, COMPLETED and CANCELLED narrow the list. Any other status value
                // returns tasks of every status.
                if ((status == ActionPlanStatus.ACTIVE) || (status == ActionPlanStatus.COMPLETED)
                    || (status == ActionPlanStatus.CANCELLED))
                {
                    cmd.CommandText += (firstWhere ? " WHERE" : " AND");
                    cmd.CommandText += " [status] = ?";
                    cmd.Parameters.Add("status", OdbcType.Int).Value = (int) status;
                    firstWhere = false;
                }
                // A category of 0 means any category; the same rule applies to locationID below.
                if (categoryID != 0)
                {
                    cmd.CommandText += (firstWhere ? " WHERE" : " AND");
                    cmd.CommandText += " [categoryID] = ?";
                    cmd.Parameters.Add("categoryID", OdbcType.Int).Value = categoryID;
                    firstWhere = false;
                }
                // An empty assignTo means no filter. A null value throws on Length, which lands in
                // the catch and gives an empty list, so callers should pass "" rather than null.
                if (assignTo.Length > 0)
                {
                    cmd.CommandText += (firstWhere ? " WHERE" : " AND");
                    cmd.CommandText += " [assignTo] = ?";
                    cmd.Parameters.Add("assignTo", OdbcType.VarChar).Value = assignTo;
                    firstWhere = false;
                }
                if (userID.Length > 0)
                {
                    cmd.CommandText += (firstWhere ? " WHERE" : " AND");
                    cmd.CommandText += " [userID] = ?";
                    cmd.Parameters.Add("userID", OdbcType.VarChar).Value = userID;
                    firstWhere = false;
                }
                if (locationID != 0)
                {
                    cmd.CommandText += (firstWhere ? " WHERE" : " AND");
                    cmd.CommandText += " [locationID] = ?";
                    cmd.Parameters.Add("locationID", OdbcType.Int).Value = locationID;
                    firstWhere = false;
                }
                cmd.CommandText += " ORDER BY [dueDate], [subject], [locationID], [id]";
                list = getList(cmd);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return list;
        }

        /// <summary>
        /// Counts tasks whose customerChecked flag equals the argument: true counts flag 1, false
        /// counts flag 0.
        /// </summary>
        public int getCustomerTaskCount(bool countChecked)
        {
            int count = 0;
            OdbcCommand cmd = null;
            try
            {
                cmd = getCommand();
                // The flag is written into the SQL as the literal 1 or 0, so this command takes no
                // parameters.
                cmd.CommandText = "SELECT COUNT(*) FROM [EHSTask] WHERE [customerChecked] = ";
                cmd.CommandText += (countChecked ? "1" : "0");
                // The scalar is turned into text and then parsed, so any numeric type the driver
                // returns for COUNT(*) becomes an int.
                count = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                // No reader with CloseConnection is used here, so the connection has to be closed
                // explicitly.
                cmd.Connection.Close();
            }
            return count;
        }

        /// <summary>
        /// Counts ACTIVE tasks whose due date is on or before the given date plus that row's amber
        /// or red warning, for one user or for all users when userID is empty. For example, with a
        /// due date 3 units after today, amberWarning 5 and redWarning 2, the task is counted as
        /// yellow but not red.
        /// </summary>
        protected int countPlans(string userID, DateTime date, bool yellow)
        {
            int count = 0;
            OdbcCommand cmd = null;
            try
            {
                cmd = getCommand();
                cmd.CommandText =
                    "SELECT COUNT(*) FROM [EHSTask] WHERE [status] = ? AND " +
                    "[dueDate] <= ?";
                // The warning column is appended after the date marker, so the test becomes
                // "[dueDate] <= ? + warning", with the offset taken per row.
                if (yellow)
                    cmd.CommandText += " + [amberWarning]";
                else
                    cmd.CommandText += " + [redWarning]";
                // The status and date parameters are added in marker order, and the optional
                // userID marker comes last, so its parameter is added last as well.
                cmd.Parameters.Add("status", OdbcType.Int).Value = (int)ActionPlanStatus.ACTIVE;
                cmd.Parameters.Add("dueDate", OdbcType.DateTime).Value = date;
                if (userID.Length > 0)
                {
                    cmd.CommandText += " AND [userID] = ?";
                    cmd.Parameters.Add("userID", OdbcType.VarChar).Value = userID;
                }
                count = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                cmd.Connection.Close();
            }
            return count;
        }
        /// <summary>
        /// Counts tasks already inside their red warning window as of today.
        /// </summary>
        public int getRedCount(string userID)
        {
            return countPlans(userID, DateTime.Today, false);
        }
        /// <summary>
        /// Counts tasks inside the amber window, which uses the amberWarning column instead of
        /// redWarning.
        /// </summary>
        public int getYellowCount(string userID)
        {
            return countPlans(userID, DateTime.Today, true);
        }

        /// <summary>
        /// Inserts a new task under the next id. The id is written back into data through the ref,
        /// so the caller sees it. A null data returns false without inserting. An error is rethrown
        /// after the connection is closed.
        /// </summary>
        public bool save(ref EHSTaskData data)
        {
            bool OK = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
                // The new id is one more than the current maximum read through getMaxID. For
                // example, if the highest id is 41, the new task gets 42.
                long id = getMaxID("[EHSTask]") + 1;
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = INSERT_EHSTASK_SQL;
                    data.setID(id);
                    // The id parameter goes first because id is the first column in
                    // INSERT_EHSTASK_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);
                    // The insert runs in a transaction that is committed only if ExecuteNonQuery
                    // succeeds.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    OK = true;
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
            // The exception is kept and thrown only after finally has closed the connection, so a
            // failed write still releases it.
            if (ex != null)
                throw ex;
            return OK;
        }

        /// <summary>
        /// Overwrites every stored field of the row whose id matches data's id. If no row matches,
        /// the update changes nothing and the method still returns true.
        /// </summary>
        public bool update(EHSTaskData data)
        {
            bool OK = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = UPDATE_EHSTASK_SQL;
                    mapData(ref cmd, data);
                    // The id is added after mapData's 30 parameters because the WHERE marker is
                    // the last ? in UPDATE_EHSTASK_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    OK = true;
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
            if (ex != null)
                throw ex;
            return OK;
        }

        /// <summary>
        /// Deletes a task and its subtasks together. The transaction is committed only after both
        /// statements succeed.
        /// </summary>
        public bool delete(long id)
        {
            bool OK = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
                cmd = getCommand();
                // Both DELETE statements have one ? marker, so this single id parameter is reused
                // for each by changing only CommandText.
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                cmd.Transaction = cmd.Connection.BeginTransaction();

                // delete the task
                cmd.CommandText =
                    "DELETE FROM [EHSTask] WHERE [id] = ?";
                cmd.ExecuteNonQuery();

                // delete subtasks
                cmd.CommandText =
                    "DELETE FROM [EHSTaskSubtask] WHERE [TaskID] = ?";
                cmd.ExecuteNonQuery();

                // If the subtask delete throws, the commit is skipped and the exception is
                // rethrown.
                cmd.Transaction.Commit();
                OK = true;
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
            if (ex != null)
                throw ex;
            return OK;
        }
    }
}
