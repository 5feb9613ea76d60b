/*
 * Starts a Windows Forms query tool only after three command-line arguments pass a login check
 * against records read through a data-source name. Main hooks the global exception handlers first.
 * It then builds a connection string on the shared controller from the first argument and calls
 * auth to check the account and check code against the stored login. On success the account is
 * stored on the controller and the main form runs. Exit codes keep outcomes apart: 0 after a
 * normal close, -1 for bad arguments, -4 for a failed login, -2 for an SEH exception and -3 for
 * any other exception.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Utils;
using Calrinix.Utils.DefectHandling;

namespace Calrinix.QueryTool
{
    static class Program
    {
		/// <summary>
		/// Shared controller: Main sets DSNStr, then connStr through setConnStr, then userName
		/// before the form opens, so code reading these values relies on that order.
		/// </summary>
		public static SAController saController = new SAController();
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main( string[] args )
        {
            // Hookup handlers for exception handling and defect reporting
            System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Program_UnhandledException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // CatchException sends UI-thread exceptions to Application_ThreadException instead of
            // the domain handler, and it has to be set before any form or control is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Reject if we don't have necessary params
                if (args == null || args.Length != 3 || string.IsNullOrEmpty(args[0]) || string.IsNullOrEmpty(args[1]) || string.IsNullOrEmpty(args[2]))
                {
                    // Exactly three non-empty arguments are required, so two arguments, or an
                    // empty third one, end here with -1.
                    MessageBox.Show("Invalid number of arguments, expected 3.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -1;
                }

                saController.DSNStr = args[0];
                // setConnStr has to follow the DSNStr assignment because auth uses the connStr it
                // produces.
                saController.setConnStr();
                string accountInput = args[1];
                string md5input = args[2];

                // Every rejection inside auth (no logins, unknown account, empty password,
                // mismatch) returns -4, while exceptions thrown while reading the database reach
                // the catch blocks below instead.
                if (!auth(saController.connStr, accountInput, md5input))
                {
                    MessageBox.Show("Invalid username or checkcode." + Environment.NewLine + Environment.NewLine + "If this error persists please contact the Norrovo helpdesk on 0100 000 0000 for assistance.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return -4;
                }

                saController.userName = accountInput;

                // Run blocks until the main form closes, and only then is 0 returned.
                Application.Run(new Main());

                return 0;
            }
            catch(System.Runtime.InteropServices.SEHException SEHx)
            {
                System.Windows.Forms.MessageBox.Show(SEHx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return -2;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return -3;
            }

        }

        private static void Log(string message)
        {
            Trace.WriteLine("QueryTool: " + message);
        }

        /// <summary>
        /// Only the stored user IDs have their spaces removed before a case-insensitive comparison,
        /// and the first match wins. For example, a stored "AB 12" matches an input of "ab12", but
        /// an input of "ab 12" matches nothing.
        /// </summary>
        private static bool auth(string cs, string accountNoSpaces, string checkCode)
        {
            var lm_ado =  new AdoConnectionManager(cs);
            var lmData = new LoginManagerData();

            lmData.setLoginManagerAdo(lm_ado.getLoginManagerAdo());

            var logins = Generics.MakeGeneric<LoginData>(lmData.getLoginList());

            if (logins == null || logins.Count == 0)
            {
                Log("No logins found in database");
                return false;
            }

            LoginData match = null;
            foreach (var login in logins)
            {
                var acNoSpace = (login.getUserID() ?? "").Replace(" ", "");

                if (accountNoSpaces.Equals(acNoSpace, StringComparison.InvariantCultureIgnoreCase))
                {
                    match = login;
                    break;
                }
            }

            if (match == null)
            {
                Log("Login not found for account " + accountNoSpaces);
                return false;
            }

            var passwordMd5 = match.getPassword();

            if (string.IsNullOrEmpty(passwordMd5))
            {
                Log("Password for account " + accountNoSpaces + " was empty");
                return false;
            }

            // The expected check code is ToMD5 of the lower-cased stored password, so the caller
            // must hash the lower-cased value; the comparison below ignores case, so upper- or
            // lower-case hex both pass.
            var expectedPassowrdMd5 = passwordMd5.ToLower().ToMD5();

            if (string.IsNullOrEmpty(expectedPassowrdMd5))
            {
                Log("Expected MD5 came back empty");
                return false;
            }

            if (expectedPassowrdMd5.Equals(checkCode, StringComparison.InvariantCultureIgnoreCase))
                return true;

            Log("Provided MD5 didn't match account password MD5");
            return false;
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Map Application.ThreadException to AppDomain.CurrentDomain.UnhandledException
            // The EnableVisualStyles can cause this exception to be fired
            // instead of AppDomain.CurrentDomain.UnhandledException
            ProblemReporter.ReportProblemGUI(e.Exception, false);
        }

        /// <summary>
        /// Both handlers pass the exception to the same GUI reporter with the same flag, so
        /// UI-thread and other unhandled exceptions are reported alike.
        /// </summary>
        private static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ProblemReporter.ReportProblemGUI((Exception)(e.ExceptionObject), false);
        }
    }
}
