/*
 * Reads and writes rows of the employeeJob table over ODBC, and runs date checks on jobs and on
 * attendance follow-ups. Most public methods get a command from the AdoOdbc base through
 * getCommand and bind positional parameters. They release the connection either by closing a
 * reader opened with CommandBehavior.CloseConnection or by closing cmd.Connection in a finally
 * block. Reads go through getJob or getList, which call mapData(reader) for each row. save and
 * update bind values through mapData(ref cmd, data) and run one statement in its own transaction.
 * Read methods trace and swallow errors, while save, update and the three check methods rethrow
 * after closing the connection.
 */
using System;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Data.Odbc;

using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;

namespace Calrinix.Ado
{
    /// <summary>
    /// Summary description for EmployeeJobManagerAdoOdbc.
    /// </summary>
    public class EmployeeJobManagerAdoOdbc : AdoOdbc, IEmployeeJobManagerAdo
    {
        /// <summary>
        /// Every statement uses ODBC positional ? placeholders, so parameters bind in the order
        /// they are added, not by the names given to them. Callers must add them in exactly the
        /// placeholder order.
        /// </summary>
        protected string SELECT_JOB_SQL = "SELECT * FROM [employeeJob] WHERE [id] = ?";
        protected string SELECT_JOB_LIST_SQL = "SELECT * FROM [employeeJob]";
        protected string SELECT_EMPLOYEE_JOB_LIST_SQL = "SELECT * FROM [employeeJob] WHERE [calrinixID] = ?";
        /// <summary>
        /// Appended after a WHERE clause or after the bare select. It sorts by employee and then
        /// newest start first, so the first row read for one employee is the job with the latest
        /// start date.
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [startDate] DESC";
        /// <summary>
        /// The SET columns follow the order in which mapData(ref cmd, data) adds its thirteen
        /// parameters, and the id for the WHERE placeholder must be bound after them.
        /// </summary>
        protected string UPDATE_JOB_SQL = "UPDATE [employeeJob] SET [calrinixID] = ?, [startDate] = ?, [endDate] = ?, " +
            "[jobID] = ?, [reasonID] = ?, [notes] = ?, [normalHours] = ?, [basicPay] = ?, [payPeriodID] = ?, " +
            "[reportsTo] = ?, [departmentID] = ?, [locationID] = ?, [absenceCostPerDay] = ? WHERE [id] = ?";
        /// <summary>
        /// The id placeholder comes first, so save binds the id before calling mapData, whose
        /// thirteen parameters fill the remaining columns in order.
        /// </summary>
        protected string INSERT_JOB_SQL = "INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [endDate], " +
            "[jobID], [reasonID], [notes], [normalHours], [basicPay], [payPeriodID], " +
            "[reportsTo], [departmentID], [locationID], [absenceCostPerDay]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// Counts attendance rows of one employee that lie wholly between a start and an end date
        /// and whose followUp is set and non-zero. The placeholders take the employee id, the start
        /// and the end, in that order.
        /// </summary>
        protected string CHECK_FOR_FOLLOWUPS_SQL =
            "SELECT COUNT(*) FROM [employeeAttendance] WHERE [calrinixID] = ? AND startDate >= ? AND endDate <= ? AND " +
            "followUp IS NOT NULL AND followUp <> 0";
        /// <summary>
        /// Returns every job of the employee, and checkForPreviousJobEndDate reads only its EndDate
        /// column.
        /// </summary>
        protected string CHECK_FOR_JOB_END_DATE_SQL = "SELECT id, EndDate FROM [employeeJob] WHERE [calrinixID] = ?";
        //Checks for existing jobs that overlap the given period.
        //Jobs which only overlap the period by 1 day (the start or end date) are still allowed
        protected string CHECK_FOR_EXISTING_JOB_SQL =
            "SELECT COUNT(*) FROM [employeeJob] WHERE calrinixID = ? AND " +
            "(StartDate IS NOT NULL AND startDate < ? ) AND ( (EndDate IS NOT NULL AND endDate > ?) OR endDate IS NULL)";

        #region IEmployeeJobManagerAdo Members

        public EmployeeJobManagerAdoOdbc()
            : base()
        {
        }

