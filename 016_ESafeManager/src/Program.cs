using System;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Forms;
using Calrinix.Utils.DefectHandling;
using Calrinix.Utils;
using Calrinix.Data.Interfaces;
using System.Text;
using System.Security.Cryptography;
using System.Threading;
using System.Data.Odbc;
using System.Data;
using System.IO;
using System.Diagnostics;
using Calrinix.Controls.Properties;

namespace ESafeManager
{
    static class Program
    {
        static AdoConnectionManager ado;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if(args == null)
            {
                Trace.WriteLine("args was null");
            }

            foreach (string s in args)
            {
                Trace.WriteLine(s);
            }

            if (!Debugger.IsAttached)
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Program_UnhandledException);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            }
            
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string databaseLocation = "";
            string username = "";
            string password = "";
            short destination = 0;

            bool usernameAndPasswordOK = false;

            if(args.Length > 0)
            {
                username = args[0];

                if(args.Length > 1)
                {
                    password = args[1];
                }

                if(args.Length > 2)
                {
                    databaseLocation = args[2];

                    if(args.Length > 3)
                    {
                        destination = short.Parse(args[3]);
                    }
                }
            }
            else if(args.Length == 0)
            {
                MessageBox.Show(Resources.UI_ESafeManager_NoCredentials, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Application.Exit();
            }

            //bail if we can't create an ADO object.
            try
            {
                ado = new AdoConnectionManager(databaseLocation, destination);
 
                ILoginManagerAdo loginManagerAdo = ado.getLoginManagerAdo();

                usernameAndPasswordOK = loginManagerAdo.getValidLogin(username, password);

                if (!usernameAndPasswordOK && username.Length > 0 && password.Length>0)
                {
                    // check to see if we need to compare to the md5 hash of the master passphrase
                    MD5 md5 = MD5.Create();
                    byte[] data = md5.ComputeHash(Encoding.Default.GetBytes("Calrinix Employersafe"));
                    
                    StringBuilder sBuilder = new StringBuilder();
                    for (int i = 0; i < data.Length; i++)
                    {
                        sBuilder.Append(data[i].ToString("x2"));
                    }

                    usernameAndPasswordOK = password.CompareTo(sBuilder.ToString()) == 0;
                }

                if (!usernameAndPasswordOK)
                {
                    LoginForm loginForm = new LoginForm();
                    loginForm.setLoginManagerAdo(loginManagerAdo);

                    DialogResult loginResult = loginForm.ShowDialog();

                    if (loginResult == DialogResult.OK)
                    {
                        username = loginForm.getUsername();
                        usernameAndPasswordOK = true;
                    }
                    else if (loginResult != DialogResult.Cancel)
                    {
                        if(!CALRINIXDataSourceExists())
                        {
                            MessageBox.Show(Resources.UI_NoCALRINIXDataSource, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if(DatabaseNotFound())
                        {
                            MessageBox.Show(Resources.UI_DatabaseNotFound, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (string.IsNullOrEmpty(username))
                        {
                            MessageBox.Show(Resources.UI_IncorrectLoginDetails, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // start the login process again
                            Application.Restart();
                            
                        }
                    }
                }

                if (usernameAndPasswordOK)
                {
                    if (ado.isAccessConnection())
                    {
                        string databaseFilename = ado.getDatabaseLocation();
                        if (!String.IsNullOrEmpty(databaseFilename))
                        {
                            if (!StartupChecks.ReadOnlyCheck(databaseFilename))
                            {
                                Environment.Exit(0);
                            }
                        }
                    }                   
                    
                    // run the main form
                    Application.Run(new ManagerForm(databaseLocation, destination, username));
                }
            }
            catch (System.Runtime.InteropServices.SEHException saex)
            {
                MessageBox.Show(saex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ProblemReporter.ReportProblemGUI(e.Exception, false);
        }

        static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ProblemReporter.ReportProblemGUI((Exception)e.ExceptionObject, false);
        }

        //If CALRINIX Data source isn't present the connection will throw this exception when it tries to open.
        private static bool CALRINIXDataSourceExists()
        {
            bool exists = true;

            IDbConnection connection = ado.getConnection();

            try
            {
                connection.Open();
            }
            catch (OdbcException oeEx)
            {
                if (oeEx.Message.Contains("Data source name not found"))
                {
                    exists = false;
                }
            }

            return exists;
        }

        //if it is a local installation then the mdb file has to be present at the location specified
        //if it is a server installation then the db connection has to open.
        private static bool DatabaseNotFound()
        {
            bool notFound = false;

            if (ado.isAccessConnection())
            {
                if (!File.Exists(String.Format("{0}.mdb", ado.getDatabaseLocation())))
                {
                    notFound = true;
                }
            }
            else
            {
                OdbcCommand command = new OdbcCommand();

                try
                {
                    command.Connection = (OdbcConnection)ado.getConnection();
                    command.Connection.Open();
                }
                catch (Exception)
                {
                    notFound = true;
                }
                finally
                {
                    command.Connection.Close();
                }
            }

            return notFound;
        }
    }
}
