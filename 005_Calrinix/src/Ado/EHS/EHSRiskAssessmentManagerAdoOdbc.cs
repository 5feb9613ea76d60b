using System;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Data.Odbc;

using Calrinix.Data.Interfaces.EHS;
using Calrinix.Data.EHS;


namespace Calrinix.Ado.EHS
{
    /// <summary>
    ///  Class <code>EHSRiskAssessmentManagerAdoOdbc</code> handles all data base interaction
    ///   for <code>EHSRiskAssessment</code>
    /// </summary>
    public class EHSRiskAssessmentManagerAdoOdbc : AdoOdbc, IEHSRiskAssessmentManagerAdo
    {
        /// <summary>
        /// The SQL uses positional ? placeholders, and ODBC binds parameters in the order they are
        /// added, not by name. So every method must add its parameters in placeholder order. SELECT
        /// * also means mapData(reader) reads columns by position, so the table's column order must
        /// match indexes 0 to 15.
        /// </summary>
        protected string SELECT_EHSRISKASSESSMENT_SQL = "SELECT * FROM [EHSRiskAssessment] WHERE [id] = ?";

        protected string SELECT_EHSRISKASSESSMENT_LIST_SQL = "SELECT * FROM [EHSRiskAssessment]";

        /// <summary>
        /// The fifteen SET placeholders take the values in the order mapData(ref cmd, data) adds
        /// them. The id for WHERE is the sixteenth, so update binds it after mapData.
        /// </summary>
        protected string UPDATE_EHSRISKASSESSMENT_SQL = "UPDATE [EHSRiskAssessment] SET"
                                                            + " [subject] = ?,"
                                                            + " [locationID] = ?,"
                                                            + " [categoryID] = ?,"
                                                            + " [dateAssessed] = ?,"
                                                            + " [employees] = ?,"
                                                            + " [youngPersons] = ?,"
                                                            + " [contractorsVistors] = ?,"
                                                            + " [pregnantWorkers] = ?,"
                                                            + " [generalPublic] = ?,"
                                                            + " [others] = ?,"
                                                            + " [likelihood] = ?,"
                                                            + " [severity] = ?,"
                                                            + " [progress] = ?,"
                                                            + " [reassessmentDate] = ?,"
                                                            + " [scheduleForID] = ?"
                                                            + " WHERE [id] = ?";

        /// <summary>
        /// id is the first placeholder, so save binds it before calling mapData. The other fifteen
        /// follow in mapData's order.
        /// </summary>
        protected string INSERT_EHSRISKASSESSMENT_SQL = "INSERT INTO [EHSRiskAssessment] ("
                                                            + "[id], "
                                                            + "[subject], "
                                                            + "[locationID], "
                                                            + "[categoryID], "
                                                            + "[dateAssessed], "
                                                            + "[employees], "
                                                            + "[youngPersons], "
                                                            + "[contractorsVistors], "
                                                            + "[pregnantWorkers], "
                                                            + "[generalPublic], "
                                                            + "[others], "
                                                            + "[likelihood], "
                                                            + "[severity], "
                                                            + "[progress], "
                                                            + "[reassessmentDate], "
                                                            + "[scheduleForID]"
                                                            + ") VALUES ("
                                                            + "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?"
                                                            + ")";

        /// <summary>
        ///  Simple constructor.
        /// </summary>
        public EHSRiskAssessmentManagerAdoOdbc()
        {
        }

