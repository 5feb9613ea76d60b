/*
 * Reads and writes statutory holiday periods in the holidayStatutory table over ODBC, and checks
 * them against each other and against the holidayYear table. Each method takes a command from the
 * inherited getCommand, binds values to positional ? markers, and closes the connection when done,
 * either through a reader opened with CloseConnection or by closing cmd.Connection in a finally
 * block. The two mapData overloads are the shared column mapping: one turns a result row into a
 * HolidayStatutoryData, the other appends the six non-key values as parameters. Reads log errors
 * and return null, an empty list or a default flag, while the write methods log, close the
 * connection and rethrow.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Data.Odbc;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado {

    /// <summary>
    /// Data management class for statutory holidays
    /// </summary>
    public class HolidayStatutoryManagerAdoOdbc : AdoOdbc, IHolidayStatutoryManagerAdo {

        /// <summary>
        /// Select statutory holiday SQL
        /// </summary>
        protected string SELECT_HOLIDAY_STATUTORY_SQL = "SELECT * FROM [holidayStatutory] WHERE [id] = ?";

        /// <summary>
        /// Select statutory holiday list SQL
        /// </summary>
        protected string SELECT_HOLIDAY_STATUTORY_LIST_SQL = "SELECT * FROM [holidayStatutory] WHERE [startDate] >= ? AND [endDate] <= ?";

        /// <summary>
        /// Update statutory holiday SQL
        /// </summary>
        protected string UPDATE_HOLIDAY_STATUTORY_SQL = "UPDATE [holidayStatutory] SET [name] = ?, [startDate] = ?, " +
            "[endDate] = ?, [duration] = ?, [categoryID] = ?, [reasonID] = ? WHERE [id] = ?";

        /// <summary>
        /// Insert statutory holiday record SQL
        /// </summary>
        protected string INSERT_HOLIDAY_STATUTORY_SQL = "INSERT INTO [holidayStatutory] ([id], [name], [startDate], [endDate], [duration], " +
            "[categoryID], [reasonID]) VALUES (?, ?, ?, ?, ?, ?, ?)";

        /// <summary>
        /// Default order by statement
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [startDate] DESC";

        /// <summary>
        /// General constructor
        /// </summary>
        public HolidayStatutoryManagerAdoOdbc() {
        }

        /// <summary>
        /// To map a data object
        /// </summary>
        /// <param name="reader">Data reader</param>
        /// <returns>Data object with the view data</returns>
        protected HolidayStatutoryData mapData(OdbcDataReader reader) {
            // Columns are read by position from SELECT *, so the table's column order must be id,
            // name, startDate, endDate, duration, categoryID, reasonID, as listed in the insert
            // statement.
            HolidayStatutoryData data = new HolidayStatutoryData();
            // If any read fails, for example on a null duration or ID column, the error is only
            // traced and the object comes back with the fields set so far and defaults for the
            // rest.
            try {
                data.setID(reader.GetInt64(0));
                // A null name or date becomes an empty string or DateTime.MinValue, the same
                // MinValue that the parameter mapping below turns back into a database null on
                // write.
                data.setName(reader.IsDBNull(1) ? "" : reader.GetString(1));
                data.setStartDate(reader.IsDBNull(2) ? DateTime.MinValue : reader.GetDateTime(2));
                data.setEndDate(reader.IsDBNull(3) ? DateTime.MinValue : reader.GetDateTime(3));
                data.setDuration(reader.GetDouble(4));
                data.setCategoryID(reader.GetInt64(5));
                data.setReasonID(reader.GetInt64(6));
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            return data;
        }

        /// <summary>
        /// To map a data object
        /// </summary>
        /// <param name="cmd">Command object</param>
        /// <param name="data">Data object</param>
        protected void mapData(ref OdbcCommand cmd, HolidayStatutoryData data) {
            // ODBC binds by position, not by name, so these six values must stay in this order; it
            // matches the INSERT after its id marker and the UPDATE before its trailing id marker.
            cmd.Parameters.Add("name", OdbcType.VarChar).Value = data.getName();
            OdbcParameter startDate = new OdbcParameter("startDate", OdbcType.DateTime);
            // DateTime.MinValue means no date here and is written as a database null rather than
            // as that extreme date.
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
            cmd.Parameters.Add("duration", OdbcType.Double).Value = data.getDuration();
            cmd.Parameters.Add("categoryID", OdbcType.Int).Value = data.getCategoryID();
            cmd.Parameters.Add("reasonID", OdbcType.Int).Value = data.getReasonID();
        }

        /// <summary>
        /// To get a statutory holiday
        /// </summary>
        /// <param name="id">Unique key</param>
        /// <returns>Holiday statutory data</returns>
        public HolidayStatutoryData getHolidayStatutory(long id) {
            HolidayStatutoryData data = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_HOLIDAY_STATUTORY_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection ties the connection to the reader, so closing the reader in
                // finally also closes the connection; no matching row leaves data null.
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    data = mapData(reader);
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            return data;
        }

        /// <summary>
        /// To get a list of statutory holidays
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Array list of statutory holidays</returns>
        public ArrayList getHolidayStatutoryList(DateTime startDate, DateTime endDate) {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                // Only periods lying wholly inside the range are returned, latest start first; a
                // period that straddles either bound is left out.
                cmd.CommandText = SELECT_HOLIDAY_STATUTORY_LIST_SQL + DEFAULT_ORDER_SQL;
                OdbcParameter sDate = new OdbcParameter("startDate", OdbcType.DateTime);
                // An unset bound is sent as null, and in SQL a comparison with null matches no
                // row, so either bound left at MinValue yields an empty list.
                if (startDate == DateTime.MinValue) {
                    sDate.Value = DBNull.Value;
                } else {
                    sDate.Value = startDate;
                }
                cmd.Parameters.Add(sDate);
                OdbcParameter eDate = new OdbcParameter("endDate", OdbcType.DateTime);
                if (endDate == DateTime.MinValue) {
                    eDate.Value = DBNull.Value;
                } else {
                    eDate.Value = endDate;
                }
                cmd.Parameters.Add(eDate);
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (reader.Read()) {
                    list.Add(mapData(reader));
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            // The list is never null; a failed query and a range with no periods both give an
            // empty list.
            return list;
        }

        /// <summary>
        /// To check whether a statutory holiday period conflicts with another statutory
        /// holiday period
        /// </summary>
        /// <param name="data">Statutoru holiday data</param>
        /// <returns><c>true</c> if there is a conflict; <c>false</c> otherwise</returns>
        public bool dateConflict(HolidayStatutoryData data) {
            // Starts as true, so a null argument or a failed query both report a conflict.
            bool conflict = true;
            if (data != null) {
                OdbcCommand cmd = null;
                OdbcDataReader reader = null;
                try {
                    cmd = getCommand();
                    // Two periods overlap when each starts on or before the other ends; both tests
                    // are inclusive, so a period ending on the day another begins counts as a
                    // conflict. Excluding the record's own id lets an existing period be rechecked
                    // after an edit without clashing with itself. The values are formatted into
                    // the text through odbcDateTime rather than bound as parameters.
                    cmd.CommandText = "SELECT COUNT(*) FROM [holidayStatutory] WHERE [id] <> " +
                        data.getID().ToString() + " AND [startDate] <= " + odbcDateTime(data.getEndDate(), false) +
                        " AND [endDate] >= " + odbcDateTime(data.getStartDate(), false);
                    reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    if (reader.Read()) {
                        // With one other overlapping period COUNT(*) is 1 and the method returns
                        // true; with none it is 0 and it returns false.
                        conflict = reader.GetInt32(0) > 0;
                    }
                } catch (Exception e) {
                    Trace.WriteLine(e.Message);
                } finally {
                    if (reader != null) {
                        reader.Close();
                    }
                }
            }
            return conflict;
        }

        /// <summary>
        /// To check whether the statutory holiday period covers two different holiday years
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns><c>false</c> if in the same holiday year, or if an error occurs;
        /// <c>true</c> otherwise</returns>
        public bool datesInDifferentHolidayYears(DateTime startDate, DateTime endDate) {
            // Each date is matched to the holidayYear row whose range contains it, and the two
            // rows are compared through their startDate values.
            bool result = true;
            OdbcCommand cmd = null;
            OdbcDataReader reader = null;
            try {
                // The two sentinels differ, so a date that falls in no holiday year makes the
                // result true; even if both dates fall outside every year, MinValue and MaxValue
                // still differ and true is returned.
                DateTime minDate = DateTime.MinValue;
                DateTime maxDate = DateTime.MaxValue;

                cmd = getCommand();
                // Both tests are inclusive, so a date on a year's first or last day belongs to
                // that year; if several rows match, only the first row read is used.
                cmd.CommandText = "SELECT [startDate] FROM [holidayYear] WHERE " +
                    "[startDate] <= ? AND [endDate] >= ?";
                OdbcParameter date1 = new OdbcParameter("date1", OdbcType.DateTime);
                OdbcParameter date2 = new OdbcParameter("date2", OdbcType.DateTime);
                // Both markers take the same date; a MinValue date becomes null, which matches no
                // year and leaves minDate at its sentinel.
                if (startDate == DateTime.MinValue) {
                    date1.Value = DBNull.Value;
                    date2.Value = DBNull.Value;
                } else {
                    date1.Value = startDate;
                    date2.Value = startDate;
                }
                cmd.Parameters.Add(date1);
                cmd.Parameters.Add(date2);
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    minDate = reader.GetDateTime(0);
                }
                // An ADO.NET parameter can belong to only one collection at a time, so clearing
                // releases date1 and date2 for reuse with the end date below. The first reader is
                // closed before the second query opens another.
                cmd.Parameters.Clear();
                reader.Close();

                cmd = getCommand();
                cmd.CommandText = "SELECT [startDate] FROM [holidayYear] WHERE " +
                    "[startDate] <= ? AND [endDate] >= ?";
                if (endDate == DateTime.MinValue) {
                    date1.Value = DBNull.Value;
                    date2.Value = DBNull.Value;
                } else {
                    date1.Value = endDate;
                    date2.Value = endDate;
                }
                cmd.Parameters.Add(date1);
                cmd.Parameters.Add(date2);
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    maxDate = reader.GetDateTime(0);
                }

                // A start and end in the same holiday year both read that year's startDate, so the
                // values match and false is returned; an end date in the following year reads a
                // later startDate and gives true.
                result = (minDate != maxDate);
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                // Any failure reports the period as lying within one year, the opposite of the
                // sentinel default.
                result = false;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// To save a list of new holidays
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="list">Array list of holidays</param>
        /// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
        public bool saveHolidays(DateTime startDate, DateTime endDate, ArrayList list) {
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try {
                // The id is incremented again before each insert below, so with a current maximum
                // of 10 the first new row gets 12, the next 13, and so on.
                long maxID = getMaxID("[holidayStatutory]") + 1;
                cmd = getCommand();
                // A null list deletes nothing, inserts nothing and returns false.
                if (list != null) {
                    // Every period lying wholly inside the range is removed before the list is
                    // inserted, so the list replaces that range's contents; periods crossing a
                    // bound stay.
                    cmd.CommandText = "DELETE FROM [holidayStatutory] WHERE " +
                        "[startDate] >= ? AND [endDate] <= ?";
                    OdbcParameter sDate = new OdbcParameter("startDate", OdbcType.DateTime);
                    if (startDate == DateTime.MinValue) {
                        sDate.Value = DBNull.Value;
                    } else {
                        sDate.Value = startDate;
                    }
                    cmd.Parameters.Add(sDate);
                    OdbcParameter eDate = new OdbcParameter("endDate", OdbcType.DateTime);
                    if (endDate == DateTime.MinValue) {
                        eDate.Value = DBNull.Value;
                    } else {
                        eDate.Value = endDate;
                    }
                    cmd.Parameters.Add(eDate);
                    // The delete and all inserts run on this one command inside one transaction,
                    // so nothing is committed until the last insert has succeeded.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    foreach (HolidayStatutoryData data in list) {
                        // Clearing drops the previous statement's parameters, the two date bounds
                        // on the first pass, so only the seven insert values are bound.
                        cmd.Parameters.Clear();
                        cmd.CommandText = INSERT_HOLIDAY_STATUTORY_SQL;
                        maxID++;
                        // Each list object receives its new id before its insert runs.
                        data.setID(maxID);
                        cmd.Parameters.Add("id", OdbcType.Int).Value = maxID;
                        mapData(ref cmd, data);
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Transaction.Commit();
                    result = true;
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                ex = e;
            } finally {
                cmd.Connection.Close();
            }
            if (ex != null) {
                // The exception is rethrown only after the connection has been closed in finally,
                // so callers see the failure instead of a false result.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// To save a new statutory holiday
        /// </summary>
        /// <param name="data">Statutory holiday data</param>
        /// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
        public bool save(ref HolidayStatutoryData data) {
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try {
                // The new key is set on the caller's object before the insert, so the caller holds
                // the stored id after a successful save.
                long id = getMaxID("[holidayStatutory]") + 1;
                cmd = getCommand();
                if (data != null) {
                    cmd.CommandText = INSERT_HOLIDAY_STATUTORY_SQL;
                    data.setID(id);
                    // The id is added first because it binds the first marker of the insert, ahead
                    // of the six mapped values.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    result = true;
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                ex = e;
            } finally {
                cmd.Connection.Close();
            }
            if (ex != null) {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// To update a statutory holiday
        /// </summary>
        /// <param name="data">Statutory holiday data</param>
        /// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
        public bool update(HolidayStatutoryData data) {
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try {
                cmd = getCommand();
                if (data != null) {
                    cmd.CommandText = UPDATE_HOLIDAY_STATUTORY_SQL;
                    mapData(ref cmd, data);
                    // The id is added last because it binds the trailing WHERE marker after the
                    // six mapped values.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    result = true;
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                ex = e;
            } finally {
                cmd.Connection.Close();
            }
            if (ex != null) {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Delete a record
        /// </summary>
        /// <param name="id">Primary key</param>
        /// <returns><c>true</c> if the record is deleted; <c>false</c> otherwise</returns>
        public bool delete(long id) {
            // Passes this table's single-marker delete statement to the inherited delete helper,
            // which supplies the result.
            return(delete(id, "DELETE FROM [holidayStatutory] WHERE [id] = ?"));
        }
    }
}
