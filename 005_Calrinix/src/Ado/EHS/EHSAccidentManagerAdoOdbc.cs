using System;
using System.Collections;
using System.Data.Odbc;
using Calrinix.Data.EHS;
using Calrinix.Data.Interfaces.EHS;
using System.Diagnostics;

namespace Calrinix.Ado.EHS
{
    /// <summary>
    /// Decendent of AdoOdbc that provides database access to Accidents.
    /// </summary>
    public class EHSAccidentManagerAdoOdbc : AdoOdbc, IEHSAccidentManagerAdo
    {
        /// <summary>
        /// Sql to retrieve an Accident by its ID.
        /// </summary>
        protected string SELECT_ACCIDENT_SQL = "SELECT * FROM [EHSAccident] WHERE [id] = ?";

        /// <summary>
        /// Sql to retrieve a list of all the Accidents.
        /// </summary>
        protected string SELECT_ACCIDENT_LIST_SQL = "SELECT * FROM [EHSAccident]";

        /// <summary>
        /// String to add to sorts by accident date descending to give a default sorting.
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [accidentDate] DESC, [id]";

        /// <summary>
        /// Sql to update an Accident's details with a given ID. (Does not update witnesses.)
        /// </summary>
        protected string UPDATE_ACCIDENT_SQL = "UPDATE [EHSAccident] SET [accident] = ?, [calrinixID] = ?, [accidentDate] = ?, [location] = ?, [description] = ?, [cause] = ?, [bodyPartAffected] = ?, [medicalTreatment] = ?, [actionTaken] = ?, [dateReported] = ?, [reportedTo] = ?, [preventativeAction] = ? WHERE [id] = ?";

        /// <summary>
        /// Sql toinsert an Accident's details. (Does not insert witnesses.)
        /// </summary>
        protected string INSERT_ACCIDENT_SQL = "INSERT INTO [EHSAccident] ([id], [accident], [calrinixID], [accidentDate], [location], [description], [cause], [bodyPartAffected], [medicalTreatment], [actionTaken], [dateReported], [reportedTo], [preventativeAction]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

        /// <summary>
        /// Constructor.
        /// </summary>
        public EHSAccidentManagerAdoOdbc()
        { 
        }

        #region Mappings

