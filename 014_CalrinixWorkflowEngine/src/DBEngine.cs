/*
 * Runs SQL against a database reached through an ODBC data source name, over two separate static
 * connections. An ODBC connection serves scalar queries and DataTable reads, and an ADODB
 * connection serves recordsets and non-scalar statements. All state is static, so every caller
 * shares the chosen DSN, both connections and their connected flags. The ODBC path opens and
 * closes per scalar query, but the ADODB connection is kept once open, so SetDSN or ResetDSN after
 * that point does not move ADODB calls to the new source. Execution errors are logged and become
 * -1 or an unopened recordset; errors while opening a connection are not caught here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Calrinix.WorkflowEngine
{
    public sealed class DBEngine
    {
        /// <summary>
        /// ODBC objects shared by Connect, ExecQuery and GetData2; each call replaces comm and
        /// reader with new instances.
        /// </summary>
        private static OdbcConnection conn;
        private static OdbcCommand comm;
        private static OdbcDataReader reader;

        //A variable to hold the simple connection string template
        private static string simpleConnStrTemplate = "Dsn={0}";

        //Connection String to the Calrinix Database
        private static string ConnString
        {
            get
            {
                return string.Format(simpleConnStrTemplate, DSN);
            }
        }

        /// <summary>
        /// Ignores dsn and always returns the same fixed user and password; both Connect and
        /// _Connect take their credentials from here.
        /// </summary>
        private static void CheckForAccess(string dsn, out string user, out string pass)
        {
            user = "Calrinix";
            pass = "DB_PASSWORD_PLACEHOLDER";
            return;
        }

        /// <summary>
        /// Searches the machine-wide ODBC.INI registry key, then the current user's, matching names
        /// case-insensitively, and reports whether the Driver value contains odbcjt32.dll. A DSN
        /// found in neither place throws ArgumentException.
        /// </summary>
        private static bool IsAccess(string dsn)
        {
            Microsoft.Win32.RegistryKey key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("ODBC").OpenSubKey("ODBC.INI");
            IList l1 = key1.GetSubKeyNames();
            foreach (string s in l1)
            {
                if (s.ToLower().Equals(dsn.ToLower()))
                {
                    string driver = key1.OpenSubKey(dsn).GetValue("Driver").ToString();
                    return  driver.ToLower().Contains("odbcjt32.dll");
                }
            }

            Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("ODBC").OpenSubKey("ODBC.INI");
            IList l2 = key2.GetSubKeyNames();
            foreach (string s in l2)
            {
                if (s.ToLower().Equals(dsn.ToLower()))
                {
                    string driver = key2.OpenSubKey(dsn).GetValue("Driver").ToString();
                    return driver.ToLower().Contains("odbcjt32.dll");
                }
            }

            throw new ArgumentException("DSN doesn't exist in the system");

        }

        //Property to access DSN
        private static string DSN
        {
            get
            {
                // dsnToUse wins only when non-null and non-empty; ResetDSN sets it to empty, which
                // makes this fall back to defaultDSN.
                if (dsnToUse != null && dsnToUse.Length > 0)
                {
                    return dsnToUse;
                }
                return defaultDSN;
            }
        }

        public static void SetDSN(string dsn)
        {
            // Null and empty names are ignored and the current DSN stays in effect; the
            // one-argument LogInfo writes nothing, so these cases leave no log entry.
            if (dsn == null)
            {
                Logger.LogInfo("Null DSN");
                return;
            }

            if (dsn == string.Empty)
            {
                Logger.LogInfo("Empty DSN");
                return;
            }

            dsnToUse = dsn;
        }

        public static void ResetDSN()
        {
            dsnToUse = string.Empty;
        }

        /// <summary>
        /// A null argument gives back a new, never-opened recordset; anything else is turned into a
        /// query string with ToString and run through GenerateRecordSet.
        /// </summary>
        public static ADODB.Recordset GetDC(object obj)
        {
            ADODB.Recordset lRS = new ADODB.RecordsetClass();
            if (obj != null)
            {
                lRS = DBEngine.GenerateRecordSet(obj.ToString());
            }
            return lRS;
        }

        public static object ExecuteQuery(string query)
        {
            Logger.LogInfo("Execute Query: " + query,true);
            return DBEngine.ExecuteQuery(query, false);
        }

        /// <summary>
        /// Opens the ODBC connection if needed and closes it after the single query, so each call
        /// pays for a connect and this path leaves no ODBC connection open.
        /// </summary>
        public static object _ExecuteQuery(string query, bool bScalar)
        {
            if (!bConnected)
            {
                Connect();
            }
            if (!bConnected)
            {
                return -1;
            }
            object ret =  ExecQuery(query, bScalar);
            DisConnect();
            return ret;
        }

        /// <summary>
        /// Builds its own OleDbConnection from ConnString instead of the shared one; a scalar call
        /// returns ExecuteScalar's result at once, and any exception is logged and gives -1.
        /// </summary>
        private static object ExecQueryOle(string query, bool bScalar)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(ConnString);
                conn.Open();
                OleDbCommand comm = conn.CreateCommand();
                comm.CommandText = query;
                if (bScalar)
                {
                    return comm.ExecuteScalar();
                }
                object retVal = comm.ExecuteNonQuery();
                comm.Dispose();
                conn.Close();
                conn.Dispose();
                return retVal;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                return -1;
            }
        }

        private static object ExecQuerySQL(string query, bool bScalar)
        {
            try
            {
                SqlConnection conn = new SqlConnection(ConnString);
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = query;
                if (bScalar)
                {
                    return comm.ExecuteScalar();
                }
                object retVal = comm.ExecuteNonQuery();
                comm.Dispose();
                conn.Close();
                conn.Dispose();
                return retVal;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                return -1;
            }
        }
        
        
        
        /// <summary>
        /// Needs conn already opened by Connect. Scalar queries run without a transaction; other
        /// statements run inside a transaction committed right after ExecuteNonQuery, and the
        /// affected-row count is returned. Any exception is logged and gives -1.
        /// </summary>
        private static object ExecQuery(string query, bool bScalar)
        {
            try
            {
                comm = conn.CreateCommand();
                comm.CommandText = query;
                if (bScalar)
                {
                    return comm.ExecuteScalar();
                }

                comm.Transaction = comm.Connection.BeginTransaction();

                object retVal = comm.ExecuteNonQuery();

                comm.Transaction.Commit();

                comm.Dispose();

                return retVal;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                return -1;
            }

        }

        public static ADODB.Recordset GenerateRecordSet(string query)
        {
            return GenerateRecordSet(query, 0);
        }

        public static object ExecuteQuery(string query,bool bScalar)
        {

            // Scalar queries go through the ODBC connection, which _ExecuteQuery opens and closes
            // again; everything else uses the long-lived ADODB connection.
            if (bScalar)
            {
                return _ExecuteQuery(query, bScalar);
            }
            Logger.LogInfo("Using ADODB.Command for ExecuteQuery");
            if (!bConnected2)
            {
                _Connect();
            }

            if (bConnected2)
            {
                try
                {
                    object RecordsAffected;
                    object Missing = System.Reflection.Missing.Value;
                    ADODB.Command comm = new ADODB.CommandClass();
                    comm.CommandText = query;
                    comm.ActiveConnection = adoConn;
                    comm.CommandType = ADODB.CommandTypeEnum.adCmdText;
                    // Missing.Value leaves the optional parameters argument unset; ADODB fills
                    // RecordsAffected, which is returned as the result.
                    comm.Execute(out RecordsAffected, ref Missing, 0);
                    return RecordsAffected;
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Opens a client-side, keyset, optimistic-locking recordset on the shared ADODB
        /// connection. If it opens but is at EOF, the query runs again with count raised by one per
        /// open: a query that keeps returning no rows is opened with count 0 through 9, ten times
        /// in all, and the tenth empty recordset is returned. If Open throws, the error is logged
        /// and the unopened recordset is returned without retrying.
        /// </summary>
        public static ADODB.Recordset GenerateRecordSet(string query, int count)
        {          
            Logger.LogInfo("Generate Recordset: " + query,true);
            ADODB.Recordset rs = new ADODB.RecordsetClass();
            bool opened = false;
            if (!bConnected2)
            {
                _Connect();
            }
            
            if (bConnected2)
            {
                try
                {
                    rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                    rs.Open(query, adoConn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 0);
                    opened = true;
                    count = count + 1;
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                }
            }
            if (opened && rs.EOF && count < 10)
            {
                rs = GenerateRecordSet(query,count);
            }

            return rs;
        }

        /// <summary>
        /// Opens the ODBC connection if needed and leaves it open; if no connection results, an
        /// empty, unnamed DataTable is returned.
        /// </summary>
        private static DataTable GetData(string query)
        {
            DataTable dt = new DataTable();
            if (!bConnected)
            {
                Connect();
            }

            if (bConnected)
            {
                dt = GetData2(query);
            }
            return dt;
        }

        /// <summary>
        /// Columns come from schema-table columns 0 and 5, which in the standard schema table are
        /// the column name and its .NET type; rows are then copied with GetValues. An exception is
        /// logged and whatever was copied so far is returned.
        /// </summary>
        private static DataTable GetData2(string query)
        {
            DataTable dt = new DataTable("Recordset");
            try
            {
               
                comm = new OdbcCommand(query, conn);
                reader = comm.ExecuteReader();

                DataTable dtSchema = reader.GetSchemaTable();
                foreach (DataRow schemaRow in dtSchema.Rows)
                {
                    dt.Columns.Add(schemaRow[0].ToString(), schemaRow[5] as Type);
                }

                while (reader.Read())
                {
                    DataRow row = dt.NewRow();
                    object[] vals = new object[reader.FieldCount];
                    reader.GetValues(vals);
                    row.ItemArray = vals;
                    dt.Rows.Add(row);
                }
            }
            catch (Exception oe)
            {
                Logger.Log(oe);
            }
            return dt;
        }

        /// <summary>
        /// Appends uid and pwd when both are non-null and reuses an existing OdbcConnection by
        /// resetting its ConnectionString. bConnected is set only after Open succeeds, so a failed
        /// Open leaves it false and the exception reaches the caller.
        /// </summary>
        private static void Connect()
        {
            string connString = ConnString;
            string user, pass;
            CheckForAccess(DSN, out user, out pass);
            if (user != null && pass != null)
            {
                connString = connString + ";uid=" + user + ";pwd=" + pass;
            }

            if (conn == null)
            {
                conn = new OdbcConnection(connString);
            }
            else
            {
                conn.ConnectionString = connString;
            }
            conn.Open();
            DBEngine.bConnected = true;
        }

        private static void DisConnect()
        {
            conn.Close();
            bConnected = false;
        }

        private static bool bConnected = false;

        private static void _DisConnect()
        {
            adoConn.Close();
            bConnected2 = false;
        }

        /// <summary>
        /// Creates the ADODB connection once and opens it with the same DSN string and the
        /// credentials from CheckForAccess; bConnected2 is set only after Open returns.
        /// </summary>
        private static void _Connect()
        {
            if (adoConn == null)
            {
                adoConn = new ADODB.ConnectionClass();
            }
            
            string user,pass;
            CheckForAccess(DSN, out user, out pass);
            adoConn.Open(ConnString, user, pass, 0);
            bConnected2 = true;
        }

        private static string defaultDSN = "CALRINIX";
        private static string dsnToUse = string.Empty;

        private static bool bConnected2 = false;

        // An ADODB connection object
        private static ADODB.Connection adoConn;
    }
}
