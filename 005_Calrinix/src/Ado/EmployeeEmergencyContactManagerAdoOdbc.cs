/*
 * Reads and writes rows of the [employeeEmergencyContact] table over ODBC, turning each row into
 * an EmployeeEmergencyContactData and back. Reads go through the reader-based mapData, either
 * directly for a single ID or through getList for the two list queries. Writes fill command
 * parameters with the command-based mapData. Every query binds its values by position to the '?'
 * markers, so parameters must be added in the same order as the markers in the SQL text. Read
 * methods log and swallow errors, returning null or a possibly partial list, while save and update
 * close the connection and then rethrow.
 */
namespace Calrinix.Ado
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Collections;
    using System.Diagnostics;

    using Calrinix.Data;
    using Calrinix.Data.Interfaces;

    public class EmployeeEmergencyContactManagerAdoOdbc : AdoOdbc, IEmployeeEmergencyContactManagerAdo
    {
        #region SQL strings
        protected string SELECT_CONTACT_SQL = "SELECT * FROM [employeeEmergencyContact] WHERE [id] = ?";
        protected string SELECT_CONTACT_LIST_SQL = "SELECT * FROM [employeeEmergencyContact]";
        /// <summary>
        /// Returns at most two rows for one employee. With DEFAULT_ORDER_SQL appended, all rows
        /// share the same [calrinixID], so these are the two with the lowest [id].
        /// </summary>
        protected string SELECT_EMPLOYEE_CONTACT_SQL = "SELECT TOP 2 * FROM [employeeEmergencyContact] WHERE [calrinixID] = ?";
        /// <summary>
        /// Starts with a space because it is appended directly to the end of the SELECT strings
        /// above.
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [id]";
        /// <summary>
        /// The twelve field markers come first and [id] comes last, which is why update adds the id
        /// parameter after calling mapData.
        /// </summary>
        protected string UPDATE_CONTACT_SQL = "UPDATE [employeeEmergencyContact] SET [calrinixID] = ?, [name] = ?, [relationID] = ?, [address1] = ?, [address2] = ?, [address3] = ?, [address4] = ?, [postcode] = ?, [telephone] = ?, [mobilePhone] = ?, [workPhone] = ?, [mainContact] = ? WHERE [id] = ?";
        /// <summary>
        /// [id] is the first column here, so save adds the id parameter before mapData adds the
        /// other twelve.
        /// </summary>
        protected string INSERT_CONTACT_SQL = "INSERT INTO [employeeEmergencyContact] ([id], [calrinixID], [name], [relationID], [address1], [address2], [address3], [address4], [postcode], [telephone], [mobilePhone], [workPhone], [mainContact]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        #endregion

        #region Mapper methods
        /// <summary>
        /// Reads the current row by column ordinal, so it relies on SELECT * returning the columns
        /// in the order noted on each line. Text columns that are NULL become empty strings. The
        /// numeric and boolean columns are not checked, so a NULL there throws and is logged, and
        /// the object comes back with the fields read so far and defaults for the rest.
        /// </summary>
        protected EmployeeEmergencyContactData mapData(OdbcDataReader reader)
        {
            EmployeeEmergencyContactData result = new EmployeeEmergencyContactData();

            try
            {
                result.setID(reader.GetInt64(0)); // [id]
                result.setCalrinixID(reader.GetInt64(1)); // [calrinixID]
                result.setName(reader.IsDBNull(2) ? "" : reader.GetString(2)); // [name]
                result.setRelationID(reader.GetInt16(3)); // [relationID]
                result.setAddress1(reader.IsDBNull(4) ? "" : reader.GetString(4)); // [address1]
                result.setAddress2(reader.IsDBNull(5) ? "" : reader.GetString(5)); // [address2]
                result.setAddress3(reader.IsDBNull(6) ? "" : reader.GetString(6)); // [address3]
                result.setAddress4(reader.IsDBNull(7) ? "" : reader.GetString(7)); // [address4]
                result.setPostcode(reader.IsDBNull(8) ? "" : reader.GetString(8)); // [postcode]
                result.setTelephone(reader.IsDBNull(9) ? "" : reader.GetString(9)); // [telephone]
                result.setMobilePhone(reader.IsDBNull(10) ? "" : reader.GetString(10)); // [mobilePhone]
                result.setWorkPhone(reader.IsDBNull(11) ? "" : reader.GetString(11)); // [workPhone]
                result.setMainContact(reader.GetBoolean(12)); // [mainContact]
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Adds the twelve non-key values in the order of the SET list in UPDATE_CONTACT_SQL and of
        /// the columns after [id] in INSERT_CONTACT_SQL. The names given to Parameters.Add are only
        /// labels, since ODBC binds by position.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, EmployeeEmergencyContactData data)
        {
            cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
            cmd.Parameters.Add("name", OdbcType.VarChar).Value = data.getName();
            cmd.Parameters.Add("relationID", OdbcType.Int).Value = data.getRelationID();
            cmd.Parameters.Add("address1", OdbcType.VarChar).Value = data.getAddress1();
            cmd.Parameters.Add("address2", OdbcType.VarChar).Value = data.getAddress2();
            cmd.Parameters.Add("address3", OdbcType.VarChar).Value = data.getAddress3();
            cmd.Parameters.Add("address4", OdbcType.VarChar).Value = data.getAddress4();
            cmd.Parameters.Add("postcode", OdbcType.VarChar).Value = data.getPostcode();
            cmd.Parameters.Add("telephone", OdbcType.VarChar).Value = data.getTelephone();
            cmd.Parameters.Add("mobilePhone", OdbcType.VarChar).Value = data.getMobilePhone();
            cmd.Parameters.Add("workPhone", OdbcType.VarChar).Value = data.getWorkPhone();
            cmd.Parameters.Add("mainContact", OdbcType.Bit).Value = data.getMainContact();
        }
        #endregion

        /// <summary>
        /// Gets an employee's emergency contact
        /// </summary>
        public EmployeeEmergencyContactData getEmergencyContact(long id)
        {
            EmployeeEmergencyContactData result = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_CONTACT_SQL;
                
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection ties the connection to the reader, so closing the reader in
                // finally also closes the connection.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // Only the first matching row is mapped. With no match, or on any error, the
                // method returns null.
                if (reader.Read())
                {
                    result = this.mapData(reader);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a list of all emergency contacts for all employees
        /// </summary>
        /// <returns>A list of all employee emergency contacts</returns>
        public ArrayList getEmergencyContactList()
        {
            ArrayList result = new ArrayList();

            try
            {
                OdbcCommand cmd = this.getCommand();
                // Rows come back ordered by employee and then by contact ID.
                cmd.CommandText = SELECT_CONTACT_LIST_SQL + DEFAULT_ORDER_SQL;
                
                result = this.getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            // On failure the empty list created at the start is returned rather than null.
            return result;
        }

        /// <summary>
        /// Gets a list of an employee's emergency contacts
        /// </summary>
        /// <param name="calrinixID">Employee ID</param>
        /// <returns>A list of emergency contacts for the employee</returns>
        public ArrayList getEmployeeEmergencyContactList(long calrinixID)
        {
            ArrayList result = new ArrayList();

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_EMPLOYEE_CONTACT_SQL + DEFAULT_ORDER_SQL;
                
                cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
                
                result = this.getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Shared by both list methods: runs the prepared command and maps each row in turn. An
        /// empty result gives an empty list. If an error occurs partway through, the rows mapped
        /// before it are kept and returned.
        /// </summary>
        private ArrayList getList(OdbcCommand cmd)
        {
            ArrayList result = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    result.Add(this.mapData(reader));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Saves a new emergency contact for an employee
        /// </summary>
        public bool save(ref EmployeeEmergencyContactData data)
        {
            bool result = false;
            OdbcCommand cmd = null;
            Exception E = null;
            try
            {
                // The new ID is one more than what getMaxID reports for the table, so 41 gives 42.
                // It is computed before data is checked for null.
                long maxId = this.getMaxID("[employeeEmergencyContact]") + 1;
                cmd = this.getCommand();

                // With null data nothing is inserted and false is returned, but the connection is
                // still closed in finally.
                if (data != null)
                {
                    cmd.CommandText = INSERT_CONTACT_SQL;
                    // The ID is written to the caller's object before the insert executes, so if
                    // the insert throws, the object still holds this ID.
                    data.setID(maxId);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = maxId;
                    this.mapData(ref cmd, data);

                    // The insert runs inside a transaction on the command's own connection and is
                    // committed only if ExecuteNonQuery returns without throwing.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                // The exception is held so that finally can close the connection before it is
                // rethrown to the caller.
                E = ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }
            if (E != null)
                throw E;
            return result;
        }

        /// <summary>
        /// Updates an employee emergency contact
        /// </summary>
        public bool update(EmployeeEmergencyContactData data)
        {
            bool result = false;

            OdbcCommand cmd = null;
            Exception E = null;
            try
            {
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = UPDATE_CONTACT_SQL;
                    this.mapData(ref cmd, data);
                    // Added after mapData because [id] is the last marker in UPDATE_CONTACT_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    result = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                E = ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }
            if (E != null)
                throw E;
            return result;
        }

        /// <summary>
        /// Deletes an employee emergency contact
        /// </summary>
        public bool delete(long id)
        {
            // Hands this table's delete statement to the base class, whose delete supplies the
            // result and the error handling.
            return base.delete(id, "DELETE FROM [employeeEmergencyContact] WHERE [id] = ?");
        }
    }
}
