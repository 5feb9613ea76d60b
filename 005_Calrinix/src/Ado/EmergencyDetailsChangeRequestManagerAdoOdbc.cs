/*
 * Reads and writes emergency contact change requests in the
 * [employeeEmergencyContactChangeRequest] table over ODBC, each request holding two emergency
 * contacts and one medical contact flattened into a single row. Inserts go through save, which
 * takes the next id from getMaxID, binds it first and then lets the command-mapping mapData append
 * the remaining parameters in column order. Reads go through getList or the single-row getter,
 * which open a reader with CloseConnection and pass each row to the reader-mapping mapData, which
 * rebuilds the three contact objects. Read errors are traced and swallowed, giving an empty or
 * partial list or null, while save traces, closes the connection and rethrows. Deletion passes its
 * SQL to an inherited delete overload.
 */
using System;
using System.Data.Odbc;
using System.Collections.Generic;
using Calrinix.Ado;
using Calrinix.Data.Interfaces;
using Calrinix.Data;
using Calrinix.Data.Enums;
using System.Diagnostics;


namespace Calrinix.Ado
{
    /// <summary>
    /// Decendent of AdoOdbc that provides database access to EmergencyDetailsChangeRequests.
    /// </summary>
    public class EmergencyDetailsChangeRequestManagerAdoOdbc : AdoOdbc, IEmergencyDetailsChangeRequestManagerAdo, IChangeRequestManagerAdo
    {
        /// <summary>
        /// Uses SELECT *, so the reader-mapping mapData depends on id being the table's first
        /// column, because it reads the id by position 0 rather than by name.
        /// </summary>
        private readonly string SELECT_EMERGENCY_DETAILS_CHANGE_REQUEST_LIST_SQL = "SELECT * FROM [employeeEmergencyContactChangeRequest]";
        /// <summary>
        /// The single placeholder is filled by the id parameter that
        /// getEmergencyDetailsChangeRequest adds before executing.
        /// </summary>
        private readonly string SELECT_EMERGENCY_DETAILS_CHANGE_REQUEST_SQL = "SELECT * FROM [employeeEmergencyContactChangeRequest] WHERE id=?";

        // INSERT statement for new Emergency Details Change Requests
        private readonly string INSERT_EMERGENCY_DETAILS_CHANGE_REQUEST_SQL = "INSERT INTO [employeeEmergencyContactChangeRequest] " +
            "(id, requesttype, elasid, name_1, relationid_1, address1_1, address2_1, address3_1, address4_1, postcode_1, telephone_1, " +
            "mobilePhone_1, workPhone_1, name_2, relationid_2, address1_2, address2_2, address3_2, address4_2, postcode_2, telephone_2, " +
            "mobilePhone_2, workPhone_2, name_dr, address1_dr, address2_dr, address3_dr, address4_dr, postcode_dr, telephone_dr) " +
            "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

        /// <summary>
        /// Keeps its square brackets because it is passed as-is into getMaxID as a table name.
        /// </summary>
        private const string TABLE_NAME = "[employeeEmergencyContactChangeRequest]";

