using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;

namespace Database.Tests
{
    /// <summary>
    /// A fresh database made by database/make-db.sh in a folder of its own (shim driver, calrinix.mdb, odbcinst.ini and
    /// odbc.ini with DSN CALRINIX), made once per test run; DSN CALRINIX points at it while the tests run.
    /// </summary>
    public class FreshDatabase : IDisposable
    {
        public string Folder { get; private set; }
        public string DatabaseFile { get { return Path.Combine(Folder, "calrinix.mdb"); } }
        public string DriverFile { get { return Path.Combine(Folder, "libaccessqlodbc.so"); } }

        /// <summary>DSN-less: the shim driver and this run's database file, whatever ODBCSYSINI says.</summary>
        public string ConnectionString
        {
            get { return "Driver=" + DriverFile + ";Database=" + DatabaseFile + ";"; }
        }

        public FreshDatabase()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (root != null && !File.Exists(Path.Combine(root, "database", "make-db.sh")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            if (root == null)
                throw new InvalidOperationException("database/make-db.sh not found above " + AppDomain.CurrentDomain.BaseDirectory);

            // kept short: OdbcConnection.Database gives at most 49 characters under unixODBC
            Folder = Path.Combine(Path.GetTempPath(), "cdb-" + Guid.NewGuid().ToString("N").Substring(0, 8));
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

            // DSN CALRINIX of this run: unixODBC reads ODBCSYSINI (the drivers and system DSNs) once, at the first
            // connection of the process, and ODBCINI (the user DSNs, which win) at every connection.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ODBCSYSINI")))
                Environment.SetEnvironmentVariable("ODBCSYSINI", Folder);
            previousOdbcIni = Environment.GetEnvironmentVariable("ODBCINI");
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(Folder, "odbc.ini"));
        }

        private readonly string previousOdbcIni;

        public OdbcConnection Open()
        {
            OdbcConnection connection = new OdbcConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ODBCINI", previousOdbcIni);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