        /// <summary>
        /// Maps a row retrieved from the database to an EHSAccidentData object.
        /// </summary>
        /// <param name="reader">The data reader retrieving the data row.</param>
        /// <returns>An EHSAccidentData data object.</returns>
        protected EHSAccidentData mapData(OdbcDataReader reader)
        {
            // A NULL or missing column throws part-way through, and the object is still returned
            // with only the fields set before the failure. The caller cannot tell a partly mapped
            // row from a complete one.
            EHSAccidentData accident = new EHSAccidentData();

            try
            {
                // id and calrinixID have no NULL check, unlike the other columns. A NULL in either
                // throws, and every later field keeps its default.
                accident.setID(reader.GetInt64(reader.GetOrdinal("id")));
                accident.setAccident((reader.IsDBNull(reader.GetOrdinal("accident"))) ? false : reader.GetBoolean(reader.GetOrdinal("accident")));
                accident.setCalrinixID(reader.GetInt32(reader.GetOrdinal("calrinixID")));
                // DateTime.MinValue stands for "no date". The write mapping turns it back into
                // NULL, so a NULL date survives a read-then-update round trip.
                accident.setAccidentDate((reader.IsDBNull(reader.GetOrdinal("accidentDate"))) ? DateTime.MinValue : reader.GetDateTime(reader.GetOrdinal("accidentDate")));
                accident.setLocation((reader.IsDBNull(reader.GetOrdinal("location"))) ? string.Empty : reader.GetString(reader.GetOrdinal("location")));
                accident.setDescription((reader.IsDBNull(reader.GetOrdinal("description"))) ? string.Empty : reader.GetString(reader.GetOrdinal("description")));
                accident.setCause((reader.IsDBNull(reader.GetOrdinal("cause"))) ? string.Empty : reader.GetString(reader.GetOrdinal("cause")));
                accident.setBodyPartAffected((reader.IsDBNull(reader.GetOrdinal("bodyPartAffected"))) ? string.Empty : reader.GetString(reader.GetOrdinal("bodyPartAffected")));
                accident.setMedicalTreatment((reader.IsDBNull(reader.GetOrdinal("medicalTreatment"))) ? string.Empty : reader.GetString(reader.GetOrdinal("medicalTreatment")));
                accident.setActionTaken((reader.IsDBNull(reader.GetOrdinal("actionTaken"))) ? string.Empty : reader.GetString(reader.GetOrdinal("actionTaken")));
                accident.setDateReported((reader.IsDBNull(reader.GetOrdinal("dateReported"))) ? DateTime.MinValue : reader.GetDateTime(reader.GetOrdinal("dateReported")));
                accident.setReportedTo((reader.IsDBNull(reader.GetOrdinal("reportedTo"))) ? string.Empty : reader.GetString(reader.GetOrdinal("reportedTo")));
                accident.setPreventativeAction((reader.IsDBNull(reader.GetOrdinal("preventativeAction"))) ? string.Empty : reader.GetString(reader.GetOrdinal("preventativeAction")));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            // Returned even when mapping failed.
            return accident;
        }

        /// <summary>
        /// Maps an EHSAccidentData object to a Command's paramaters.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="data">The EHSAccidentData data object.</param>
        protected void mapData(ref OdbcCommand cmd, EHSAccidentData data)
        {
            // Map the accident details
            cmd.Parameters.Add("accident", OdbcType.Bit).Value = data.getAccident();
            // ODBC binds '?' placeholders by position, not by parameter name. These Adds must
            // follow the column order of INSERT_ACCIDENT_SQL and UPDATE_ACCIDENT_SQL. The id
            // parameter is added by the caller: before this method for insert, where [id] comes
            // first, and after it for update, where [id] comes last.
            cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
            OdbcParameter accidentDateParam = new OdbcParameter("accidentDate", OdbcType.DateTime);
            // MinValue is written as NULL rather than as a real date, matching how the reader maps
            // NULL dates.
            if (data.getAccidentDate() == DateTime.MinValue)
            {
                accidentDateParam.Value = System.DBNull.Value;
            }
            else
            {
                accidentDateParam.Value = data.getAccidentDate();
            }
            cmd.Parameters.Add(accidentDateParam);
            cmd.Parameters.Add("location", OdbcType.VarChar).Value = data.getLocation();
            // The longer free-text fields are given TEXT_LENGTH as their size. The other text
            // fields take their size from the value.
            cmd.Parameters.Add("description", OdbcType.VarChar, TEXT_LENGTH).Value = data.getDescription();
            cmd.Parameters.Add("cause", OdbcType.VarChar, TEXT_LENGTH).Value = data.getCause();
            cmd.Parameters.Add("bodyPartAffected", OdbcType.VarChar).Value = data.getBodyPartAffected();
            cmd.Parameters.Add("medicalTreatment", OdbcType.VarChar, TEXT_LENGTH).Value = data.getMedicalTreatment();
            cmd.Parameters.Add("actionTaken", OdbcType.VarChar, TEXT_LENGTH).Value = data.getActionTaken();
            OdbcParameter dateReportedParam = new OdbcParameter("dateReported", OdbcType.DateTime);
            if (data.getDateReported() == DateTime.MinValue)
            {
                dateReportedParam.Value = System.DBNull.Value;
            }
            else
            {
                dateReportedParam.Value = data.getDateReported();
            }
            cmd.Parameters.Add(dateReportedParam);
            cmd.Parameters.Add("reportedTo", OdbcType.VarChar).Value = data.getReportedTo();
            cmd.Parameters.Add("preventativeAction", OdbcType.VarChar, TEXT_LENGTH).Value = data.getPreventativeAction();
        }
        #endregion

        #region Get
        /// <summary>
        /// Retrieves an accident from the database.
        /// </summary>
        /// <param name="id">ID of the accident to retrieve.</param>
        /// <returns>EHSAccidentData data object of the accident.</returns>
        public EHSAccidentData getAccident(long id)
        {
            // Stays null when no row matches or when any error occurs. Errors are only traced, so
            // a missing record and a failed query look the same to the caller.
            EHSAccidentData accident = null;

            // Database connection, command and reader
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_ACCIDENT_SQL;
                command.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection makes closing the reader also close the connection opened by
                // getCommand.
                reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                // Only the first row is mapped.
                if (reader.Read())
                {
                    accident = mapData(reader);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                // Cleanup database items
                if (reader != null) reader.Close();
            }

            return accident;
        }

        /// <summary>
        /// Retrieves all accidents from the database.
        /// </summary>
        /// <returns>An ArrayList of EHSAccidentData data object.</returns>
        public ArrayList getAccidentList()
        {
            // An error leaves this empty list as the result.
            ArrayList accidentList = new ArrayList();

            try
            {
                OdbcCommand command = getCommand();
                // DEFAULT_ORDER_SQL starts with a space so it can be appended directly. Newest
                // accidents come first, and [id] orders accidents that share a date.
                command.CommandText = SELECT_ACCIDENT_LIST_SQL + DEFAULT_ORDER_SQL;

                accidentList = getList(command);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return accidentList;
        }

        /// <summary>
        /// Retrieves all accidents from the specified period from the database.
        /// </summary>
        /// <param name="dateFrom">The period from date.</param>
        /// <param name="dateTo">The period to date.</param>
        /// <returns>An ArrayList of EHSAccidentData data object.</returns>
        public ArrayList getAccidentList(DateTime dateFrom, DateTime dateTo)
        {
            ArrayList accidentList = new ArrayList();

            try
            {
                OdbcCommand command = getCommand();
                // Both bounds are inclusive. If accidentDate holds times, a dateTo at midnight
                // leaves out accidents later on that day. Rows with a NULL accidentDate never
                // match.
                command.CommandText = SELECT_ACCIDENT_LIST_SQL + " WHERE [accidentDate] >= ? AND [accidentDate] <= ? " + DEFAULT_ORDER_SQL;
                // Added in the same order as the two placeholders: from, then to.
                command.Parameters.Add("dateFrom", OdbcType.DateTime).Value = dateFrom;
                command.Parameters.Add("dateTo", OdbcType.DateTime).Value = dateTo;

                accidentList = getList(command);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return accidentList;
        }

        /// <summary>
        /// Gets a list of EHSAccidentData data objects.
        /// </summary>
        /// <param name="cmd">The command with which the list is generated.</param>
        /// <returns>A list of EHSAccidentData data objects.</returns>
        private ArrayList getList(OdbcCommand cmd)
        {
            ArrayList accidentList = new ArrayList();

            OdbcDataReader reader = null;
            try
            {
                // Closing the reader in the finally block also closes the connection, because of
                // CloseConnection.
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read()) // Loop through the records mapping them to accident objects and add them to the list
                {
                    accidentList.Add(mapData(reader));
                }

            }
            catch (Exception ex)
            {
                // An error part-way through the rows is only traced, so the rows mapped so far are
                // returned as a shorter list.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) reader.Close(); // Cleanup

            }

            return accidentList;
        }
        #endregion

        #region Save

        /// <summary>
        /// Saves a new EHSAccidentData data object to the database.
        /// </summary>
        /// <param name="data">EHSAccidentData data object to save, the created data object when returned.</param>
        /// <returns>Whether the save was succesful.</returns>
        public bool save(ref EHSAccidentData data)
        {
            bool saved = false;

            OdbcCommand cmd = null;
            Exception ex = null;

            try
            {
                // The new id is one more than the current highest id; for example, a highest id of
                // 41 gives 42.
                long id = getMaxID("[EHSAccident]") + 1;

                cmd = getCommand();

                // A null data object writes nothing and returns false.
                if (data != null)
                {
                    cmd.CommandText = INSERT_ACCIDENT_SQL;
                    // The id is set on the caller's object before the insert runs. If the insert
                    // throws, the object keeps an id that was never stored.
                    data.setID(id);
                    // Must be the first parameter, because [id] is the first column in
                    // INSERT_ACCIDENT_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    saved = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                // The connection is closed whether the insert succeeded or not.
                cmd.Connection.Close();
            }

            // Unlike the read methods, save, update and delete pass failures to the caller after
            // tracing them and closing the connection.
            if (ex != null) throw ex;

            // Only false when data was null; every other failure throws.
            return saved;
        }

        /// <summary>
        /// Updates an EHSAccidentData data object in the database.
        /// </summary>
        /// <param name="data">EHSAccidentData data object to update.</param>
        /// <returns>Whether the update was succesful.</returns>
        public bool update(EHSAccidentData data)
        {
            bool saved = false;

            OdbcCommand cmd = null;
            Exception ex = null;

            try
            {
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = UPDATE_ACCIDENT_SQL;
                    mapData(ref cmd, data);
                    // Added after mapData, because [id] is the last placeholder in
                    // UPDATE_ACCIDENT_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    // True even when no row had this id, because the affected-row count is not
                    // checked.
                    saved = true;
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

            if (ex != null) throw ex;

            return saved;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the EHSAccidentData data object in the database with the specified ID.
        /// </summary>
        /// <param name="id">The ID of the Accident to be deleted.</param>
        /// <returns>Whether the delete was succesful.</returns>
        public bool delete(long id)
        {
            bool deleted = false;

            OdbcCommand cmd = null;
            Exception ex = null;

            try
            {
                cmd = getCommand();
                // One id parameter serves both DELETE statements, since each has exactly one
                // placeholder.
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // Both deletes run in one transaction. Nothing is committed unless both statements
                // complete.
                cmd.Transaction = cmd.Connection.BeginTransaction();

                // Delete the accident itself.
                cmd.CommandText = "DELETE FROM [EHSAccident] WHERE [id] = ?";
                cmd.ExecuteNonQuery();

                // Delete all the witnesses.
                cmd.CommandText = "DELETE FROM [EHSAccidentWitness] WHERE [accidentID] = ?";
                cmd.ExecuteNonQuery();

                cmd.Transaction.Commit();
                // True even when no accident with this id existed.
                deleted = true;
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

            if (ex != null) throw ex;

            return deleted;
        }
        #endregion
    }
}