        /// <summary>
        /// Builds one EmployeeJobData from the reader's current row. If any conversion throws, the
        /// message is traced and the object is returned with only the fields set before the
        /// failure, so this method never returns null.
        /// </summary>
        protected EmployeeJobData mapData(OdbcDataReader reader)
        {
            EmployeeJobData data = new EmployeeJobData();

            try
            {
                data.setID(Convert.ToInt32(reader["id"]));
                data.setCalrinixID(Convert.ToInt32(reader["calrinixID"]));
                // IsDBNull is checked by ordinal because a null date cannot be cast to DateTime;
                // DateTime.MinValue then stands for no date, and the same applies to endDate.
                data.setStartDate(reader.IsDBNull(reader.GetOrdinal("startDate")) ? DateTime.MinValue : (DateTime)reader["startDate"]);
                data.setEndDate(reader.IsDBNull(reader.GetOrdinal("endDate")) ? DateTime.MinValue : (DateTime)reader["endDate"]);
                data.setJobID(Convert.ToInt32(reader["jobID"]));
                data.setReasonID(Convert.ToInt32(reader["reasonID"]));
                data.setNotes(reader.IsDBNull(reader.GetOrdinal("notes")) ? string.Empty : Convert.ToString(reader["notes"]));
                data.setNormalHours(Convert.ToDecimal(reader["normalHours"]));
                data.setBasicPay(Convert.ToDecimal(reader["basicPay"]));
                data.setPayPeriodID(Convert.ToInt32(reader["payPeriodID"]));
                data.setReportsTo(Convert.ToInt32(reader["reportsTo"]));
                data.setDepartmentID(Convert.ToInt32(reader["departmentID"]));
                data.setLocationID(Convert.ToInt32(reader["locationID"]));
                data.setAbsenceCostPerDay(Convert.ToDecimal(reader["absenceCostPerDay"]));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return (data);
        }

        /// <summary>
        /// Adds the thirteen non-id parameters in the column order of UPDATE_JOB_SQL, which is also
        /// the order of INSERT_JOB_SQL after its id. A DateTime.MinValue date goes out as DBNull,
        /// the reverse of mapData(reader), so a job read with an empty date is written back empty.
        /// The command passed by ref is not replaced.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, EmployeeJobData data)
        {
            cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();

            OdbcParameter param = new OdbcParameter("startDate", OdbcType.DateTime);
            if (data.getStartDate() == DateTime.MinValue)
            {
                param.Value = DBNull.Value;
            }
            else
            {
                param.Value = data.getStartDate();
            }
            cmd.Parameters.Add(param);

            param = new OdbcParameter("endDate", OdbcType.DateTime);
            if (data.getEndDate() == DateTime.MinValue)
            {
                param.Value = DBNull.Value;
            }
            else
            {
                param.Value = data.getEndDate();
            }
            cmd.Parameters.Add(param);

            cmd.Parameters.Add("jobID", OdbcType.Int).Value = data.getJobID();
            cmd.Parameters.Add("reasonID", OdbcType.Int).Value = data.getReasonID();
            // TEXT_LENGTH from the base class sets the size of the notes parameter.
            cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
            // The decimal amounts here and below are bound as ODBC Double.
            cmd.Parameters.Add("normalHours", OdbcType.Double).Value = data.getNormalHours();
            cmd.Parameters.Add("basicPay", OdbcType.Double).Value = data.getBasicPay();
            cmd.Parameters.Add("payPeriodD", OdbcType.Int).Value = data.getPayPeriodID();
            cmd.Parameters.Add("reportsTo", OdbcType.Int).Value = data.getReportsTo();
            cmd.Parameters.Add("departmentID", OdbcType.Int).Value = data.getDepartmentID();
            cmd.Parameters.Add("locationID", OdbcType.Int).Value = data.getLocationID();
            cmd.Parameters.Add("absenceCostPerDay", OdbcType.Double).Value = data.getAbsenceCostPerDay();
        }

        /// <summary>
        /// Builds the unparameterised query shared by getLatestJob and getDepartmentAndLocation,
        /// which picks one job row at most.
        /// </summary>
        private string getLatestJobSQL(long employeeID)
        {
            string sql;
            // Today's date is written into the SQL text through odbcDateTime rather than bound as
            // a parameter, because this statement runs with no parameters.
            string dateOdbc = odbcDateTime(DateTime.Today, false);

            string employeeCondition = string.Empty;
            // An id of 0 or less leaves out the employee filter. A positive id is placed before
            // the parenthesised conditions, so it limits every alternative, including the subquery
            // branch.
            if (employeeID > 0)
            {
                employeeCondition = string.Format(@"[calrinixID] = {0} AND ", employeeID.ToString());
            }
            // A row matches in three cases: it covers today (it started on or before today and
            // ends today or later, or has no end), it has no start date, or its start date equals
            // one of the per-employee latest start dates on or before today. TOP 1 with startDate
            // DESC keeps the newest-starting match. Example: for an employee with one job that
            // ended last month and a later job starting next week, only the ended job matches,
            // through the subquery, because the future start is after today.
            sql = string.Format(@"SELECT TOP 1 * FROM [employeeJob] " +
                "WHERE {0}((([EmployeeJob].[startDate] <= {1} AND ([EmployeeJob].[endDate] >= {2} OR [EmployeeJob].[endDate] IS NULL)) OR [EmployeeJob].[startDate] IS NULL) " +
                "OR ([EmployeeJob].[startDate] IN (SELECT [job].[df] FROM (SELECT [EmployeeJob].[calrinixID], MAX([startDate]) AS [df] FROM [EmployeeJob] WHERE [startDate] <= {3} " +
                "GROUP BY [EmployeeJob].[calrinixID]) as [job]))) ORDER BY [startDate] DESC",
                employeeCondition, dateOdbc, dateOdbc, dateOdbc);
            return (sql);
        }

        /// <summary>
        /// Runs cmd and maps only its first row. It returns null when there are no rows or
        /// execution fails, and closing the reader in finally also closes the connection because of
        /// CommandBehavior.CloseConnection.
        /// </summary>
        private EmployeeJobData getJob(OdbcCommand cmd)
        {
            EmployeeJobData data = null;
            OdbcDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return (data);
        }
        /// <summary>
        /// Looks a job up by its own id and returns null when none exists or the query fails, since
        /// errors are only traced.
        /// </summary>
        public EmployeeJobData getEmployeeJob(long id)
        {
            EmployeeJobData data = null;

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_JOB_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                data = getJob(cmd);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return (data);
        }

        /// <summary>
        /// Finds a job that covers date: it started on or before date and ends on or after it, or
        /// has no end. Jobs with no start date never match. When several jobs cover the date,
        /// DEFAULT_ORDER_SQL puts the latest start first. Example: open-ended jobs starting on days
        /// 1 and 5, asked for day 8, yield the day-5 job.
        /// </summary>
        public EmployeeJobData getEmployeeJob(long calrinixID, DateTime date)
        {
            EmployeeJobData data = null;

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT * FROM [employeeJob] WHERE [calrinixID] = ? AND [startDate] <= ? AND ([endDate] >= ? OR [endDate] IS NULL)"
                        + DEFAULT_ORDER_SQL;
                cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
                // The same date is bound twice because the statement has separate placeholders for
                // the start and end comparisons.
                cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = date;
                cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = date;
                data = getJob(cmd);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return (data);
        }

        /// <summary>
        /// Gets the most recent(latest) job for the employee.
        /// </summary>
        /// <param name="calrinixID">Employee Id.</param>
        /// <returns></returns>
        public EmployeeJobData getLatestJob(long calrinixID)
        {
            EmployeeJobData data = null;

            try
            {
                // If calrinixID is 0 or less, the query is not limited to one employee, so the
                // newest matching job of any employee is returned.
                OdbcCommand cmd = getCommand();
                cmd.CommandText = getLatestJobSQL(calrinixID);
                data = getJob(cmd);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return (data);
        }

        /// <summary>
        /// Returns all jobs of all employees. getList traces and swallows its own errors, so the
        /// result is an empty or partly filled list, never null.
        /// </summary>
        public ArrayList getJobList()
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_JOB_LIST_SQL + DEFAULT_ORDER_SQL;
                list = getList(cmd);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return (list);
        }

        /// <summary>
        /// Works like getJobList but only for one employee, with the newest start first.
        /// </summary>
        public ArrayList getEmployeeJobList(long calrinixID)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EMPLOYEE_JOB_LIST_SQL + DEFAULT_ORDER_SQL;
                cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
                list = getList(cmd);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return (list);
        }