        #region Save
        /// <summary>
        /// Saves a new EmergencyDetailsChangeRequestData data object to the database.
        /// </summary>
        /// <param name="request">EmergencyDetailsChangeRequestData data object to save, the created data object when returned.</param>
        /// <returns>Whether the save was succesful.</returns>
        public bool save(ref EmergencyDetailsChangeRequestData request)
        {
            // Stays false when request is null, since the insert is skipped without any exception
            // being raised.
            bool saved = false;

            OdbcCommand cmd = null;
            // Holds a caught exception so the connection can be closed in finally before the error
            // is rethrown to the caller.
            Exception ex = null;

            try
            {
                // The new id is one past the current maximum, for example a maximum of 41 gives
                // 42. It is computed before the null check, so it runs even when nothing is
                // inserted.
                long id = getMaxID(TABLE_NAME) + 1;

                cmd = getCommand();

                if (request != null)
                {
                    cmd.CommandText = INSERT_EMERGENCY_DETAILS_CHANGE_REQUEST_SQL;
                    // The id is written onto the caller's object before the insert executes, so
                    // the object carries it even if the insert then fails and the exception is
                    // rethrown.
                    request.setID(id);
                    // ODBC placeholders bind by position, not by name, so id must be added first,
                    // before mapData appends the other 29 parameters in the column order of
                    // INSERT_EMERGENCY_DETAILS_CHANGE_REQUEST_SQL, making 30 in all.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, request);

                    // The transaction is begun on the command's own connection and assigned to the
                    // command, because an ODBC command must carry the connection's pending
                    // transaction to execute.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    // Commit is reached only after ExecuteNonQuery returns; any error jumps to the
                    // catch without committing.
                    cmd.Transaction.Commit();

                    // Set only after a successful commit, so true means the row is stored.
                    saved = true;
                }
            }
            catch (Exception e)
            {
                // The message is traced, but unlike the read methods the exception is not
                // swallowed.
                Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                // Runs on success and failure alike; the null check covers getMaxID or getCommand
                // throwing before cmd was assigned.
                if (cmd != null) cmd.Connection.Close();
            }

            // Rethrown only after cleanup, so callers see the failure itself rather than a false
            // result.
            if (ex != null) throw ex;

            return saved;
        }
        #endregion

