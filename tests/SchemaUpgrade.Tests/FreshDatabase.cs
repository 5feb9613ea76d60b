using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;

namespace Calrinix.Tests
{
    /// <summary>
    /// A fresh database made by database/make-db.sh in a folder of its own (shim driver, calrinix.mdb and the ODBC ini
    /// files of DSN CALRINIX). When ODBCSYSINI is not set, it is pointed at this folder, so the DSN CALRINIX that the
    /// code falls back to reaches this database.
    /// </summary>
    public class FreshDatabase : IDisposable
    {
        public string Folder { get; private set; }
        public string DatabaseFile { get { return Path.Combine(Folder, "calrinix.mdb"); } }

        /// <summary>DSN-less: the shim driver and this database file, whatever ODBCSYSINI says.</summary>
        public string ConnectionString
        {
            get { return "Driver=" + Path.Combine(Folder, "libaccessqlodbc.so") + ";Database=" + DatabaseFile + ";"; }
        }

        public FreshDatabase()
        {
            string testFolder = Path.GetDirectoryName(new Uri(typeof(FreshDatabase).Assembly.CodeBase).LocalPath);
            string root = testFolder;
            while (!string.IsNullOrEmpty(root) && !File.Exists(Path.Combine(root, "database", "make-db.sh")))
                root = Path.GetDirectoryName(root);
            if (string.IsNullOrEmpty(root))
                throw new InvalidOperationException("database/make-db.sh not found above " + testFolder);

            // A short path: through the W API, unixODBC copies the database name (OdbcConnection.Database) into a
            // 100-byte buffer as two bytes a character whatever its length, so a path over 49 characters overruns it.
            Folder = Path.Combine(Path.GetTempPath(), "cdb" + Guid.NewGuid().ToString("N").Substring(0, 8));
            ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "database", "make-db.sh") + "\" \"" + Folder + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("make-db.sh failed: " + output);
            }

            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ODBCSYSINI")))
                Environment.SetEnvironmentVariable("ODBCSYSINI", Folder);
        }

        public object Scalar(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                return new OdbcCommand(sql, connection).ExecuteScalar();
            }
        }

        public void Execute(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                new OdbcCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (Exception) { }
        }
    }
}