        #endregion
        /// <summary>
        /// Reads every row into a list of EmployeeJobData. If reading fails partway, the rows
        /// already mapped are kept and returned.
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
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return (list);
        }

        /// <summary>
        /// Reads the department and location of the job chosen by getLatestJobSQL, the same rule
        /// getLatestJob uses. Both outputs start at -1 and stay there when no job matches, yet the
        /// method still returns true in that case. It returns false only when the query throws.
        /// </summary>
        public bool getDepartmentAndLocation(long employeeID, ref long departmentID, ref long locationID)
        {
            bool result = false;
            departmentID = -1;
            locationID = -1;
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                // With an employeeID of 0 or less this reads the newest matching job of any
                // employee.
                cmd.CommandText = getLatestJobSQL(employeeID);
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    EmployeeJobData data = mapData(reader);
                    if (data == null)
                    {
                        departmentID = 0;
                        locationID = 0;
                    }
                    else
                    {
                        departmentID = data.getDepartmentID();
                        locationID = data.getLocationID();
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return (result);
        }

        /// <summary>
        /// Inserts data as a new row whose id is one above getMaxID for the table. For null data it
        /// returns false after only the max id read. Any failure is traced, the connection is
        /// closed and the exception is rethrown to the caller.
        /// </summary>
        public bool save(ref EmployeeJobData data)
        {
            bool result = false;
            OdbcCommand cmd = null;
            Exception exception = null;
            try
            {
                long newID = getMaxID("[employeeJob]") + 1;
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = INSERT_JOB_SQL;
                    // The new id is written into data before the insert runs, so the caller sees
                    // it through the ref argument, even if the insert then fails.
                    data.setID(newID);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = newID;
                    mapData(ref cmd, data);
                    // The transaction covers this single statement, and BeginTransaction needs the
                    // command's connection to be open already.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    result = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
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
            return (result);
        }

        /// <summary>
        /// Overwrites every column of the row whose id equals data's id. The number of rows
        /// affected is not read, so result is true even when no row matched. Null data returns
        /// false, and errors are traced and rethrown after the connection is closed.
        /// </summary>
        public bool update(EmployeeJobData data)
        {
            bool result = false;
            OdbcCommand cmd = null;
            Exception exception = null;
            try
            {
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = UPDATE_JOB_SQL;
                    mapData(ref cmd, data);
                    // The id goes last because the WHERE placeholder follows the thirteen SET
                    // placeholders.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    result = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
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
            return (result);
        }

        /// <summary>
        /// Hands the id and a delete-by-id statement to the base class's delete(id, sql).
        /// </summary>
        public bool delete(long id)
        {
            return (delete(id, "DELETE FROM [employeeJob] WHERE [id] = ?"));
        }

        /// <summary>
        /// For each job of the employee, counts follow-up attendance rows from that job's start
        /// date up to the given endDate, setting result from each job's count in turn. An id of 0
        /// or less, or an employee with no jobs, returns false. An error on any job is rethrown
        /// after that job's connection is closed.
        /// </summary>
        public bool checkForFollowUps(long id, DateTime endDate)
        {
            bool result = false;
            OdbcCommand cmd = null;
            Exception exception = null;
            if (id > 0)
            {
                ArrayList list = getEmployeeJobList(id);
                if ((list != null) && (list.Count > 0))
                {
                    foreach (EmployeeJobData data in list)
                    {
                        try
                        {
                            cmd = getCommand();
                            cmd.CommandText = CHECK_FOR_FOLLOWUPS_SQL;
                            cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                            cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = data.getStartDate();
                            //This should restrict the query down to only the appropriate job records
                            cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
                            int count = 0;
                            Object result2 = cmd.ExecuteScalar();
                            // Only a boxed int is taken as the count. A null, DBNull or a count of
                            // any other numeric type leaves count at 0.
                            if ((result2 != null) && (result2 != System.DBNull.Value) && (result2.GetType() == typeof(int)))
                            {
                                count = (int)result2;
                            }
                            result = (count > 0);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine(e.Message);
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
                    }
                }
            }
            return (result);
        }

        /// <summary>
        /// Returns false when any job of the employee has no EndDate, and true otherwise, including
        /// when the employee has no jobs. Errors are rethrown after the connection is closed.
        /// </summary>
        public bool checkForPreviousJobEndDate(long employeeID)
        {
            bool result = true;
            OdbcCommand cmd = null;
            Exception exception = null;
            try
            {
                cmd = getCommand();
                cmd.CommandText = CHECK_FOR_JOB_END_DATE_SQL;
                cmd.Parameters.Add("employeeID", OdbcType.Int).Value = employeeID;
                OdbcDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    // A null EndDate comes back as DBNull, whose ToString is an empty string.
                    if (reader["EndDate"].ToString() == "")
                    {
                        result = false;
                    }
                }

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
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
            return (result);
        }
        /// <summary>
        /// Returns true when some job of the employee started strictly before startDate and ends
        /// strictly after it or has no end. Example: an existing job running from day 1 to day 10
        /// is found for a new start on day 5, but not for a start on day 1 or day 10. An employeeID
        /// of 0 or less returns false without querying.
        /// </summary>
        public bool checkForExistingJob(long employeeID, DateTime startDate, DateTime endDate)
        {
            bool result = false;
            OdbcCommand cmd = null;
            Exception exception = null;
            if (employeeID > 0)
            {
                try
                {
                    cmd = getCommand();
                    cmd.CommandText = CHECK_FOR_EXISTING_JOB_SQL;
                    cmd.Parameters.Add("id", OdbcType.Int).Value = employeeID;
                    cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
                    // A job counts when the new period starts inside it, however long the period runs on.
                    // Its end is compared with the new start, so a job edited with its own start date
                    // is not found.
                    cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = startDate;
                    int count = 0;
                    Object result2 = cmd.ExecuteScalar();
                    // As in checkForFollowUps, any scalar that is not a boxed int counts as zero.
                    if ((result2 != null) && (result2 != System.DBNull.Value) && (result2.GetType() == typeof(int)))
                    {
                        count = (int)result2;
                    }
                    result = (count > 0);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.Message);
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
            }
            return (result);
        }

    }
}
