using System;
using System.Diagnostics;
using System.Data.Odbc;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado {

    /// <summary>
    /// Data management class for holiday parameters
    /// </summary>
    public class HolidayParametersManagerAdoOdbc : AdoOdbc, IHolidayParametersManagerAdo {

        /// <summary>
        /// Select holiday parameters SQL
        /// </summary>
        protected string SELECT_HOLIDAY_PARAMETERS_SQL = "SELECT * FROM [holidayParameters] WHERE [id] = ?";

        /// <summary>
        /// Select single holiday parameters SQL
        /// </summary>
        protected string SELECT_SINGLE_HOLIDAY_PARAMETERS_SQL = "SELECT TOP 1 * FROM [holidayParameters]";

        /// <summary>
        /// Update holiday parameters SQL
        /// </summary>
        protected string UPDATE_HOLIDAY_PARAMETERS_SQL = "UPDATE [holidayParameters] SET " +
            "[includeStatutoryHolidays] = ? WHERE [id] = ?";

        /// <summary>
        /// Insert holiday parameters record SQL
        /// </summary>
        protected string INSERT_HOLIDAY_PARAMETERS_SQL = "INSERT INTO [holidayParameters] ([id], " +
            "[includeStatutoryHolidays]) VALUES (?, ?)";

        /// <summary>
        /// General constructor
        /// </summary>
        public HolidayParametersManagerAdoOdbc() {
        }

        /// <summary>
        /// To map a data object
        /// </summary>
        /// <param name="reader">Data reader</param>
        /// <returns>Data object with the view data</returns>
        protected HolidayParametersData mapData(OdbcDataReader reader) {
            // Columns are read by position: id, then includeStatutoryHolidays. If the flag is
            // NULL, GetBoolean throws, and the error is traced while the default is kept.
            HolidayParametersData data = new HolidayParametersData();
            try {
                data.setID(reader.GetInt64(0));
                data.setIncludeStatutoryHolidays(reader.GetBoolean(1));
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
        protected void mapData(ref OdbcCommand cmd, HolidayParametersData data) {
            // This is the only mapped field. The caller adds id before it for INSERT and after it
            // for UPDATE, to match the marker order.
            cmd.Parameters.Add("includeStatutoryHolidays", OdbcType.Bit).Value = data.getIncludeStatutoryHolidays();
        }

        /// <summary>
        /// To get a holiday parameters
        /// </summary>
        /// <param name="id">Unique key or 0 to get the single record</param>
        /// <returns>Holiday parameters data</returns>
        public HolidayParametersData getHolidayParameters(long id) {
            // An id of 0 reads the first row with TOP 1, treating the table as a single settings
            // record. Otherwise the row with that id is read. Returns null when no row is found or
            // the query fails.
            HolidayParametersData data = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                if (id == 0) {
                    cmd.CommandText = SELECT_SINGLE_HOLIDAY_PARAMETERS_SQL;
                } else {
                    cmd.CommandText = SELECT_HOLIDAY_PARAMETERS_SQL;
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                }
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
        /// To save a new holiday parameters
        /// </summary>
        /// <param name="data">Holiday parameters data</param>
        /// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
        public bool save(ref HolidayParametersData data) {
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try {
                // The new id is the current maximum plus 1, and it is written back through ref
                // before the insert. Null data returns false.
                long id = getMaxID("[holidayParameters]") + 1;
                cmd = getCommand();
                if (data != null) {
                    cmd.CommandText = INSERT_HOLIDAY_PARAMETERS_SQL;
                    data.setID(id);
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
        /// To update a holiday parameters
        /// </summary>
        /// <param name="data">Holiday parameters data</param>
        /// <returns><c>true</c> if the record is saved; <c>false</c> otherwise</returns>
        public bool update(HolidayParametersData data) {
            // The flag is bound before id, matching the SET and WHERE marker order. The result is
            // true even if no row has that id.
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try {
                cmd = getCommand();
                if (data != null) {
                    cmd.CommandText = UPDATE_HOLIDAY_PARAMETERS_SQL;
                    mapData(ref cmd, data);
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
            // The base helper binds id to the single marker.
            return(delete(id, "DELETE FROM [holidayParameters] WHERE [id] = ?"));
        }
    }
}
