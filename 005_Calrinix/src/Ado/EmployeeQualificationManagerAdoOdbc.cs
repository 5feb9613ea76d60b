/*
 * Reads and writes rows of the employeeQualification table through ODBC, turning each row into an
 * EmployeeQualificationData object and back. Each query method gets a command from getCommand and
 * sets its SQL and positional ? parameters. It then either reads a single row or hands the command
 * to getList, where mapData(reader) turns database nulls into empty strings, DateTime.MinValue or
 * the Access minimum date. Writes go the other way through mapData(cmd, data), which turns those
 * same sentinels back into DBNull. Read methods trace errors and return null or an empty or
 * partial list, while save and update close the connection and then rethrow.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Utils;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
    /// <summary>
    /// Employee qualification manager specific to MS Access.
    /// </summary>
    public class EmployeeQualificationManagerAdoOdbc : AdoOdbc, IEmployeeQualificationManagerAdo
    {
        /// <summary>
        /// SQL specific to employee qualification table.
        /// </summary>
        protected string SELECT_QUALIFICATION_SQL = "SELECT * FROM [employeeQualification] WHERE [id] = ?";
        protected string SELECT_QUALIFICATION_LIST_SQL = "SELECT * FROM [employeeQualification]";
        protected string SELECT_EMPLOYEE_QUALIFICATION_SQL = "SELECT * FROM [employeeQualification] WHERE [calrinixID] = ?";
        /// <summary>
        /// Starts with a space so it can be appended straight onto a SELECT, as
        /// getQualificationList and getEmployeeQualificationList do.
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [qualification], [id]";
        /// <summary>
        /// Twelve ? placeholders are filled in the order parameters are added: mapData(cmd, data)
        /// supplies the first eleven, from calrinixID to establishment, and update adds the id last
        /// for the WHERE clause.
        /// </summary>
        protected string UPDATE_QUALIFICATION_SQL = "UPDATE [employeeQualification] SET "
                                                        + "[calrinixID] = ?, "
                                                        + "[qualification] = ?, "
                                                        + "[subject] = ?, "
                                                        + "[grade] = ?, "
                                                        + "[datePassed] = ?, "
                                                        + "[notes] = ?, "
                                                        + "[followUp] = ?, "
                                                        + "[followUpDate] = ?, "
                                                        + "[followUpNotes] = ?, "
                                                        + "[expiryDate] = ?, "
                                                        + "[establishment] = ? WHERE [id] = ?";
        /// <summary>
        /// Here [id] is the first of twelve columns, so save adds the id parameter before calling
        /// mapData(cmd, data), which supplies the other eleven in the listed order.
        /// </summary>
        protected string INSERT_QUALIFICATION_SQL = "INSERT INTO [employeeQualification] "
                                                        + "([id], "
                                                        + "[calrinixID], "
                                                        + "[qualification], "
                                                        + "[subject], "
                                                        + "[grade], "
                                                        + "[datePassed], "
                                                        + "[notes], "
                                                        + "[followUp], "
                                                        + "[followUpDate], "
                                                        + "[followUpNotes], "
                                                        + "[expiryDate], "
                                                        + "[establishment])"
                                                        + " VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EmployeeQualificationManagerAdoOdbc() { }

        /// <summary>
        /// Map reader values to values in employee qualification object.
        /// </summary>
        /// <param name="reader">OdbcDataReader instance.</param>
        /// <returns>Populated EmployeeQualificationData object.</returns>
        protected new EmployeeQualificationData mapData(OdbcDataReader reader)
        {
            EmployeeQualificationData qualification = new EmployeeQualificationData();

            // Ordinals are looked up by name outside the try block, so a missing column throws to
            // the caller, where each read method catches it; GetOrdinal falls back to a
            // case-insensitive match, which lets the lower-case follow-up names resolve.
            int calrinixIDIndex = reader.GetOrdinal("calrinixID");
            int qualificationIndex = reader.GetOrdinal("qualification");
            int subjectIndex = reader.GetOrdinal("subject");
            int gradeIndex = reader.GetOrdinal("grade");
            int datePassedIndex = reader.GetOrdinal("datePassed");
            int notesIndex = reader.GetOrdinal("notes");
            int followUpIndex = reader.GetOrdinal("followup");
            int followUpDateIndex = reader.GetOrdinal("followupdate");
            int followUpNotesIndex = reader.GetOrdinal("followupnotes");
            int expiryDateIndex = reader.GetOrdinal("expiryDate");
            int establishmentIndex = reader.GetOrdinal("establishment");

            // If any read fails, the error is traced and the object comes back with only the
            // fields set before the failure, the rest keeping their defaults.
            try
            {
                // The id is read from ordinal 0, which relies on [id] being the first column that
                // SELECT * returns; neither it nor calrinixID is checked for null.
                qualification.setID(reader.GetInt64(0));
                qualification.setCalrinixID(reader.GetInt64(calrinixIDIndex));
                qualification.setQualification(reader.IsDBNull(qualificationIndex) ? string.Empty : reader.GetString(qualificationIndex));
                qualification.setSubject(reader.IsDBNull(subjectIndex) ? string.Empty : reader.GetString(subjectIndex));
                qualification.setGrade(reader.IsDBNull(gradeIndex) ? string.Empty : reader.GetString(gradeIndex));
                // A null date becomes DateTime.MinValue, which the write-side mapData turns back
                // into DBNull, so a missing date stays missing across a load and save.
                qualification.setDatePassed(reader.IsDBNull(datePassedIndex) ? DateTime.MinValue : reader.GetDateTime(datePassedIndex));
                qualification.setNotes(reader.IsDBNull(notesIndex) ? string.Empty : reader.GetString(notesIndex));
                // A null followUp reads as false; the && keeps GetBoolean from being called on a
                // null value.
                qualification.setFollowUp(!reader.IsDBNull(followUpIndex) && reader.GetBoolean(followUpIndex));
                qualification.setFollowUpDate(reader.IsDBNull(followUpDateIndex) ? DateTime.MinValue : reader.GetDateTime(followUpDateIndex));
                qualification.setFollowUpNotes(reader.IsDBNull(followUpNotesIndex) ? string.Empty : reader.GetString(followUpNotesIndex));
                // Unlike the other dates, a null expiry date becomes the MSAccessMinValue
                // sentinel, and the write side compares against that same value, so both sides
                // must keep using it.
                qualification.setExpiryDate(reader.IsDBNull(expiryDateIndex) ? default(DateTime).MSAccessMinValue() : reader.GetDateTime(expiryDateIndex));
                qualification.setEstablishment(reader.IsDBNull(establishmentIndex) ? string.Empty : reader.GetString(establishmentIndex));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return qualification;
        }

        /// <summary>
        /// Parameters are bound by position, not by name, so these Add calls must follow the column
        /// order of both UPDATE_QUALIFICATION_SQL and INSERT_QUALIFICATION_SQL, from calrinixID
        /// through establishment. Callers add the id before this call for the insert and after it
        /// for the update, to match where its placeholder sits.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, EmployeeQualificationData data)
        {
            cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
            cmd.Parameters.Add("qualification", OdbcType.VarChar).Value = data.getQualification();
            cmd.Parameters.Add("subject", OdbcType.VarChar).Value = data.getSubject();
            cmd.Parameters.Add("grade", OdbcType.VarChar).Value = data.getGrade();
            // A date equal to DateTime.MinValue is sent as DBNull, matching how the reader maps
            // null dates; a qualification loaded with no datePassed goes back out as null rather
            // than year one.
            cmd.Parameters.Add("datePassed", OdbcType.DateTime).Value = data.getDatePassed() == DateTime.MinValue ? DBNull.Value : (object)data.getDatePassed();
            // The two notes fields are given TEXT_LENGTH as their size, while the other text
            // parameters are added without one.
            cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
            cmd.Parameters.Add("followUp", OdbcType.Bit).Value = data.getFollowUp();
            cmd.Parameters.Add("followUpDate", OdbcType.DateTime).Value = data.getFollowUpDate() == DateTime.MinValue ? DBNull.Value : (object)data.getFollowUpDate();
            cmd.Parameters.Add("followUpNotes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getFollowUpNotes();
            // The expiry date is compared with the same MSAccessMinValue sentinel the reader uses,
            // so only that exact value is written as DBNull.
            cmd.Parameters.Add("expiryDate", OdbcType.DateTime).Value = data.getExpiryDate() == default(DateTime).MSAccessMinValue() ? DBNull.Value : (object)data.getExpiryDate();
            cmd.Parameters.Add("establishment", OdbcType.VarChar).Value = data.getEstablishment();
        }

        /// <summary>
        /// Retrieve qualification with supplied id.
        /// </summary>
        /// <param name="id">Unique ref.</param>
        /// <returns>Populated EmployeeQualificationData or null.</returns>
        public EmployeeQualificationData getQualification(long id)
        {
            // Stays null when no row has the id or the query fails, so callers must check for
            // null.
            EmployeeQualificationData qualification = null;
            OdbcDataReader dr = null;

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_QUALIFICATION_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                // With CloseConnection, closing the reader also closes the command's connection,
                // which is why the finally block only closes the reader.
                dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // Only the first matching row is mapped.
                if (dr.Read())
                {
                    qualification = mapData(dr);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }

            return qualification;
        }

        /// <summary>
        /// Retrieve all qualifications.
        /// </summary>
        /// <returns>List of EmployeeQualificationData objects.</returns>
        public ArrayList getQualificationList()
        {
            // An empty list is returned if building the command fails; getList handles errors
            // raised while running the query.
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_QUALIFICATION_LIST_SQL + DEFAULT_ORDER_SQL;

                list = getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Retrieve list of employee qualifications matching supplied parameters.
        /// </summary>
        /// <param name="qualification">Qualification type.</param>
        /// <param name="subject">Subject filter.</param>
        /// <param name="followUpOnly">If true, include only followups.</param>
        /// <returns>List of EmployeeQualificationData objects.</returns>
        public ArrayList getQualificationList(
            string qualification, string subject, bool followUpOnly)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                // getQualificationListSQL writes the filter values into the SQL text itself, so
                // this command carries no parameters.
                cmd.CommandText = getQualificationListSQL(qualification, subject, followUpOnly);

                list = getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Build SQL statement string to filter list of employee qualifications.
        /// </summary>
        /// <param name="qualification">Qualification type.</param>
        /// <param name="subject">Subject filter.</param>
        /// <param name="followUpOnly">If true, include only followups.</param>
        /// <returns>Formatted SQL statement.</returns>
        private string getQualificationListSQL(string qualification, string subject, bool followUpOnly)
        {
            string sql = SELECT_QUALIFICATION_LIST_SQL;
            // isFirstClause picks WHERE for the first filter that applies and AND for any later
            // ones.
            bool isFirstClause = true;

            // qualification and subject must not be null, since Length is read directly; an empty
            // string means no filter on that column.
            if (qualification.Length > 0)
            {
                sql += isFirstClause ? " WHERE " : " AND ";
                // The value becomes a prefix match with each single quote doubled inside the
                // literal, so O'Neil Award gives [qualification] LIKE 'O''Neil Award%'.
                sql += "[qualification] LIKE " + "'" + qualification.Replace("'", "''") + "%'";
                isFirstClause = false;
            }

            if (subject.Length > 0)
            {
                sql += isFirstClause ? " WHERE " : " AND ";
                sql += "[subject] LIKE " + "'" + subject.Replace("'", "''") + "%'";
                isFirstClause = false;
            }

            if (followUpOnly)
            {
                sql += isFirstClause ? " WHERE " : " AND ";
                sql += "[followUp] = 1";
                isFirstClause = false;
            }

            // With qualification First Aid, an empty subject and followUpOnly true, the result is
            // SELECT * FROM [employeeQualification] WHERE [qualification] LIKE 'First Aid%' AND
            // [followUp] = 1 ORDER BY [calrinixID], [qualification], [subject], [id].
            sql += " ORDER BY [calrinixID], [qualification], [subject], [id]";

            return sql;
        }

        /// <summary>
        /// Retrieve employees without matching qualifications.
        /// </summary>
        /// <param name="qualification">Qualification type.</param>
        /// <param name="subject">Qualification subject.</param>
        /// <returns>List of EmployeeQualificationData objects.</returns>
        public ArrayList getEmployeesWithoutQualification(string qualification, string subject)
        {
            ArrayList list = new ArrayList();

            try
            {
                // A separate employee manager is handed this object's connection so the employee
                // query runs on it.
                IEmployeeManagerAdo empAdo = new EmployeeManagerAdoOdbc();
                empAdo.setConnection(this.connection);
                // followUpOnly is false here, so follow-up status plays no part in which employees
                // count as having the qualification.
                string sql = getQualificationListSQL(qualification, subject, false);
                // This turns "SELECT *" into "SELECT [calrinixID]" so the subquery yields the
                // single column that NOT IN needs.
                sql = sql.Replace("*", "[calrinixID]");
                // Employees whose id appears as a calrinixID in any matching qualification row are
                // left out; with both filters empty, only employees with no qualification rows at
                // all remain.
                sql = "SELECT * FROM [employee] WHERE [id] NOT IN (" + sql + ") ORDER BY [surname], [forename], [employeeID], [id]";
                ArrayList employeeList = empAdo.getEmployeeList(sql);

                EmployeeQualificationData qualificationData;
                foreach (EmployeeData emp in employeeList)
                {
                    // Each result carries only the employee's id as its calrinixID; every other
                    // field keeps its default.
                    qualificationData = new EmployeeQualificationData();
                    qualificationData.setCalrinixID(emp.getID());
                    list.Add(qualificationData);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Retrieve list of qualifications for employee.
        /// </summary>
        /// <param name="calrinixID">Employee ref.</param>
        /// <returns>List of EmployeeQualificationData objects.</returns>
        public ArrayList getEmployeeQualificationList(long calrinixID)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_EMPLOYEE_QUALIFICATION_SQL;
                cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
                // The ORDER BY is appended after the parameter is added, which leaves binding
                // unchanged since it has no placeholder.
                cmd.CommandText += DEFAULT_ORDER_SQL;

                list = getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Retrieve all follow ups.
        /// </summary>
        /// <returns>List of follow up EmployeeQualificationData objects.</returns>
        public ArrayList getFollowUpList()
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                // Every returned row has followUp = 1, so the first sort key has no effect and
                // rows come out latest follow-up date first, ties broken by id.
                cmd.CommandText = SELECT_QUALIFICATION_LIST_SQL
                                    + " WHERE [followUp] = 1"
                                    + " ORDER BY [followUp] DESC, [followUpDate] DESC, [id]";

                list = getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Retrieve list of follow ups within specified date range.
        /// </summary>
        /// <param name="calrinixID">Employee ref.</param>
        /// <param name="startDate">From date.</param>
        /// <param name="endDate">To date.</param>
        /// <returns>List of follow up EmployeeQualificationData objects.</returns>
        public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                // SELECT_EMPLOYEE_QUALIFICATION_SQL already holds a WHERE clause, so the extra
                // conditions start with AND; BETWEEN includes both ends, so follow-ups dated
                // exactly on startDate or endDate are returned.
                cmd.CommandText = SELECT_EMPLOYEE_QUALIFICATION_SQL
                                    + " AND [followUp] = 1"
                                    + " AND [followUpDate] BETWEEN ? AND ? "
                                    + DEFAULT_ORDER_SQL;
                // These are added in placeholder order: calrinixID, then the start date, then the
                // end date.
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
        /// Execute command and return list.
        /// </summary>
        /// <param name="cmd">OdbcCommand instance.</param>
        /// <returns>List of EmployeeQualificationData objects.</returns>
        private ArrayList getList(OdbcCommand cmd)
        {
            ArrayList list = new ArrayList();
            OdbcDataReader dr = null;

            try
            {
                // Closing the reader in finally also closes the command's connection through
                // CloseConnection.
                dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // If reading fails midway, the rows already mapped stay in the list and are
                // returned after the error is traced.
                while (dr.Read())
                {
                    list.Add(mapData(dr));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Count follow up tasks measured against today (red).
        /// </summary>
        /// <param name="employeeID">Employee ref.</param>
        /// <returns>Red follow up task count.</returns>
        public int getRedTaskCount(long employeeID)
        {
            // Passes today's date at midnight as the cut-off for countTasks, together with the
            // table name.
            return countTasks(employeeID, DateTime.Today, "[employeeQualification]");
        }

        /// <summary>
        /// Count follow up tasks measured against two weeks from today (yellow).
        /// </summary>
        /// <param name="employeeID">Employee ref.</param>
        /// <returns>Yellow follow up task count.</returns>
        public int getYellowTaskCount(long employeeID)
        {
            // The cut-off is fourteen days after today at midnight, a later date than the one used
            // for the red count.
            return countTasks(employeeID, DateTime.Today.AddDays(14), "[employeeQualification]");
        }

        /// <summary>
        /// Insert supplied record.
        /// </summary>
        /// <param name="data">EmployeeQualificationData object.</param>
        /// <returns>If true, save successful.</returns>
        public bool save(ref EmployeeQualificationData data)
        {
            bool success = false;
            OdbcCommand cmd = null;
            Exception exception = null;

            try
            {
                // The new id is one more than the current largest, for example 42 when the largest
                // is 41; it is fetched before the null check, so a null data still runs that
                // lookup.
                long id = this.getMaxID("[employeeQualification]") + 1;
                cmd = getCommand();

                if (data != null)
                {
                    cmd.CommandText = INSERT_QUALIFICATION_SQL;
                    // The id is written into data before the insert runs, so the caller's object
                    // holds it even if the insert later fails.
                    data.setID(id);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);
                    // The insert runs in its own transaction on the command's connection and is
                    // committed straight after.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    success = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                exception = ex;
            }
            finally
            {
                // The connection is closed whether or not the insert succeeded, before any error
                // is rethrown.
                if (cmd != null)
                    cmd.Connection.Close();
            }

            if (exception != null)
            {
                // The caught exception is thrown again after cleanup, so callers see the failure;
                // a null data gives false without an exception.
                throw exception;
            }

            return success;
        }

        /// <summary>
        /// Update record with supplied parameters.
        /// </summary>
        /// <param name="data">EmployeeQualificationData object.</param>
        /// <returns>If true, update successful.</returns>
        public bool update(EmployeeQualificationData data)
        {
            bool success = false;
            OdbcCommand cmd = null;
            Exception exception = null;

            try
            {
                cmd = getCommand();

                if (data != null)
                {
                    cmd.CommandText = UPDATE_QUALIFICATION_SQL;
                    mapData(ref cmd, data);
                    // The id goes last because its placeholder sits in the WHERE clause after the
                    // eleven SET values.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    // success becomes true once the commit returns; the row count from
                    // ExecuteNonQuery is not read, so an id matching no row still gives true.
                    success = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                exception = ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }

            if (exception != null)
            {
                // As in save, the error is rethrown only after the connection is closed, and a
                // null data returns false.
                throw exception;
            }

            return success;
        }

        /// <summary>
        /// Delete employee hr qualification from data store.
        /// </summary>
        /// <param name="id">Employee qualification ref.</param>
        /// <returns>True if records were deleted.</returns>
        public bool delete(long id)
        {
            // The SQL goes to the inherited delete together with the id for its single
            // placeholder.
            return delete(id, "DELETE FROM [employeeQualification] WHERE [id] = ?");
        }
    }
}
