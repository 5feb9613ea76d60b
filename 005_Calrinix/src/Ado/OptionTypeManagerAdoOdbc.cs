using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Data.Odbc;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
    /// <summary>
    /// OptionTypeManagerAdoOdbc class.
    /// This class manages the database communication for the Option Type class.
    /// </summary>
    public class OptionTypeManagerAdoOdbc : AdoOdbc, IOptionTypeManagerAdo
    {
        #region Constructor
        public OptionTypeManagerAdoOdbc() { }
        #endregion

        #region Mappers

        /// <summary>
        /// The common mapping function for the Option Type classes.
        /// </summary>
        /// <param name="reader">A data reader populated with the data.</param>
        /// <returns>The Option Type object.</returns>
        protected OptionTypeData mapData(OdbcDataReader reader)
        {
            // The SELECT * result is read by position: column 0 is the id and column 1 is the
            // name. The table's column order must stay that way.
            OptionTypeData data = new OptionTypeData();

            try
            {
                data.setID(reader.GetInt64(0));
                // A null name becomes an empty string.
                data.setName(reader.IsDBNull(1) ? "" : reader.GetString(1));
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            return data;
        }
        #endregion

        #region SQL Statements
        protected string SELECT_OPTION_TYPE_SQL = "SELECT * FROM [dataType] WHERE [id] = ?";
        protected string SELECT_OPTION_TYPE_LIST_SQL = "SELECT * FROM [dataType]";
        /// <summary>
        /// id follows name so that types with the same name still come back in a fixed order.
        /// </summary>
        protected string DEFAULT_ORDER_SQL = " ORDER BY [name], [id]";
        #endregion

        #region Get
        /// <summary>
        /// Retrieves an Option Type object from the database filtered by id.
        /// </summary>
        /// <param name="id">The id of the Option Type being retrieved.</param>
        /// <returns>The Option Type found or null.</returns>
        public OptionTypeData getOptionType(long id)
        {
            // Returns null when no row matches or on any error, which is only traced.
            OptionTypeData data = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_OPTION_TYPE_SQL;
                command.Parameters.Add("id", OdbcType.Int).Value = id;

                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
            }

            return data;
        }

        /// <summary>
        /// Retrieves an ArrayList of all Option Type objects from the database ordered by name.
        /// </summary>
        /// <returns>An ArrayList of Option Types found.</returns>
        public ArrayList getOptionTypeList()
        {
            // On error the list holds whatever rows were mapped before the failure.
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_OPTION_TYPE_LIST_SQL + DEFAULT_ORDER_SQL;

                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    list.Add(mapData(reader));
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
            }

            return list;
        }
        #endregion
    }

    /// <summary>
    /// LoginDepartmentLocationManagerAdoOdbc class.
    /// This class manages the database communication for the LoginDepartmentLocation class.
    /// </summary>
    public class LoginDepartmentLocationManagerAdoOdbc : AdoOdbc, ILoginDepartmentLocationManagerAdo
    {
        #region Constructor
        public LoginDepartmentLocationManagerAdoOdbc() { }
        #endregion

        #region Mappers

        /// <summary>
        /// The common mapping function for the login department location classes.
        /// </summary>
        /// <param name="reader">A data reader populated with the data.</param>
        /// <returns>The LoginDepartmentLocation object.</returns>
        protected LoginDepartmentLocationData mapData(OdbcDataReader reader)
        {
            // Read by position from SELECT *: 0 id, 1 loginID, 2 departmentID, 3 locationID.
            LoginDepartmentLocationData data = new LoginDepartmentLocationData();

            try
            {
                data.setID(reader.GetInt64(0));
                data.setLoginID(reader.GetInt64(1));
                data.setDepartmentID(reader.GetInt64(2));
                data.setLocationID(reader.GetInt64(3));
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            return data;
        }

        /// <summary>
        /// The common mapping of parameter values.
        /// </summary>
        /// <param name="data">The LoginDepartmentLocation object containing the values to map.</param>
        protected void mapData(ref OdbcCommand cmd, LoginDepartmentLocationData data)
        {
            // This order fits both INSERT, after its leading id, and UPDATE, before its trailing
            // id.
            cmd.Parameters.Add("loginID", OdbcType.Int).Value = data.getLoginID();
            cmd.Parameters.Add("departmentID", OdbcType.Int).Value = data.getDepartmentID();
            cmd.Parameters.Add("locationID", OdbcType.Int).Value = data.getLocationID();
        }
        #endregion

        #region SQL Statements
        protected string SELECT_LOGIN_DEPT_LOC_SQL = "SELECT * FROM [loginDepartmentLocation] WHERE [id] = ?";
        protected string SELECT_LOGIN_LIST_DEPT_LOC_SQL = "SELECT * FROM [loginDepartmentLocation] WHERE [loginID] = ?";
        /// <summary>
        /// id is the last marker here, so update binds it after mapData.
        /// </summary>
        protected string UPDATE_LOGIN_DEPT_LOC_SQL = "UPDATE [loginDepartmentLocation] SET [loginID] = ?, [departmentID] = ?, [locationID] = ? WHERE [id] = ?";
        /// <summary>
        /// id is the first marker here, so it must be added before mapData.
        /// </summary>
        protected string INSERT_LOGIN_DEPT_LOC_SQL = "INSERT INTO [loginDepartmentLocation] ([id], [loginID], [departmentID], [locationID]) VALUES (?, ?, ?, ?)";
        #endregion

        #region Get
        /// <summary>
        /// Retrieves a login department location object from the database filtered by id.
        /// </summary>
        /// <param name="id">The id of the login department location being retrieved.</param>
        /// <returns>The login department location found or null.</returns>
        public LoginDepartmentLocationData getLoginDepartmentLocation(long id)
        {
            LoginDepartmentLocationData data = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand command = getCommand();
                command.CommandText = SELECT_LOGIN_DEPT_LOC_SQL;
                command.Parameters.Add("id", OdbcType.Int).Value = id;

                reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
            }

            return data;
        }

        /// <summary>
        /// Retrieves an ArrayList of login department location objects from the database.
        /// </summary>
        /// <param name="cmd">The OdbcCommand object containing the SQL and parameters to use.</param>
        /// <returns>An ArrayList of login department locations found.</returns>
        private ArrayList getList(OdbcCommand cmd)
        {
            // The reader is opened with CloseConnection, so closing it in finally also releases
            // the connection.
            ArrayList results = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    results.Add(mapData(reader));
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }
            finally
            {
                if (reader != null) reader.Close();
            }

            return results;
        }

        /// <summary>
        /// Retrieves an ArrayList of login department location objects from the database using user id.
        /// </summary>
        /// <param name="userID">The user id of the login account being used.</param>
        /// <returns>An ArrayList of login department locations found.</returns>
        public ArrayList getLoginDepartmentLocationList(string userID)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                // Matches rows through the login table's userID column rather than the numeric
                // login id.
                cmd.CommandText = "SELECT * FROM [loginDepartmentLocation]" +
                    " WHERE [loginID] IN (SELECT [id] FROM [login] WHERE [userID] = ?) ORDER BY [id]";
                cmd.Parameters.Add("userID", OdbcType.VarChar).Value = userID;

                list = getList(cmd);
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            return list;
        }

        /// <summary>
        /// Retrieves an ArrayList of login department location objects from the database.
        /// </summary>
        /// <param name="loginID">The login account id whose records are wanted.</param>
        /// <returns>An ArrayList of login department locations found.</returns>
        public ArrayList getLoginDepartmentLocationList(long loginID)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = SELECT_LOGIN_LIST_DEPT_LOC_SQL + " ORDER BY [id]";
                // The parameter name is "id", but it fills the [loginID] marker. Only the position
                // counts.
                cmd.Parameters.Add("id", OdbcType.Int).Value = loginID;

                list = getList(cmd);
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.Message);
            }

            return list;
        }
        #endregion

        #region Save/Update
        /// <summary>
        /// This will commit the list of login department location objects.
        /// </summary>
        /// <param name="loginID">The id of the login record that the login department locations are for.</param>
        /// <param name="list">An ArrayList of LoginDepartmentLocationData objects.</param>
        /// <returns>boolean (true=success/false=failure)</returns>
        public bool save(long loginID, ArrayList list)
        {
            // Makes the stored rows for loginID match the list. Rows whose list item has an id
            // above 0 are kept, every other row of that login is deleted, and items with id 0 are
            // inserted. A null list or loginID of 0 or less does nothing and returns false. An
            // empty list deletes all rows of the login.
            bool ret = false;

            if ((list != null) && (loginID > 0))
            {
                OdbcCommand cmd = null;
                Exception exception = null;

                try
                {
                    long newID = getMaxID("[loginDepartmentLocation]") + 1;

                    cmd = getCommand();
                    // The delete and all inserts share one transaction, which is committed only
                    // after every statement succeeds.
                    cmd.Transaction = cmd.Connection.BeginTransaction();

                    string excluded = string.Empty;
                    foreach (LoginDepartmentLocationData data in list)
                    {
                        if (data.getID() > 0)
                        {
                            // Builds a leading-comma id list. For kept ids 3 and 7 it becomes
                            // ",3,7".
                            excluded = excluded + "," + data.getID();
                        }
                    }

                    // excluded is either empty or at least two characters long, so this test
                    // passes for every list reaching this point.
                    if ((excluded.Length > 1) || (list.Count == 0) || ((excluded.Length == 0) && (list.Count > 0)))
                    {
                        // Substring(1) drops the leading comma. With loginID 5 and ids 3 and 7 the
                        // statement becomes DELETE ... WHERE [loginID] = 5 AND [id] NOT IN (3,7).
                        if ((excluded.Length > 1) && (list.Count > 0))
                        {
                            excluded = " AND [id] NOT IN (" + excluded.Substring(1) + ")";
                        }

                        excluded = "DELETE FROM [loginDepartmentLocation] WHERE [loginID] = " + loginID + excluded;

                        cmd.CommandText = excluded;
                        cmd.ExecuteNonQuery();
                    }

                    foreach (LoginDepartmentLocationData data in list)
                    {
                        if (data.getID() == 0)
                        {
                            // Items that already name a login keep it. Only a 0 loginID is
                            // replaced with the method's loginID.
                            if (data.getLoginID() == 0)
                            {
                                data.setLoginID(loginID);
                            }
                            cmd.CommandText = INSERT_LOGIN_DEPT_LOC_SQL;
                            // The same command is reused for each insert, so the previous row's
                            // parameters must go first.
                            cmd.Parameters.Clear();

                            newID = newID + 1;
                            // The assigned id is written back to the list item, so the caller's
                            // objects carry their stored ids.
                            data.setID(newID);
                            cmd.Parameters.Add("id", OdbcType.Int).Value = newID;
                            mapData(ref cmd, data);
                            
                            cmd.ExecuteNonQuery();
                        }
                    }

                    cmd.Transaction.Commit();
                    ret = true;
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

                if (exception != null) throw exception;
            }

            return ret;
        }

        /// <summary>
        /// This is the new save call which uses the ref object
        /// so that the calling method can use the returned object.
        /// </summary>
        /// <param name="data">The login department location object being saved.</param>
        /// <returns>A boolean indicating the result(true=success/false=failure).</returns>
        public bool save(ref LoginDepartmentLocationData data)
        {
            // Same flow as the list save for one item. A null item inserts nothing and returns
            // false.
            bool ret = false;
            OdbcCommand cmd = null;
            Exception exception = null;
            try
            {
                long newID = getMaxID("[loginDepartmentLocation]") + 1;

                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = INSERT_LOGIN_DEPT_LOC_SQL;
                    data.setID(newID);
                    // id goes first to match INSERT_LOGIN_DEPT_LOC_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = newID;

                    mapData(ref cmd, data);

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    ret = true;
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

            if (exception != null) throw exception;
            return ret;
        }

        /// <summary>
        /// Updates a login department location object.
        /// </summary>
        /// <param name="data">The login department location object to update.</param>
        /// <returns>A boolean value indicating the success of the update function (true = success/false = failure).</returns>
        public bool update(LoginDepartmentLocationData data)
        {
            // A null item updates nothing and returns false. Database errors are rethrown after
            // the connection is closed.
            bool ret = false;
            OdbcCommand cmd = null;
            Exception exception = null;

            try
            {
                cmd = getCommand();
                if (data != null)
                {
                    cmd.CommandText = UPDATE_LOGIN_DEPT_LOC_SQL;

                    mapData(ref cmd, data);
                    // Bound after mapData because [id] is the last marker in
                    // UPDATE_LOGIN_DEPT_LOC_SQL.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    ret = true;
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

            if (exception != null) throw exception;

            return ret;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes the login department location with the given id.
        /// </summary>
        /// <param name="id">The id of the login department location being deleted.</param>
        /// <returns>A boolean value indicating the success of the delete function (true = success/false = failure).</returns>
        public bool delete(long id)
        {
            return delete(id, "DELETE FROM [loginDepartmentLocation] WHERE [id] = ?");
        }
        #endregion
    }
}
