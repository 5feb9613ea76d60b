namespace Calrinix.Ado
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Collections;
    using System.Diagnostics;
    
    using Calrinix.Data;
    using Calrinix.Data.Interfaces;
    using Calrinix.SageLink.Payroll;

    /// <summary>
    /// Reads and writes rows of [sageEmployeeMapping]. The transfer option is stored as the text
    /// "create" or "exclude".
    /// </summary>
    public class SageEmployeeMappingManagerAdoOdbc : AdoOdbc, ISageEmployeeMappingManagerAdo
    {
        #region SQL strings
        protected string SELECT_MAPPING_SQL = "SELECT * FROM [sageEmployeeMapping] WHERE [id] = ?";
        /// <summary>
        /// Counts other rows with the same employee and payroll pair; a count of 0 means the pair
        /// is free.
        /// </summary>
        protected string SELECT_UNIQUE_MAPPING_SQL = "SELECT COUNT(*) FROM [sageEmployeeMapping] WHERE [calrinixID] = ? AND sagePayrollID = ? AND [id] <> ?";
        protected string SELECT_MAPPING_LIST_SQL = "SELECT * FROM [sageEmployeeMapping]";
        protected string SELECT_MAPPING_FOR_EMPLOYEE = "SELECT * FROM [sageEmployeeMapping] WHERE calrinixID = ?";
        protected string UPDATE_MAPPING_SQL = "UPDATE [sageEmployeeMapping] SET [calrinixID] = ?, [sagePayrollID] = ?, [transferOption] = ? WHERE [id] = ?";
        protected string INSERT_MAPPING_SQL = "INSERT INTO [sageEmployeeMapping] ([id], [elasid], [sagepayrollid], [transferOption]) VALUES (?, ?, ?, ?)";
        #endregion
        /// <summary>
        /// Maps the database fields to their respective data object members
        /// </summary>
        /// <param name="reader">Database-supplied record</param>
        /// <returns>The mapped data object</returns>
        protected SageEmployeeMappingData mapData(OdbcDataReader reader)
        {
            // Columns are read by ordinal: id, employee id, payroll id, then transfer option. A
            // read failure is traced, and the object is returned with the fields read so far.
            SageEmployeeMappingData result = new SageEmployeeMappingData();
            try
            {
                // [id]
                long id = reader.GetInt64(0);
                result.setID(id);
                result.setCalrinixId(reader.GetInt64(1));
                result.setSagePayrollId(reader.GetInt64(2));
                // NULL gives no option. "create" and "exclude" map to their option types. Any
                // other text, including the empty string written for no option, leaves the option
                // as the constructor set it.
                object option = reader.GetValue(3);
                if (option == DBNull.Value)
                {
                    result.setTransferOption(null);
                }
                else
                {
                    if (option.ToString() == "create")
                        result.setTransferOption(new NotMappedCreateInSage());
                    else if (option.ToString() == "exclude")
                        result.setTransferOption(new NotMappedExcludeFromTransfer());
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            return result;
        }
        
        /// <summary>
        /// Maps the members of a data object to their respective 
        /// database field values in the command object
        /// </summary>
        /// <param name="cmd">The database command object </param>
        /// <param name="data">The source data object</param>
        protected void mapData(ref OdbcCommand cmd, SageEmployeeMappingData data)
        {
            // The ids are cast to 32-bit values, so they must fit in an int.
            cmd.Parameters.AddWithValue("elasid", (int)data.getCalrinixId());
            cmd.Parameters.AddWithValue("sagePayrollId", (int)data.getSagePayrollId());
            object option = data.getTransferOption();
            if (option == null)
            {
                // A null option is stored as an empty string, not as NULL.
                cmd.Parameters.AddWithValue("transferOption", "");
            }
            else
            {
                if (option.GetType() == typeof(NotMappedCreateInSage))
                    cmd.Parameters.AddWithValue("transferOption", "create");
                else if(option.GetType() == typeof(NotMappedExcludeFromTransfer))
                    cmd.Parameters.AddWithValue("transferOption", "exclude");
            }
        }

        #region ISageEmployeeMappingManager Members
        
        /// <summary>
        /// Returns a mapping with respect to the ID
        /// </summary>
        /// <param name="id">The ID to search for</param>
        /// <returns>The matching mapping, or null if no match was found</returns>
        public SageEmployeeMappingData getMapping(long id)
        {
            SageEmployeeMappingData result = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_MAPPING_SQL;

                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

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
        /// Returns a list of all mappings
        /// </summary>
        /// <returns>An arraylist containing SageEmployeeMappingData objects</returns>
        public ArrayList getMappingList()
        {
            ArrayList result = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_MAPPING_LIST_SQL;
                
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
        /// Checks that the combination of the employee and Sage payroll IDs supplied are
        /// unique, excluding the item specified by the supplied ID
        /// </summary>
        /// <param name="calrinixID">The employee ID</param>
        /// <param name="sagePayrollID">The Sage payroll ID</param>
        /// <param name="id">The ID to exclude from the check</param>
        /// <returns>Whether or not the calrinixID and sagePayrollID combination is unique</returns>
        public bool isMappingUnique(long calrinixID, long sagePayrollID, long id)
        {
            bool result = false;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_UNIQUE_MAPPING_SQL;

                // Parameters are bound by position in the order of the '?' markers: employee id,
                // payroll id, then the id to exclude.
                cmd.Parameters.Add("calrinixID", OdbcType.VarChar).Value = calrinixID;
                cmd.Parameters.Add("sagepayrollID", OdbcType.VarChar).Value = sagePayrollID;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                
                // The result is true only when a row is read and the count is 0. A failed query or
                // missing row returns false.
                if (reader.Read() && reader.GetInt32(0) == 0)
                {
                    result = true;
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
        /// Saves a mapping to the database 
        /// </summary>
        /// <param name="data">The mapping object to save</param>
        /// <returns>Whether or not the save succeeded</returns>
        public bool save(ref SageEmployeeMappingData data)
        {
            bool result = false;

            OdbcCommand cmd = null;
            // The exception is held until the connection is closed, then rethrown.
            Exception E = null;
            try
            {
                // The new id is the current highest plus one; for example, a highest id of 12
                // gives 13. It is also written into the caller's object before the insert runs.
                long maxId = this.getMaxID("[sageEmployeeMapping]") + 1;
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = INSERT_MAPPING_SQL;
                    data.setID(maxId);
                    // The id is added first to match the first '?' of the INSERT, followed by the
                    // three values from mapData.
                    cmd.Parameters.AddWithValue("id", (int) maxId);
                    this.mapData(ref cmd, data);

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
        /// Updates a mapping in the database 
        /// </summary>
        /// <param name="data">The mapping object to update</param>
        /// <returns>Whether or not the update succeeded</returns>
        public bool update(SageEmployeeMappingData data)
        {
            bool result = false;

            OdbcCommand cmd = null;
            Exception E = null;
            try
            {
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = UPDATE_MAPPING_SQL;
                    this.mapData(ref cmd, data);
                    // The id is added after mapData because [id] is the last '?' in the UPDATE.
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
        /// Deletes a mapping from the database
        /// </summary>
        /// <param name="id">The ID of the mapping to delete</param>
        /// <returns>Whether or not the delete succeeded</returns>
        public bool delete(long id)
        {
            return base.delete(id, "DELETE FROM [sageEmployeeMapping] WHERE [id] = ?");
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// ISageEmployeeMappingManagerAdo.
        /// </summary>
        SageEmployeeMappingData ISageEmployeeMappingManagerAdo.getMappingForEmployee(long employeeID)
        {
            SageEmployeeMappingData result = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_MAPPING_FOR_EMPLOYEE;

                // The parameter name is ignored by ODBC. The value binds to the single '?' on
                // calrinixID.
                cmd.Parameters.Add("id", OdbcType.Int).Value = employeeID;
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // Only the first matching row is returned if an employee has several.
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
        #endregion
    }
}
