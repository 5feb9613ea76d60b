using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace WebApp.Tests
{
    // The Self Service web app (039_PelreRia) served under /PelreRia on a free local port by the xsp4 stand-in
    // (bin/XspHost.exe), over a fresh database (database/make-db.sh) with two employees and their logins, and
    // the SMTP stand-in (bin/SmtpServer.exe) on another free port. One per test run.
    public sealed class WebSite : IDisposable
    {
        public const long Employee = 101;
        public const long Manager = 102;
        public const string EmployeeUser = "ASMITH";
        public const string EmployeePassword = "apple";
        public const string ManagerUser = "BJONES";
        public const string ManagerPassword = "banana";

        private readonly string _run;
        private readonly Process _server;
        private readonly Process _smtp;

        public string BaseUrl { get; private set; }
        public int SmtpPort { get; private set; }
        public string MailFolder { get; private set; }

        public WebSite()
        {
            string root = Path.GetDirectoryName(Path.GetDirectoryName(new Uri(typeof(WebSite).Assembly.CodeBase).LocalPath));
            _run = Path.Combine("/tmp", "webapp-" + Process.GetCurrentProcess().Id);
            Run("bash", "\"" + Path.Combine(root, "database", "make-db.sh") + "\" \"" + _run + "\"");
            Environment.SetEnvironmentVariable("ODBCSYSINI", _run);
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(_run, "odbc.ini"));
            AddPeople();

            // the site: the part's folder with bin/ pointing at the build output
            string site = Path.Combine(_run, "site");
            Copy(Path.Combine(root, "039_PelreRia"), site);
            Run("ln", "-s \"" + Path.Combine(root, "bin") + "\" \"" + Path.Combine(site, "bin") + "\"");

            MailFolder = Path.Combine(_run, "mail");
            SmtpPort = FreePort();
            _smtp = Start(Path.Combine(root, "bin", "SmtpServer.exe"), SmtpPort + " \"" + MailFolder + "\"");
            int port = FreePort();
            _server = Start(Path.Combine(root, "bin", "XspHost.exe"), "--address 127.0.0.1 --port " + port + " --applications /PelreRia:\"" + site + "\" --nonstop");
            BaseUrl = "http://127.0.0.1:" + port + "/PelreRia/";

            // the first request compiles the pages it needs
            DateTime until = DateTime.Now.AddMinutes(3);
            while (true)
            {
                try
                {
                    if (new Browser(BaseUrl).Get("Login/Login.aspx").Status == 200)
                        break;
                }
                catch (WebException)
                {
                }
                if (DateTime.Now > until)
                    throw new InvalidOperationException("the web app did not answer on " + BaseUrl);
                Thread.Sleep(500);
            }
        }

        public Browser LogIn(string user, string password)
        {
            Browser browser = new Browser(BaseUrl);
            Page login = browser.Get("Login/Login.aspx");
            Page menu = browser.Post(login, "btnLogin", new Dictionary<string, string> { { "txtUserName", user }, { "txtPassword", password } });
            if (!menu.Url.Contains("MainMenu/MainMenu.aspx"))
            {
                Match message = Regex.Match(menu.Html, "MsgBoxTextMessage=\"([^\"]*)\"");
                string text = message.Success ? message.Groups[1].Value : Regex.Replace(menu.Html, "<[^>]*>|\\s+", " ");
                Assert.True(false, user + " not logged in: " + text.Substring(0, Math.Min(3000, text.Length)));
            }
            return browser;
        }

        public void Execute(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
            {
                connection.Open();
                Execute(connection, sql);
            }
        }

        public object Scalar(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
            {
                connection.Open();
                return new OdbcCommand(sql, connection).ExecuteScalar();
            }
        }

        // Ann Smith (an employee) reports to Bob Jones (a manager), both at Head Office (44) in Administration (46), each
        // with a holiday entitlement of 25 days (Employee→Other Details) and 25 days in this year's holiday year; Cara Brown
        // (Sales, 47) has no login yet. Their rows have the columns the desktop fills (title, marital status, agreed
        // contract, the other option ids 0, start date, date of birth; job, pay and hours).
        private void AddPeople()
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
            {
                connection.Open();
                Execute(connection, "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [knownAs], [gender], [disabled], [validContract], [securityLevel], [maritalStatusID], [calrinixAgreedContract], [titleID], [nationalityID], [ethnicOriginID], [religionID], [noticePeriodID], [ehsReportsTo], [startDate]) VALUES (101, 'E101', 'Smith', 'Ann', 'Ann', 0, 0, 1, 0, 6, 1, 4, 0, 0, 0, 0, 0, '2020-01-01 00:00:00')");
                Execute(connection, "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [knownAs], [gender], [disabled], [validContract], [securityLevel], [maritalStatusID], [calrinixAgreedContract], [titleID], [nationalityID], [ethnicOriginID], [religionID], [noticePeriodID], [ehsReportsTo], [startDate]) VALUES (102, 'E102', 'Jones', 'Bob', 'Bob', 1, 0, 1, 0, 6, 1, 1, 0, 0, 0, 0, 0, '2020-01-01 00:00:00')");
                Execute(connection, "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [knownAs], [gender], [disabled], [validContract], [securityLevel], [maritalStatusID], [calrinixAgreedContract], [titleID], [nationalityID], [ethnicOriginID], [religionID], [noticePeriodID], [ehsReportsTo], [startDate]) VALUES (103, 'E103', 'Brown', 'Cara', 'Cara', 0, 0, 1, 0, 6, 1, 3, 0, 0, 0, 0, 0, '2020-01-01 00:00:00')");
                Execute(connection, "UPDATE [employee] SET [dateOfBirth] = '1985-06-15 00:00:00'");
                Execute(connection, "INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [reportsTo], [departmentID], [locationID], [jobID], [reasonID], [normalHours], [basicPay], [payPeriodID], [absenceCostPerDay]) VALUES (101, 101, '2020-01-01 00:00:00', 102, 46, 44, 12, 0, 37.5, 0, 39, 0)");
                Execute(connection, "INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [reportsTo], [departmentID], [locationID], [jobID], [reasonID], [normalHours], [basicPay], [payPeriodID], [absenceCostPerDay]) VALUES (102, 102, '2020-01-01 00:00:00', 0, 46, 44, 12, 0, 37.5, 0, 39, 0)");
                Execute(connection, "INSERT INTO [employeeJob] ([id], [calrinixID], [startDate], [reportsTo], [departmentID], [locationID], [jobID], [reasonID], [normalHours], [basicPay], [payPeriodID], [absenceCostPerDay]) VALUES (103, 103, '2020-01-01 00:00:00', 102, 47, 44, 12, 0, 37.5, 0, 39, 0)");
                Execute(connection, "INSERT INTO [SelfServiceIUsers] ([Id], [Username], [Password], [Expires], [CreateDate], [SecurityLevel], [AccountDisabled], [ProfileId], [SeeDirectReport], [SeeAllSubordinates], [SeeAllEmployees], [AllowManagerToModifyRequests], [TimeSheetAccess], [EmployeeId]) VALUES (2, 'ASMITH', 'apple', 0, '2020-01-01 00:00:00', 0, 0, 3, 0, 0, 0, 0, 0, 101)");
                Execute(connection, "INSERT INTO [SelfServiceIUsers] ([Id], [Username], [Password], [Expires], [CreateDate], [SecurityLevel], [AccountDisabled], [ProfileId], [SeeDirectReport], [SeeAllSubordinates], [SeeAllEmployees], [AllowManagerToModifyRequests], [TimeSheetAccess], [EmployeeId]) VALUES (3, 'BJONES', 'banana', 0, '2020-01-01 00:00:00', 0, 0, 2, 1, 1, 0, 1, 0, 102)");
                // employees book their own holidays (requests their manager authorises)
                Execute(connection, "UPDATE [SelfServiceIProfile] SET [AllowHolidaysUpdate] = 1 WHERE [Id] = 3");
                foreach (long id in new[] { Employee, Manager })
                {
                    Execute(connection, "INSERT INTO [employeeEntitlement] ([id], [calrinixID], [entitlementType], [entitlement]) VALUES (" + id + ", " + id + ", 'Holiday', 25)");
                    Execute(connection, "INSERT INTO [employeeHolidayYear] ([id], [calrinixID], [holidayYearID], [entitlement], [elasid], [Name], [PrevYear], [Open], [StartDate], [EndDate]) SELECT " + id + ", " + id + ", [id], 25, " + id + ", [name], 0, 1, [startDate], [endDate] FROM [holidayYear] WHERE [id] = 1");
                }
            }
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from))
                if (Path.GetFileName(folder) != "bin")
                    Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        private static void Execute(OdbcConnection connection, string sql)
        {
            new OdbcCommand(sql, connection).ExecuteNonQuery();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private Process Start(string exe, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["ODBCSYSINI"] = _run;
            info.EnvironmentVariables["ODBCINI"] = Path.Combine(_run, "odbc.ini");
            Process process = Process.Start(info);
            process.OutputDataReceived += delegate { };
            process.ErrorDataReceived += delegate { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        private static void Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + arguments + " failed: " + output);
            }
        }

        public void Dispose()
        {
            foreach (Process process in new[] { _server, _smtp })
            {
                try
                {
                    if (!process.HasExited)
                        process.Kill();
                    process.WaitForExit(5000);
                }
                catch (InvalidOperationException)
                {
                }
            }
            try
            {
                Directory.Delete(_run, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition("web site")]
    public class WebSiteCollection : ICollectionFixture<WebSite>
    {
    }
}
