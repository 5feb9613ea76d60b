using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using Calrinix.Ado;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// A fresh database made by database/make-db.sh in a folder of its own (shim driver, calrinix.db, odbcinst.ini and
    /// odbc.ini with DSN CALRINIX), made once per test run.
    /// </summary>
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<FreshDatabase>
    {
    }

    public class FreshDatabase : IDisposable
    {
        public string Folder { get; private set; }
        public string DatabaseFile { get { return Path.Combine(Folder, "calrinix.db"); } }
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
            Folder = Path.Combine(Path.GetTempPath(), "cdt-" + Guid.NewGuid().ToString("N").Substring(0, 8));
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

            // unixODBC reads ODBCSYSINI once, at the first connection of the process: CI sets it for the whole run
            // (to a folder made by the same script); without it this run's folder serves DSN CALRINIX.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ODBCSYSINI")))
                Environment.SetEnvironmentVariable("ODBCSYSINI", Folder);
        }

        /// <summary>The data layer on this run's database.</summary>
        public AdoConnectionManager Ado()
        {
            return new AdoConnectionManager(ConnectionString);
        }

        public OdbcConnection Open()
        {
            OdbcConnection connection = new OdbcConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
