/*
 * Reads and writes [login] rows over ODBC: one mapData overload turns the reader's current row
 * into a LoginData, and the other appends a LoginData's values to a command as positional
 * parameters. Each query method gets its command from the base class's getCommand. Readers run
 * with CommandBehavior.CloseConnection, so closing the reader also closes the connection, and
 * writes close it in a finally block. Lookups by user id either scan every row, comparing with
 * spaces removed and case ignored, or first translate the id into its stored casing through
 * GetRealUserID for use in the SQL. Reads and setLastLogin trace failures and return a default,
 * while save, update and delete trace and rethrow.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using System.Windows.Forms;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado {
    public class LoginManagerAdoOdbc : AdoOdbc, ILoginManagerAdo {

        protected string SELECT_LOGIN_SQL =
        "SELECT * FROM [login] WHERE [id] = ?";

        protected string SELECT_LOGIN_LIST_SQL =
        "SELECT * FROM [login]";

        /// <summary>
        /// Placeholders bind by position: mapData(ref, data) fills the first six in this column
        /// order and update adds the id last for the WHERE clause, while save adds the id first to
        /// match INSERT_LOGIN_SQL.
        /// </summary>
        protected string UPDATE_LOGIN_SQL =
        "UPDATE [login] SET [userID] = ?, [password] = ?, [lastLogin] = ?, [loginProfileID] = ?, [securityLevel] = ?, [calrinixID] = ? WHERE [id] = ?";

        protected string INSERT_LOGIN_SQL =
        "INSERT INTO [login] ([id], [userID], [password], [lastLogin], [loginProfileID], [securityLevel], [calrinixID]) VALUES (?, ?, ?, ?, ?, ?, ?)";

        public LoginManagerAdoOdbc() { }

        /// <summary>
        /// Maps the current row by column name. Null user id and password become empty strings. The
        /// numeric columns go through Convert, so a NULL there throws and the calling method's
        /// catch handles it.
        /// </summary>
        protected Calrinix.Data.LoginData mapData(OdbcDataReader reader) {
            Calrinix.Data.LoginData loginData = new Calrinix.Data.LoginData();
            loginData.setID(Convert.ToInt64(reader["ID"]));
            loginData.setUserID(reader["UserID"] == DBNull.Value ? "" : Convert.ToString(reader["UserID"]));
            loginData.setPassword(reader["Password"] == DBNull.Value ? "" : Convert.ToString(reader["Password"]));
            // A NULL LastLogin reads back as today's date.
            loginData.setLastLogin(reader["LastLogin"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(reader["LastLogin"]));
            loginData.setLoginProfileID(Convert.ToInt64(reader["LoginProfileID"]));
            loginData.setSecurityLevel(Convert.ToInt32(reader["SecurityLevel"]));
            loginData.setCalrinixID(Convert.ToInt64(reader["CalrinixID"]));
            return loginData;
        }

        /// <summary>
        /// ODBC ignores these names and binds by order, so the Add calls must keep the column order
        /// of both statements.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, Calrinix.Data.LoginData data) {
            cmd.Parameters.Add("userID", OdbcType.VarChar).Value = data.getUserID();
            cmd.Parameters.Add("password", OdbcType.VarChar).Value = data.getPassword();
            OdbcParameter parmLastLogin = new OdbcParameter("lastLogin", OdbcType.DateTime);
            // DateTime.MinValue is sent as NULL rather than as a date.
            if (data.getLastLogin() == DateTime.MinValue) {
                parmLastLogin.Value = DBNull.Value;
            } else {
                parmLastLogin.Value = data.getLastLogin();
            }
            cmd.Parameters.Add(parmLastLogin);
            cmd.Parameters.Add("loginProfileID", OdbcType.Int).Value = data.getLoginProfileID();
            cmd.Parameters.Add("securityLevel", OdbcType.Int).Value = data.getSecurityLevel();
            cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
        }

        /// <summary>
        /// Scans every login row and returns the first whose userid equals the argument once spaces
        /// are removed from both and case is ignored; for example, ' J Smith' matches 'jsmith'.
        /// Rows with a non-string userid, such as NULL, are skipped, and no match or a failure
        /// returns null.
        /// </summary>
        public Calrinix.Data.LoginData getLogin(string userID) {
            Calrinix.Data.LoginData theLogin = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT * FROM [login]";
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (reader.Read()) {
                    if (reader["userid"] is string) {
                        string id = (string)reader["userid"];
                        if (id != null && id.Replace(" ", "").Equals(userID.Replace(" ", ""),
                            StringComparison.InvariantCultureIgnoreCase)) {
                            theLogin = this.mapData(reader);
                            break;
                        }
                    }
               }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                Trace.WriteLine("Exception caught in loginManagerAdoOdbc.getLogin()");
            } finally {
                if (reader != null) { reader.Close(); }
            }
            return theLogin;
        }
        /// <summary>
        /// Looks up by primary key and maps only the first row; the result is null when no row
        /// exists or the query fails.
        /// </summary>
        public Calrinix.Data.LoginData getLogin(long id) {
            Calrinix.Data.LoginData theLogin = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = this.SELECT_LOGIN_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    theLogin = this.mapData(reader);
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null) { reader.Close(); }
            }
            return theLogin;
        }
        /// <summary>
        /// Executes a command the caller has prepared and maps each row; if reading fails partway,
        /// the rows mapped so far are returned.
        /// </summary>
        private ArrayList getList(OdbcCommand cmd) {
            ArrayList logins = new ArrayList();
            OdbcDataReader reader = null;
            try {
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (reader.Read()) {
                    logins.Add(this.mapData(reader));
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            return logins;
        }
        /// <summary>
        /// Appends ORDER BY [userID] to the list query and delegates to getList; a failure before
        /// execution yields an empty list.
        /// </summary>
        public ArrayList getLoginList() {
            ArrayList logins = new ArrayList();
            try {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = this.SELECT_LOGIN_LIST_SQL
                    + " ORDER BY [userID]";
                logins = this.getList(cmd);
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            return logins;
        }
        /// <summary>
        /// Scans every row and returns true at the first whose space-stripped userid and password
        /// both equal the arguments, ignoring case. Spaces are removed from both user ids but not
        /// from passwords. A NULL password reads as an empty string and so matches an empty
        /// argument.
        /// </summary>
        public bool getValidLogin(string userID, string password) {
            bool valid = false;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT * FROM [login]";
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                while (reader.Read()) {
                    string id = reader["userid"] is string ? ((string)reader["userid"]).Replace(" ", "") : "";
                    string pwd = reader["password"] is string ? (string)reader["password"] : "";
                    if (id.Equals(userID.Replace(" ", ""), StringComparison.InvariantCultureIgnoreCase) &&
                        pwd.Equals(password, StringComparison.InvariantCultureIgnoreCase)) {
                        valid = true;
                        break;
                    }
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null) reader.Close();
            }
            return valid;
        }
        /// <summary>
        /// Returns true only when COUNT(*) is 0 for rows whose userID matches the stored casing
        /// from GetRealUserID and whose id differs from the given one; any failure leaves it false.
        /// Passing a login's own id, say 7, lets that login keep its user id, while an id that no
        /// row has is checked against every row.
        /// </summary>
        public bool isLoginUnique(string userID, long id) {
            bool unique = false;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM [login] WHERE [userID] LIKE ? AND [id] <> ?";
                cmd.Parameters.Add("userID", OdbcType.VarChar).Value = this.GetRealUserID(userID);
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read()) {
                    if (reader.GetInt32(0) == 0) {
                        unique = true;
                    }
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                if (reader != null) reader.Close();
            }
            return unique;
        }
        /// <summary>
        /// Updates lastLogin on rows matching the user id in its stored casing, sending
        /// DateTime.MinValue as NULL. The update runs in a committed transaction, and failures are
        /// traced and not rethrown.
        /// </summary>
        public void setLastLogin(string userID, DateTime date) {
            OdbcCommand cmd = null;
            try {
                cmd = this.getCommand();
                cmd.CommandText = "UPDATE [login] SET [lastLogin] = ? WHERE [userID] LIKE ?";
                OdbcParameter parmLastLogin = new OdbcParameter("lastLogin", OdbcType.DateTime);
                if (date == DateTime.MinValue) {
                    parmLastLogin.Value = DBNull.Value;
                } else {
                    parmLastLogin.Value = date;
                }
                cmd.Parameters.Add(parmLastLogin);
                cmd.Parameters.Add("userID", OdbcType.VarChar).Value = this.GetRealUserID(userID);
                cmd.Transaction = cmd.Connection.BeginTransaction();
                cmd.ExecuteNonQuery();
                cmd.Transaction.Commit();
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Returns logins, other than the user's own, whose calrinixID is the id of an employee
        /// whose ehsReportsTo equals the given user's calrinixID, sorted by userID. A user whose
        /// calrinixID is 0 gets an empty list.
        /// </summary>
        public ArrayList getReportsToList(string userID) {
            ArrayList logins = new ArrayList();
            try {
                string realUserID = this.GetRealUserID(userID);

                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = "SELECT * FROM [login] WHERE [userID] <> ? AND [calrinixID] IN (" +
                                  "SELECT [id] FROM [employee] WHERE [ehsReportsTo] IN (" +
                                  "SELECT [calrinixID] FROM [login] WHERE [userID] LIKE ? AND [calrinixID] <> 0)) ORDER BY [userID]";
                // The same translated user id fills both placeholders: the outer exclusion and the
                // inner lookup.
                cmd.Parameters.Add("userID1", OdbcType.VarChar).Value = realUserID;
                cmd.Parameters.Add("userID2", OdbcType.VarChar).Value = realUserID;
                logins = this.getList(cmd);
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            return logins;
        }

        /// <summary>
        /// The passed in <paramref name="userID"/> may possibly be in 
        /// upper or lower case, so we need to lookup the real caseing
        /// when we compose our queries.  Since the system's default coallation
        /// sequence is Case-Sensitive, then we need to match upper and lower 
        /// letters correctly.
        /// <br/>
        /// This caused a bug where you'd change your password and then retrieve
        /// it to see if it saved fine, but the retrieval didn't work because of the case
        /// of the logged in employee's username couldn't be looked up in the database.
        /// <br/>
        /// To fix it, we have to do two queries.  One to lookup the real case of the user id,
        /// then suceedding queries can use the proper case.
        /// </summary>
        /// <param name="userID">The user id to translate</param>
        /// <returns>The real case of the given <paramref name="userID"/>, if 
        /// user id exists in the database; the given <paramref name="userID"/> unchanged if it doesn't exist in the database
        /// </returns>
        private string GetRealUserID(string userID)
        {
            // Compares each stored userid, with its spaces removed, against the argument as
            // passed, ignoring case, and returns the stored form of the first match. A stored 'J
            // Smith' is returned for 'jsmith', but 'j smith' matches nothing and comes back
            // unchanged.
            string ret = userID;
            OdbcCommand cmd = this.getCommand();
            // The connection is opened here only when it was not already open, and it is closed at
            // the end only in that case.
            System.Data.ConnectionState prevState = cmd.Connection.State;
            if (prevState != System.Data.ConnectionState.Open) { cmd.Connection.Open(); }

            cmd.CommandText = "SELECT userID from login";
            using (OdbcDataReader r = cmd.ExecuteReader()) {
                while (true == r.Read()) {
                    if (r["userid"] is string && !string.IsNullOrEmpty(r["userid"].ToString()) &&
                        r["userid"].ToString().Replace(" ", "").Equals(userID, StringComparison.InvariantCultureIgnoreCase)) {
                        ret = r["userid"].ToString();
                        Trace.WriteLine("Translated successfully from user ID " + userID + " to " + ret);
                        break;
                    }
                }
            }

            if (prevState != System.Data.ConnectionState.Open) { cmd.Connection.Close(); }
            return ret;
        }

        /// <summary>
        /// Inserts data with an id one above what getMaxID reports for [login]. The id is stored
        /// into data before executing, so data keeps it even if the insert fails. Null data inserts
        /// nothing and returns false, and exceptions are traced and rethrown after the connection
        /// closes.
        /// </summary>
        public bool save(ref Calrinix.Data.LoginData data) {
            bool ret = false;
            OdbcCommand cmd = null;
            Exception saveException = null;
            try {
                long newIDvalue = this.getMaxID("[login]") + 1;
                cmd = this.getCommand();
                if (data != null) {
                    cmd.CommandText = INSERT_LOGIN_SQL;
                    // set new id
                    data.setID(newIDvalue);
                    // add parameters
                    cmd.Parameters.Add("id", OdbcType.Int).Value = newIDvalue;
                    this.mapData(ref cmd, data);
                    // use transaction
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    ret = true;
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                saveException = e;
            } finally {
                cmd.Connection.Close();
            }
            if (saveException != null) {
                throw saveException;
            }
            return ret;
        }
        /// <summary>
        /// Overwrites every column but id on the row with data.getID(). Null data returns false
        /// without executing, and exceptions are rethrown after the connection closes.
        /// </summary>
        public bool update(Calrinix.Data.LoginData data) {
            bool ret = false;
            OdbcCommand cmd = null;
            Exception saveException = null;
            try {
                cmd = this.getCommand();
                if (data != null) {
                    cmd.CommandText = UPDATE_LOGIN_SQL;
                    this.mapData(ref cmd, data);
                    // add id 
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    // use transaction
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    ret = true;
                }
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                saveException = e;
            } finally {
                cmd.Connection.Close();
            }
            if (saveException != null) {
                throw saveException;
            }
            return ret;
        }
        /// <summary>
        /// Removes the login and its loginDepartmentLocation rows, then resets orphaned EHSTask
        /// rows, all in one transaction; exceptions are traced and rethrown.
        /// </summary>
        public bool delete(long id) {
            bool ret = false;
            OdbcCommand cmd = null;
            Exception saveException = null;
            try {
                cmd = this.getCommand();
                // This one id parameter serves both DELETE statements, each of which has a single
                // placeholder.
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                cmd.Transaction = cmd.Connection.BeginTransaction();

                // delete login
                cmd.CommandText = "DELETE FROM [login] WHERE [id] = ?";
                cmd.ExecuteNonQuery();

                // delete login department locations
                cmd.CommandText = "DELETE FROM [loginDepartmentLocation] WHERE [loginID] = ?";
                cmd.ExecuteNonQuery();

                // reset ehsTask to ADMIN if the user's login that was deleted was assigned these tasks
                cmd.Parameters.Clear();
                // Parameters were cleared just above because this statement has none. Every
                // EHSTask row whose userID no longer appears in [login], not only this login's, is
                // set to 'ADMIN'.
                cmd.CommandText = "UPDATE [EHSTask] SET [userID] = 'ADMIN' WHERE [userID] NOT IN (SELECT [userID] FROM [login])";
                cmd.ExecuteNonQuery();

                // Commit is reached only when all three statements succeed.
                cmd.Transaction.Commit();
                ret = true;
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
                saveException = e;
            } finally {
                cmd.Connection.Close();
            }
            if (saveException != null) {
                throw saveException;
            }
            return ret;
        }
    }
}