        /// <summary>
        ///  Creates a new EHSRiskAssessmentData object and marshalls the data in 
        ///   the reader to the instance variables of this EHSRiskAssessmentData object.
        /// </summary>
        /// <param name="reader">
        ///  The database reader to marshall data from.
        /// </param>
        protected EHSRiskAssessmentData mapData(OdbcDataReader reader)
        {
            // Columns are read by position: 0 is id, 1 subject, through 15 scheduleForID. A NULL
            // becomes 0, an empty string, false or DateTime.MinValue, so no field is left null.
            EHSRiskAssessmentData data = new EHSRiskAssessmentData();
            // A failing read or conversion is only traced, and the partly filled object is still
            // returned. Fields from the failing column on keep the values the new object started
            // with.
            try
            {
                data.setID(reader.IsDBNull(0) ? 0L : Convert.ToInt64(reader[0]));

                data.setSubject(reader.IsDBNull(1) ? String.Empty : reader.GetString(1));

                data.setLocationID(reader.IsDBNull(2) ? 0L : Convert.ToInt64(reader[2]));

                data.setCategoryID(reader.IsDBNull(3) ? 0L : Convert.ToInt64(reader[3]));

                // DateTime.MinValue stands for a NULL date here. The write side of mapData turns
                // it back into NULL.
                data.setDateAssessed(reader.IsDBNull(4) ? DateTime.MinValue : reader.GetDateTime(4));

                data.setEmployees(!reader.IsDBNull(5) && reader.GetBoolean(5));

                data.setYoungPersons(!reader.IsDBNull(6) && reader.GetBoolean(6));

                data.setContractorsVisitors(!reader.IsDBNull(7) && reader.GetBoolean(7));

                data.setPregnantWorkers(!reader.IsDBNull(8) && reader.GetBoolean(8));

                data.setGeneralPublic(!reader.IsDBNull(9) && reader.GetBoolean(9));

                data.setOthers(reader.IsDBNull(10) ? String.Empty : reader.GetString(10));

                data.setLikelihood(reader.IsDBNull(11) ? 0 : Convert.ToInt32(reader[11]));

                data.setSeverity(reader.IsDBNull(12) ? 0 : Convert.ToInt32(reader[12]));

                data.setProgress(reader.IsDBNull(13) ? 0 : Convert.ToInt32(reader[13]));

                data.setReassessmentDate(reader.IsDBNull(14) ? DateTime.MinValue : reader.GetDateTime(14));

                data.setScheduleForID(reader.IsDBNull(15) ? 0L : Convert.ToInt64(reader[15]));

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            return data;
        }

        /// <summary>
        ///  Marshals an instance of an EHSRiskAssessmentData object.
        /// </summary>
        /// <param name="cmd">
        ///  The <code>OdbcCommand</code> to add these fields to.
        /// </param>
        /// <param name="data">
        ///  The <code>EHSRiskAssessmentData</code> object to marshal.
        /// </param>
        protected void mapData(ref OdbcCommand cmd, EHSRiskAssessmentData data)
        {
            // The order of these Add calls must match the column order of both INSERT (after id)
            // and UPDATE (before id). Reordering them shifts values into the wrong columns without
            // any error.
            cmd.Parameters.Add("subject", OdbcType.VarChar).Value = data.getSubject();

            cmd.Parameters.Add("locationID", OdbcType.Int).Value = data.getLocationID();

            cmd.Parameters.Add("categoryID", OdbcType.Int).Value = data.getCategoryID();

            OdbcParameter paramDateAssessed = new OdbcParameter("dateAssessed", OdbcType.DateTime);
            // MinValue is written as NULL, mirroring the read side, so a record read with no date
            // saves back with no date.
            if (data.getDateAssessed() == DateTime.MinValue)
            {
                paramDateAssessed.Value = DBNull.Value;
            }
            else
            {
                paramDateAssessed.Value = data.getDateAssessed();
            }
            cmd.Parameters.Add(paramDateAssessed);

            cmd.Parameters.Add("employees", OdbcType.Bit).Value = data.getEmployees();

            cmd.Parameters.Add("youngPersons", OdbcType.Bit).Value = data.getYoungPersons();

            cmd.Parameters.Add("contractorsVisitors", OdbcType.Bit).Value = data.getContractorsVisitors();

            cmd.Parameters.Add("pregnantWorkers", OdbcType.Bit).Value = data.getPregnantWorkers();

            cmd.Parameters.Add("generalPublic", OdbcType.Bit).Value = data.getGeneralPublic();

            cmd.Parameters.Add("others", OdbcType.VarChar).Value = data.getOthers();

            cmd.Parameters.Add("likelihood", OdbcType.Int).Value = data.getLikelihood();

            cmd.Parameters.Add("severity", OdbcType.Int).Value = data.getSeverity();

            cmd.Parameters.Add("progress", OdbcType.Int).Value = data.getProgress();

            OdbcParameter paramReassessmentDate = new OdbcParameter("reassessmentDate", OdbcType.DateTime);
            if (data.getReassessmentDate() == DateTime.MinValue)
            {
                paramReassessmentDate.Value = DBNull.Value;
            }
            else
            {
                paramReassessmentDate.Value = data.getReassessmentDate();
            }
            cmd.Parameters.Add(paramReassessmentDate);

            cmd.Parameters.Add("scheduleForID", OdbcType.Int).Value = data.getScheduleForID();

        }

        /// <summary>
        ///  Retrieves a <code>EHSRiskAssessmentData</code> reference with the data found in
        ///   the database. If no data found, null is returned. 
        /// </summary>
        /// <param name="id">
        ///  The unique identifier for the <code>EHSRiskAssessment</code>
        /// </param>
        /// <returns>
        ///  Returns a <code>EHSRiskAssessmentData</code> reference with the data found in
        ///   the database.
        /// </returns>
        public EHSRiskAssessmentData getEHSRiskAssessment(long id)
        {
            // Returns null both when no row matches and when the query fails; failures are only
            // traced.
            EHSRiskAssessmentData data = null;
            OdbcDataReader reader = null;

            try
            {
                // get the connection and build the query
                OdbcCommand cmd = this.getCommand();

                cmd.CommandText = SELECT_EHSRISKASSESSMENT_SQL;

                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                // execute the query, getting the reader for results
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // make sure we got results, marshall the data
                if (reader.Read())
                {
                    data = this.mapData(reader);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                // CommandBehavior.CloseConnection ties the connection to the reader, so closing
                // the reader here also closes the connection.
                if (reader != null)
                {
                    // done with reader, close
                    reader.Close();
                }
            }

            return data;
        }

        /// <summary>
        ///  Gets a list of all the <code>EHSRiskAssessment</code> items from the data base ordered
        ///   by subject, location and id.
        /// </summary>
        /// <returns>
        ///  An <code>ArrayList</code> containing a reference to <code>EHSRiskAssessmentData</code>
        ///   object for each record retrieved from the data base.
        /// </returns>
        public ArrayList getEHSRiskAssessmentList()
        {
            // On a query error the list holds only the rows read before it, possibly none, and the
            // caller gets no exception.
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;
            try
            {
                // get the Odbc connection and build the query
                OdbcCommand cmd = this.getCommand();

                // Sorted to ensure consistent ordering.
                cmd.CommandText = SELECT_EHSRISKASSESSMENT_LIST_SQL
                                    + " ORDER BY [subject], [locationID], [id]";

                // execute the query, getting the reader for results
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // marshall the attribute data from the result set.
                while (reader.Read())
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
                // done with reader, close
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return list;
        }

        /// <summary>
        ///  Verifies whether or not an EHS Risk Assessment is unique.
        /// </summary>
        /// <param name="id">
        ///  The unique identifier of the risk assessment to check for unqiueness.
        /// </param>
        /// <param name="subject">
        ///  The name of the EHS risk assessment to check for uniqueness
        /// </param>
        /// <param name="locationID">
        ///  The location id, in addition to subject, needs to be unique for all EHS Risk assessments
        /// </param>
        /// <returns>
        ///  True - if this EHS Risk Assessment is unique. 
        ///  False - if there is another EHS Risk Assessment with the same subject and location.
        /// </returns>
        public bool isUnique(long id, string subject, long locationID)
        {
            // Starts false, so a failed query or an unread result reports the assessment as not
            // unique.
            bool isUnique = false;

            OdbcDataReader rdr = null;
            try
            {
                OdbcCommand cmd = this.getCommand();

                // Excluding the record's own id lets an existing record be rechecked without
                // matching itself. An id that matches no row checks against every row.
                cmd.CommandText = "SELECT COUNT(*) FROM [EHSRiskAssessment] WHERE [subject] = ? AND [locationID] = ? AND [id] <> ?";

                cmd.Parameters.Add("subject", OdbcType.VarChar).Value = subject;

                cmd.Parameters.Add("locationID", OdbcType.Int).Value = locationID;

                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                if (rdr.Read() && rdr.GetInt32(0) == 0)
                {
                    isUnique = true;
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                if (rdr != null)
                {
                    // done with reader, close
                    rdr.Close();
                }
            }

            return isUnique;
        }

        /// <summary>
        ///  Creates the <code>EHSRiskAssessmentData</code> in the data base.
        /// </summary>
        /// <param name="data">
        ///  The reference to the <code>EHSRiskAssessmentData</code> information to save.
        /// </param>
        /// <return>
        ///  Returns true if the <code>EHSRiskAssessmentData</code> was created.
        /// </return>
        public bool save(ref EHSRiskAssessmentData data)
        {
            bool saved = false;

            OdbcCommand cmd = null;
            Exception e = null;

            // The new id is the current maximum plus one, e.g. a maximum of 41 gives 42. It is
            // read before the insert and outside its transaction.
            try
            {
                // get the Odbc connection and build the query
                long id = this.getMaxID("[EHSRiskAssessment]") + 1;

                cmd = this.getCommand();
                // Null data inserts nothing and returns false; the connection is still closed in
                // finally.
                if (data != null)
                {
                    cmd.CommandText = INSERT_EHSRISKASSESSMENT_SQL;

                    // add the current count as the id
                    data.setID(id);

                    // data receives the new id before the insert runs, so it keeps that id even if
                    // the insert throws.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                    // marshall the attributes to be saved.
                    this.mapData(ref cmd, data);

                    // The transaction starts after all parameters are bound and is committed only
                    // once ExecuteNonQuery returns without an exception.
                    cmd.Transaction = cmd.Connection.BeginTransaction();

                    cmd.ExecuteNonQuery();

                    // commit the sql transactions
                    cmd.Transaction.Commit();

                    saved = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is kept and rethrown after finally has closed the connection, so
                // callers see a failure as an exception rather than as false.
                Trace.WriteLine(ex.Message);
                e = ex;
            }
            finally
            {
                //done with the connection, close it
                cmd.Connection.Close();
            }

            // send sql exception back up to caller
            if (e != null)
            {
                throw e;
            }

            return saved;
        }

        /// <summary>
        ///  Updates a risk assessment in the data base.
        /// </summary>
        /// <param name="data">
        ///  The reference to the <code> EHSRiskAssessmentData</code> to be updated.
        /// </param>
        /// <returns>
        ///  <code>true</code> if the <code>EHSRiskAssessmentData</code> is updated.
        /// </returns>
        public bool update(EHSRiskAssessmentData data)
        {
            // Returns false only for null data; a failed update throws instead.
            bool updated = false;

            OdbcCommand cmd = null;
            Exception e = null;
            try
            {
                // get the Odbc connection and build the query
                cmd = this.getCommand();
                if (data != null)
                {
                    // mapData binds the fifteen SET values first, so the id added next lands on
                    // the last placeholder, the one in WHERE.
                    cmd.CommandText = UPDATE_EHSRISKASSESSMENT_SQL;

                    // marshall the attributes to be saved.
                    this.mapData(ref cmd, data);

                    // where clause
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();

                    cmd.ExecuteNonQuery();

                    // commit the sql transactions
                    cmd.Transaction.Commit();

                    updated = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                e = ex;
            }
            finally
            {
                //done with the connection, close it
                cmd.Connection.Close();
            }

            // send sql exception back up to caller
            if (e != null)
            {
                throw e;
            }

            return updated;
        }

        /// <summary>
        ///  Deletes the <code>EHSRiskAssessment</code> and all its hazard risks
        ///   from the data base.
        /// </summary>
        /// <param name="id">
        ///  The unique identifier of the <code>EHSRiskAssessment</code>
        ///   to delete from the data base.
        /// </param>
        /// <returns>
        ///  <code>true</code> if the <code>EHSRiskAssessment</code> is
        ///   deleted.
        /// </returns>
        public bool delete(long id)
        {
            bool deleted = false;

            OdbcCommand cmd = null;
            Exception e = null;
            try
            {
                // get the Odbc connection and build the query
                cmd = this.getCommand();
                // This one id parameter serves both DELETE statements, since each has a single
                // placeholder.
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                // All three statements share one transaction, so the assessment, its hazard risks
                // and the task links change together or not at all.
                cmd.Transaction = cmd.Connection.BeginTransaction();
                //  delete the EHS Risk assessment
                cmd.CommandText = "DELETE FROM [EHSRiskAssessment] WHERE [id] = ?";
                cmd.ExecuteNonQuery();

                //  delete all children (hazard risks) for this EHS Risk assessment

                cmd.CommandText = "DELETE FROM [EHSHazardRisk] WHERE [riskAssessmentID] = ?";

                cmd.ExecuteNonQuery();
                // The UPDATE below has no placeholders, so the id parameter is removed before it
                // runs.
                cmd.Parameters.Clear();
                //  reset relationship with task table for hazards that have been deleted
                cmd.CommandText = "UPDATE [EHSTask] SET [sraHazardID] = 0 WHERE [sraHazardID] NOT IN (SELECT [id] FROM [EHSHazardRisk])";

                // This must run after the hazard risks are deleted so the NOT IN subquery no
                // longer sees them. It resets every task whose sraHazardID has no EHSHazardRisk
                // row, not only tasks linked to this assessment.
                cmd.ExecuteNonQuery();

                // commit the sql transactions
                cmd.Transaction.Commit();

                deleted = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                e = ex;
            }
            finally
            {
                //done with the connection, close it
                cmd.Connection.Close();
            }

            // send sql exception back up to caller
            if (e != null)
            {
                throw e;
            }

            return deleted;
        }
    }
}