        #region Mappings
        /// <summary>
        /// Maps an EmergencyDetailsChangeRequestData data object to an Odbc command.
        /// </summary>
        /// <param name="cmd">The command to map the data onto.</param>
        /// <param name="request">The EmergencyDetailsChangeRequestData data object to map.</param>
        private void mapData(ref OdbcCommand cmd, EmergencyDetailsChangeRequestData request)
        {
            // Map Emergency Details Change Request
            cmd.Parameters.Add("requestType", OdbcType.Int).Value = (long)request.Type;

            // Emergency Contact 1
            cmd.Parameters.Add("elasid", OdbcType.Int).Value = request.EmployeeEmergencyContact1.getCalrinixID();
            // All three contact objects must be non-null, or this method throws and save rethrows
            // the error. Only contact 1's calrinixID is written, as the single elasid column;
            // contact 2's and the medical contact's ids are never stored.
            cmd.Parameters.Add("name_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getName();
            // Fifth positional parameter, which lands in the relationid_1 column; the label passed
            // to Add does not affect which placeholder it fills.
            cmd.Parameters.Add("relaionid_1", OdbcType.Int).Value = request.EmployeeEmergencyContact1.getRelationID();
            // Contact 1's address lines, postcode and three phone numbers fill positions 6 to 13,
            // matching address1_1 to workPhone_1 in the insert column list.
            cmd.Parameters.Add("address1_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getAddress1();
            cmd.Parameters.Add("address2_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getAddress2();
            cmd.Parameters.Add("address3_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getAddress3();
            cmd.Parameters.Add("address4_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getAddress4();
            cmd.Parameters.Add("postcode_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getPostcode();
            cmd.Parameters.Add("telephone_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getTelephone();
            cmd.Parameters.Add("mobilePhone_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getMobilePhone();
            cmd.Parameters.Add("workPhone_1", OdbcType.VarChar).Value = request.EmployeeEmergencyContact1.getWorkPhone();

            // Emergency Contact 2
            cmd.Parameters.Add("name_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getName();
            // Position 15, the relationid_2 column; as for contact 1, binding follows the order of
            // Add calls, not the label.
            cmd.Parameters.Add("relaionid_2", OdbcType.Int).Value = request.EmployeeEmergencyContact2.getRelationID();
            // Contact 2 repeats contact 1's ten-column pattern, occupying positions 14 to 23 in
            // the same field order.
            cmd.Parameters.Add("address1_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getAddress1();
            cmd.Parameters.Add("address2_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getAddress2();
            cmd.Parameters.Add("address3_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getAddress3();
            cmd.Parameters.Add("address4_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getAddress4();
            cmd.Parameters.Add("postcode_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getPostcode();
            cmd.Parameters.Add("telephone_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getTelephone();
            cmd.Parameters.Add("mobilePhone_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getMobilePhone();
            cmd.Parameters.Add("workPhone_2", OdbcType.VarChar).Value = request.EmployeeEmergencyContact2.getWorkPhone();

            // Medical Contact
            cmd.Parameters.Add("name_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getName();
            // The medical contact has no relation id, so its block is only seven columns,
            // positions 24 to 30.
            cmd.Parameters.Add("address1_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getAddress1();
            cmd.Parameters.Add("address2_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getAddress2();
            cmd.Parameters.Add("address3_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getAddress3();
            cmd.Parameters.Add("address4_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getAddress4();
            cmd.Parameters.Add("postcode_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getPostcode();
            // Final parameter, matching the last of the 30 placeholders; adding or removing a
            // column means changing this sequence and the insert column list together.
            cmd.Parameters.Add("telephone_dr", OdbcType.VarChar).Value = request.EmployeeMedicalContact.getTelephone();
        }
        #endregion

        #region Get
        /// <summary>
        /// Gets a list of EmergencyDetailsChangeRequestData data objects.
        /// </summary>
        /// <returns>A list of EmergencyDetailsChangeRequestData data objects.</returns>
        public List<EmergencyDetailsChangeRequestData> getEmergencyDetailsChangeRequestList()
        {
            // Starts empty so a failure in getCommand still returns an empty list rather than
            // null.
            List<EmergencyDetailsChangeRequestData> requestList = new List<EmergencyDetailsChangeRequestData>();

            try
            {
                OdbcCommand command = getCommand();
                // No ORDER BY is appended, so rows come back in whatever order the database
                // returns them.
                command.CommandText = SELECT_EMERGENCY_DETAILS_CHANGE_REQUEST_LIST_SQL;

                // Replaced by getList's result, which is itself empty or partial when reading
                // fails.
                requestList = getList(command);
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed; callers cannot tell an empty table from a
                // failed query.
                Trace.WriteLine(ex.Message);
            }

            return requestList;
        }

        /// <summary>
        /// Gets a list of EmergencyDetailsChangeRequestData data objects.
        /// </summary>
        /// <param name="cmd">The command with which the list is generated.</param>
        /// <returns>A list of EmergencyDetailsChangeRequestData data objects.</returns>
        private List<EmergencyDetailsChangeRequestData> getList(OdbcCommand cmd)
        {
            List<EmergencyDetailsChangeRequestData> requestList = new List<EmergencyDetailsChangeRequestData>();

            OdbcDataReader reader = null;
            try
            {
                // CloseConnection ties the connection to the reader, so closing the reader in
                // finally also closes the command's connection.
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read()) // Loop through the records mapping them to change request objects and add them to the list
                {
                    // Each row is mapped as it is read; rows mapped before an error stay in the
                    // list, so a failure partway through returns a partial list.
                    requestList.Add(mapData(reader));
                }

            }
            catch (Exception ex)
            {
                // Any failure lands here, including an exception from mapData's column lookups,
                // which sit outside its own try.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                // Closing the reader also closes the connection because of the CloseConnection
                // behaviour used above.
                if (reader != null) reader.Close(); // Cleanup

            }

            return requestList;
        }


        /// <summary>
        /// Maps a row retrieved from the database to an EmergencyDetailsChangeRequestData data object.
        /// </summary>
        /// <param name="reader">The data reader retrieving the data row.</param>
        /// <returns>An EmergencyDetailsChangeRequestData data object.</returns>
        protected EmergencyDetailsChangeRequestData mapData(OdbcDataReader reader)
        {
            // All three contact objects are created before any column is read, so the returned
            // request never has null contacts, even when mapping stops early.
            EmergencyDetailsChangeRequestData request = new EmergencyDetailsChangeRequestData();
            request.EmployeeEmergencyContact1 = new EmployeeEmergencyContactData();
            request.EmployeeEmergencyContact2 = new EmployeeEmergencyContactData();
            request.EmployeeMedicalContact = new EmployeeMedicalContactsData();

            // Ordinals are looked up once, before the try, so a missing column throws out of this
            // method instead of being traced here.
            int ORDINAL_ELASID = reader.GetOrdinal("elasid");
            int ORDINAL_REQUESTTYPE = reader.GetOrdinal("requestType");

            int ORDINAL_NAME_1 = reader.GetOrdinal("name_1");
            int ORDINAL_RELATIONID_1 = reader.GetOrdinal("relationid_1");
            int ORDINAL_ADDRESS1_1 = reader.GetOrdinal("address1_1");
            int ORDINAL_ADDRESS2_1 = reader.GetOrdinal("address2_1");
            int ORDINAL_ADDRESS3_1 = reader.GetOrdinal("address3_1");
            int ORDINAL_ADDRESS4_1 = reader.GetOrdinal("address4_1");
            int ORDINAL_POSTCODE_1 = reader.GetOrdinal("postcode_1");
            int ORDINAL_TELEPHONE_1 = reader.GetOrdinal("telephone_1");
            // GetOrdinal falls back to a case-insensitive match, so mobilephone_1 finds a column
            // spelled with different letter case.
            int ORDINAL_MOBILEPHONE_1 = reader.GetOrdinal("mobilephone_1");
            int ORDINAL_WORKPHONE_1 = reader.GetOrdinal("workphone_1");

            int ORDINAL_NAME_2 = reader.GetOrdinal("name_2");
            int ORDINAL_RELATIONID_2 = reader.GetOrdinal("relationid_2");
            int ORDINAL_ADDRESS1_2 = reader.GetOrdinal("address1_2");
            int ORDINAL_ADDRESS2_2 = reader.GetOrdinal("address2_2");
            int ORDINAL_ADDRESS3_2 = reader.GetOrdinal("address3_2");
            int ORDINAL_ADDRESS4_2 = reader.GetOrdinal("address4_2");
            int ORDINAL_POSTCODE_2 = reader.GetOrdinal("postcode_2");
            int ORDINAL_TELEPHONE_2 = reader.GetOrdinal("telephone_2");
            int ORDINAL_MOBILEPHONE_2 = reader.GetOrdinal("mobilephone_2");
            int ORDINAL_WORKPHONE_2 = reader.GetOrdinal("workphone_2");

            int ORDINAL_NAME_DR = reader.GetOrdinal("name_dr");
            int ORDINAL_ADDRESS1_DR = reader.GetOrdinal("address1_dr");
            int ORDINAL_ADDRESS2_DR = reader.GetOrdinal("address2_dr");
            int ORDINAL_ADDRESS3_DR = reader.GetOrdinal("address3_dr");
            int ORDINAL_ADDRESS4_DR = reader.GetOrdinal("address4_dr");
            int ORDINAL_POSTCODE_DR = reader.GetOrdinal("postcode_dr");
            int ORDINAL_TELEPHONE_DR = reader.GetOrdinal("telephone_dr");
            reader.GetOrdinal("notes");

            try
            {
                // The id has no NULL check; a NULL here throws into the catch, and every field
                // after it keeps its default.
                request.setID(reader.GetInt64(0));
                // A NULL request type becomes 0 before the cast, so it maps to the
                // ChangeRequestType value 0.
                request.Type = (ChangeRequestType)(reader.IsDBNull(ORDINAL_REQUESTTYPE) ? 0 : reader.GetInt32(ORDINAL_REQUESTTYPE));
                // The single elasid column supplies contact 1's calrinixID; the same column is
                // copied into contact 2 and the medical contact below, so all three share one id.
                request.EmployeeEmergencyContact1.setCalrinixID(reader.IsDBNull(ORDINAL_ELASID) ? 0 : reader.GetInt32(ORDINAL_ELASID));
                // NULL text columns become empty strings and NULL relation ids become 0, so
                // callers never receive DBNull values.
                request.EmployeeEmergencyContact1.setName(reader.IsDBNull(ORDINAL_NAME_1) ? "" : reader.GetString(ORDINAL_NAME_1));
                request.EmployeeEmergencyContact1.setRelationID(reader.IsDBNull(ORDINAL_RELATIONID_1) ? 0 : reader.GetInt32(ORDINAL_RELATIONID_1));
                request.EmployeeEmergencyContact1.setAddress1(reader.IsDBNull(ORDINAL_ADDRESS1_1) ? "" : reader.GetString(ORDINAL_ADDRESS1_1));
                request.EmployeeEmergencyContact1.setAddress2(reader.IsDBNull(ORDINAL_ADDRESS2_1) ? "" : reader.GetString(ORDINAL_ADDRESS2_1));
                request.EmployeeEmergencyContact1.setAddress3(reader.IsDBNull(ORDINAL_ADDRESS3_1) ? "" : reader.GetString(ORDINAL_ADDRESS3_1));
                request.EmployeeEmergencyContact1.setAddress4(reader.IsDBNull(ORDINAL_ADDRESS4_1) ? "" : reader.GetString(ORDINAL_ADDRESS4_1));
                request.EmployeeEmergencyContact1.setPostcode(reader.IsDBNull(ORDINAL_POSTCODE_1) ? "" : reader.GetString(ORDINAL_POSTCODE_1));
                request.EmployeeEmergencyContact1.setTelephone(reader.IsDBNull(ORDINAL_TELEPHONE_1) ? "" : reader.GetString(ORDINAL_TELEPHONE_1));
                request.EmployeeEmergencyContact1.setMobilePhone(reader.IsDBNull(ORDINAL_MOBILEPHONE_1) ? "" : reader.GetString(ORDINAL_MOBILEPHONE_1));
                request.EmployeeEmergencyContact1.setWorkPhone(reader.IsDBNull(ORDINAL_WORKPHONE_1) ? "" : reader.GetString(ORDINAL_WORKPHONE_1));
                // Same elasid value as contact 1, since the row stores one id for all contacts.
                request.EmployeeEmergencyContact2.setCalrinixID(reader.IsDBNull(ORDINAL_ELASID) ? 0 : reader.GetInt32(ORDINAL_ELASID));
                request.EmployeeEmergencyContact2.setName(reader.IsDBNull(ORDINAL_NAME_2) ? "" : reader.GetString(ORDINAL_NAME_2));
                request.EmployeeEmergencyContact2.setRelationID(reader.IsDBNull(ORDINAL_RELATIONID_2) ? 0 : reader.GetInt32(ORDINAL_RELATIONID_2));
                request.EmployeeEmergencyContact2.setAddress1(reader.IsDBNull(ORDINAL_ADDRESS1_2) ? "" : reader.GetString(ORDINAL_ADDRESS1_2));
                request.EmployeeEmergencyContact2.setAddress2(reader.IsDBNull(ORDINAL_ADDRESS2_2) ? "" : reader.GetString(ORDINAL_ADDRESS2_2));
                request.EmployeeEmergencyContact2.setAddress3(reader.IsDBNull(ORDINAL_ADDRESS3_2) ? "" : reader.GetString(ORDINAL_ADDRESS3_2));
                request.EmployeeEmergencyContact2.setAddress4(reader.IsDBNull(ORDINAL_ADDRESS4_2) ? "" : reader.GetString(ORDINAL_ADDRESS4_2));
                request.EmployeeEmergencyContact2.setPostcode(reader.IsDBNull(ORDINAL_POSTCODE_2) ? "" : reader.GetString(ORDINAL_POSTCODE_2));
                request.EmployeeEmergencyContact2.setTelephone(reader.IsDBNull(ORDINAL_TELEPHONE_2) ? "" : reader.GetString(ORDINAL_TELEPHONE_2));
                request.EmployeeEmergencyContact2.setMobilePhone(reader.IsDBNull(ORDINAL_MOBILEPHONE_2) ? "" : reader.GetString(ORDINAL_MOBILEPHONE_2));
                request.EmployeeEmergencyContact2.setWorkPhone(reader.IsDBNull(ORDINAL_WORKPHONE_2) ? "" : reader.GetString(ORDINAL_WORKPHONE_2));
                // Again the shared elasid value, giving the medical contact the same calrinixID as
                // both emergency contacts.
                request.EmployeeMedicalContact.setCalrinixID(reader.IsDBNull(ORDINAL_ELASID) ? 0 : reader.GetInt32(ORDINAL_ELASID));
                request.EmployeeMedicalContact.setName(reader.IsDBNull(ORDINAL_NAME_DR) ? "" : reader.GetString(ORDINAL_NAME_DR));
                request.EmployeeMedicalContact.setAddress1(reader.IsDBNull(ORDINAL_ADDRESS1_DR) ? "" : reader.GetString(ORDINAL_ADDRESS1_DR));
                request.EmployeeMedicalContact.setAddress2(reader.IsDBNull(ORDINAL_ADDRESS2_DR) ? "" : reader.GetString(ORDINAL_ADDRESS2_DR));
                request.EmployeeMedicalContact.setAddress3(reader.IsDBNull(ORDINAL_ADDRESS3_DR) ? "" : reader.GetString(ORDINAL_ADDRESS3_DR));
                request.EmployeeMedicalContact.setAddress4(reader.IsDBNull(ORDINAL_ADDRESS4_DR) ? "" : reader.GetString(ORDINAL_ADDRESS4_DR));
                request.EmployeeMedicalContact.setPostcode(reader.IsDBNull(ORDINAL_POSTCODE_DR) ? "" : reader.GetString(ORDINAL_POSTCODE_DR));
                request.EmployeeMedicalContact.setTelephone(reader.IsDBNull(ORDINAL_TELEPHONE_DR) ? "" : reader.GetString(ORDINAL_TELEPHONE_DR));
            }
            catch (Exception e)
            {
                // A failure while reading values leaves the remaining fields at their defaults and
                // still returns the partly filled request.
                Trace.WriteLine(e.Message);
            }

            return request;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes an EmergencyDetailsChangeRequestData data object in the database with the specified ID.
        /// </summary>
        /// <param name="id">The ID of the EmergencyDetailsChangeRequestData object to be deleted.</param>
        /// <returns>Whether the delete was succesful.</returns>
        public bool delete(long id)
        {

            // Return the result of calling the base method
            return delete(id, "DELETE FROM [employeeEmergencyContactChangeRequest] WHERE [id] = ?");
        }
        #endregion

        #region Get
        /// <summary>
        /// Gets an EmergencyDetailsChangeRequestData data object.
        /// </summary>
        /// <param name="id">The ID of the change request to retrieve.</param>
        /// <returns>The EmergencyDetailsChangeRequestData data object, or null if not found.</returns>
        public EmergencyDetailsChangeRequestData getEmergencyDetailsChangeRequest(long id)
        {
            // Stays null both when no row matches and when any step fails, so null covers
            // not-found and error alike.
            EmergencyDetailsChangeRequestData changeRequest = null;

            OdbcDataReader reader = null;
            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_EMERGENCY_DETAILS_CHANGE_REQUEST_SQL;
                // The long id is bound to the single placeholder of
                // SELECT_EMERGENCY_DETAILS_CHANGE_REQUEST_SQL.
                command.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection means the reader's Close in finally also closes the connection
                // from getCommand.
                reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                // Only the first row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    changeRequest = mapData(reader);
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and swallowed, leaving changeRequest null.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                // Runs even when ExecuteReader fails, in which case reader is still null and
                // nothing is closed here.
                if (reader != null) reader.Close(); // Cleanup
            }
            return changeRequest;
        }
        #endregion
    }
}
