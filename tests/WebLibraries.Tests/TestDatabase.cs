using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;

namespace WebLibraries.Tests
{
    // A fresh SQLite stand-in database behind DSN CALRINIX (database/make-db.sh), made once per test run,
    // with the two employees the web library tests book holidays for. The libraries reach it through the
    // appSetting ConnectionString (App.config).
    internal static class TestDatabase
    {
        public const long Employee = 101;
        public const long Manager = 102;

        private static readonly object Lock = new object();
        private static bool made;

        public static void Make()
        {
            lock (Lock)
            {
                if (made)
                    return;

                string root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(TestDatabase).Assembly.Location));
                string run = Path.Combine(Path.GetTempPath(), "weblibraries-tests-" + Process.GetCurrentProcess().Id);
                ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "database", "make-db.sh") + "\" \"" + run + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process make = Process.Start(info))
                {
                    string output = make.StandardOutput.ReadToEnd() + make.StandardError.ReadToEnd();
                    make.WaitForExit();
                    if (make.ExitCode != 0)
                        throw new InvalidOperationException("database/make-db.sh failed: " + output);
                }
                Environment.SetEnvironmentVariable("ODBCSYSINI", run);
                // The run's DSN file also as the user DSN file, so no CALRINIX in a home folder wins over it.
                Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(run, "odbc.ini"));
                AppDomain.CurrentDomain.DomainUnload += delegate { Remove(run); };
                AppDomain.CurrentDomain.ProcessExit += delegate { Remove(run); };

                using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
                {
                    connection.Open();
                    AddEmployee(connection, Employee, "E101", "Smith", "Ann");
                    AddEmployee(connection, Manager, "E102", "Jones", "Bob");
                }
                made = true;
            }
        }

        private static void Remove(string run)
        {
            try
            {
                if (Directory.Exists(run))
                    Directory.Delete(run, true);
            }
            catch (IOException)
            {
            }
        }

        private static void AddEmployee(OdbcConnection connection, long id, string reference, string surname, string forename)
        {
            OdbcCommand command = new OdbcCommand("INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [gender], [disabled], [validContract]) VALUES (?, ?, ?, ?, 0, 0, 1)", connection);
            command.Parameters.AddWithValue("id", (int)id);
            command.Parameters.AddWithValue("employeeID", reference);
            command.Parameters.AddWithValue("surname", surname);
            command.Parameters.AddWithValue("forename", forename);
            command.ExecuteNonQuery();
        }
    }
}
