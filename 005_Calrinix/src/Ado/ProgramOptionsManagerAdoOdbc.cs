/*
 * Reads and writes rows of the program-options table over ODBC, turning each row into a
 * ProgramOptionsData with one mapData overload and turning an object into command parameters with
 * the other. Each method takes a fresh command from the base getCommand. The read methods execute
 * with CloseConnection, log any error and swallow it, and return null or whatever list was built.
 * The save and update methods run their statement inside a transaction, always close the
 * connection, and then rethrow any error. ODBC binds "?" placeholders by position, so the order in
 * which parameters are added must match each SQL string.
 */
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
    public class ProgramOptionsManagerAdoOdbc : AdoOdbc, IProgramOptionsManagerAdo
    {
        /// <summary>
        /// Looks up a single option by its numeric id.
        /// </summary>
        private string SELECT_PROGRAMOPTIONS_SQL = "SELECT * FROM [" + ProgramOptionsManagerData.TableName + "] WHERE [id] = ?";
        /// <summary>
        /// LIKE makes any wildcard characters in the bound name act as a pattern rather than as
        /// literal text.
        /// </summary>
        private string SELECT_PROGRAMOPTIONS_BYNAME_SQL = "SELECT * FROM [" + ProgramOptionsManagerData.TableName + "] WHERE [optionName] LIKE ?";
        private string SELECT_PROGRAMOPTIONS_LIST_SQL = "SELECT * FROM [" + ProgramOptionsManagerData.TableName + "]";
        /// <summary>
        /// The id column comes first here, which is why save adds the id parameter before calling
        /// mapData.
        /// </summary>
        private string INSERT_PROGRAMOPTIONS_SQL = "INSERT INTO [" + ProgramOptionsManagerData.TableName +
            "] (id, companyID, loginID, optionName, optionValue)" +
            " VALUES (?, ?, ?, ?, ?)";
        /// <summary>
        /// The id is the last placeholder here, so update adds it only after mapData has added the
        /// four SET values.
        /// </summary>
        private string UPDATE_PROGRAMOPTIONS_SQL = "UPDATE " + ProgramOptionsManagerData.TableName +
            " SET companyID = ?" +
            ", loginID = ?" +
            ", optionName = ?" +
            ", optionValue = ?" +
            " WHERE id = ?";
        /// <summary>
        /// This SQL is passed to the base delete together with the id.
        /// </summary>
        private string DELETE_PROGRAMOPTIONS_SQL = "DELETE FROM " + ProgramOptionsManagerData.TableName + " WHERE id = ?";

        //constructor
        public ProgramOptionsManagerAdoOdbc()
            :base()
        {
        }

        //map data reader to data object
        protected ProgramOptionsData mapData(OdbcDataReader reader)
        {
            // If reading a column throws, the error is only traced and this object is returned
            // half-filled, keeping only the fields set before the failure.
            ProgramOptionsData data = new ProgramOptionsData();

            try
            {
                data.setID(System.Convert.ToInt32(reader["id"]));
                // A NULL companyID or loginID becomes 0, and a NULL name or value becomes an empty
                // string.
                data.setCompanyID(reader["companyID"] == System.DBNull.Value ? 0 : System.Convert.ToInt64(reader["companyID"]));
                data.setLoginID(reader["loginID"] == System.DBNull.Value ? 0 : System.Convert.ToInt64(reader["loginID"]));
                data.setOptionName(reader["optionName"] == System.DBNull.Value ? "" : (string)reader["optionName"]);
                data.setOptionValue(reader["optionValue"] == System.DBNull.Value ? "" : (string)reader["optionValue"]);
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }

            return data;
        }


        //map data object to command
        protected void mapData(ref OdbcCommand cmd, ProgramOptionsData data)
        {
            // These four parameters are added in the same order as the companyID, loginID,
            // optionName and optionValue placeholders in both the insert and the update
            // statements.
            cmd.Parameters.AddWithValue("companyID", (int)data.getCompanyID());
            cmd.Parameters.AddWithValue("loginID", (int)data.getLoginID());
            cmd.Parameters.AddWithValue("optionName", data.getOptionName());
            cmd.Parameters.AddWithValue("optionValue", data.getOptionValue());
        }

        public ProgramOptionsData getProgramOption(long id)
        {
            ProgramOptionsData data = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_PROGRAMOPTIONS_SQL;

                command.Parameters.Add("id", OdbcType.Int).Value = id;
                // With CloseConnection, the reader.Close call in the finally block also releases
                // the connection.
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);


                // Only the first row is mapped; when no row matches, the method returns null.
                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (System.Exception e)
            {
                // Errors are logged but not rethrown, so a failed query looks the same to the
                // caller as a missing row.
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return data;
        }

        public ProgramOptionsData getProgramOption(string optionName)
        {
            ProgramOptionsData data = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_PROGRAMOPTIONS_BYNAME_SQL;

                // The name is used as a LIKE pattern. For example, "Print%" returns the first
                // option whose name starts with "Print".
                command.Parameters.Add("optionName", OdbcType.VarChar).Value = optionName;
                reader = command.ExecuteReader(CommandBehavior.CloseConnection);


                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (System.Exception e)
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

            return data;
        }

        public List<ProgramOptionsData> getProgramOptionsList()
        {
            List<ProgramOptionsData> list = new List<ProgramOptionsData>();
            OdbcDataReader reader = null;
            
            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_PROGRAMOPTIONS_LIST_SQL;

                reader = command.ExecuteReader(CommandBehavior.CloseConnection);

                // If a read fails partway through, the list still holds the rows mapped before the
                // failure.
                while (reader.Read())
                {
                    list.Add(mapData(reader));
                }
            }
            catch (System.Exception e)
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

            return list;
        }

        public bool save(ref ProgramOptionsData data)
        {
            bool isOk = false;
            OdbcCommand command = null;
            System.Exception ex = null;
            try
            {
                // The new id is one above the current maximum, so a maximum of 7 gives 8. This
                // lookup runs even when data is null.
                long id = getMaxID(ProgramOptionsManagerData.TableName) + 1;
                command = getCommand();
                if (data != null)
                {
                    command.CommandText = INSERT_PROGRAMOPTIONS_SQL;

                    // The new id is written into the caller's object, so after a successful save
                    // the caller can read the assigned key.
                    data.setID(id);
                    command.Parameters.AddWithValue("id", (int)id);
                    mapData(ref command, data);

                    // The transaction is started on the command's own connection and is committed
                    // only if ExecuteNonQuery does not throw.
                    command.Transaction = command.Connection.BeginTransaction();
                    command.ExecuteNonQuery();
                    command.Transaction.Commit();
                    isOk = true;
                }
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                // The connection is closed on every path before any captured exception is
                // rethrown.
                command.Connection.Close();
            }

            if (ex != null)
            {
                throw ex;
            }

            // This returns false only when data was null; every failure is thrown instead.
            return isOk;

        }

        public bool update(ProgramOptionsData data)
        {
            bool isOk = false;
            OdbcCommand command = null;
            System.Exception ex = null;
            try
            {
                command = getCommand();
                if (data != null)
                {
                    command.CommandText = UPDATE_PROGRAMOPTIONS_SQL;
                    mapData(ref command, data);
                    // The id is added last to match the WHERE id = ? placeholder.
                    command.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    command.Transaction = command.Connection.BeginTransaction();
                    command.ExecuteNonQuery();
                    command.Transaction.Commit();
                    isOk = true;
                }
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                command.Connection.Close();
            }

            if (ex != null)
            {
                throw ex;
            }

            return isOk;
        }

        public bool delete(long id)
        {
            // Deletion is handed to the shared base routine, which takes the id and this table's
            // DELETE statement.
            return base.delete(id, DELETE_PROGRAMOPTIONS_SQL);
        }

    }
}
