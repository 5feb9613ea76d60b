using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Workflow;
using Calrinix.Utils;
using Calrinix.Controls;
using Calrinix.Forms;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.Employee;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using DeployLX.Licensing.v3;
using Calrinix.Utils.DefectHandling;
using Calrinix.Utils.ProductUpdate;
using Calrinix.SageLink.Payroll;
using Calrinix.SchemaUpgradeEngine;

using System.Collections.Generic;

namespace Calrinix
{
	/// <summary>
	/// Main application window and program entry point.
	/// </summary>
	public partial class CalrinixForm : System.Windows.Forms.Form, ICalrinixForm
	{
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private System.Windows.Forms.Panel CalrinixForm_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CalrinixForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CalrinixForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CalrinixForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CalrinixForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
	    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _CalrinixFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _CalrinixFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _CalrinixFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _CalrinixFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _CalrinixFormAutoHideControl;
		private System.ComponentModel.IContainer components;
		EmployeeSearchControl employeeSearchControl;
		Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private CalrinixControl calrinixControl;
		private		 EmployeeControl employeeControl;
		AttendanceControl attendanceControl;

		private TaskControl taskControl;
		private	Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		SystemMaintenanceControl systemControl;
		ReportsControl reportsControl;
		private Calrinix.Forms.Controls.CalrinixTrainingControl calrinixTrainingControl;
		Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		Calrinix.SageErrorsControl sageErrorsControl1;
		Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
		
		private bool ForceClose = false;
		
		private bool ShutdownTasksTakenPlace = false;

        private BackgroundWorker updateWorker;

        private SecureLicense _license = null;

		private string datasource = string.Empty;

		private int MaxEmployees;

		private AbsenceEventManagerData absenceEventManager = new AbsenceEventManagerData();

		private OptionManagerData optionManager = new OptionManagerData();




        private static CompanyData companyDetails;

		private short connectionType;



		[STAThread]
		public static void Main(string[] args)
		{
            Stopwatch sw = Stopwatch.StartNew();				

            Application.EnableVisualStyles();
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CalrinixForm_UnhandledException);
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            try
            {
				// The instance check runs before any connection or login so a second copy exits
				// without touching the database.
				if (tolerantIsInstanceRunning())
                {
                    System.Windows.Forms.MessageBox.Show(Application.ProductName + " is already running on this machine.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
                }

                short authenticationType = 0;
                string server = string.Empty;
                bool runApplication = false;

                // The first argument is the server or data source and the optional second is the
                // authentication type; short.Parse throws on a non-numeric value, which is not
                // caught here.
                if (args.Length > 0)
                {
                    server = args[0];
                    if (args.Length > 1)
                    {
                        authenticationType = short.Parse(args[1]);
                    }
                }

                ado = new AdoConnectionManager(server, authenticationType);

                Exception ex;
                if(!TestConnection(ado, out ex))
                {
                    string err = "Could not connect to the Employersafe database." + "\n\n" +

                                "\nPlease contact the Employersafe helpdesk on 01632 960000 for assistance." + "\n\n" +
                                ExceptionHelpers.GetStackTraceRecursive(ex);
                    System.Windows.Forms.MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var loginForm = new LoginForm();
                loginForm.setLoginManagerAdo(ado.getLoginManagerAdo());
                DialogResult login = loginForm.ShowDialog();

                if (login == System.Windows.Forms.DialogResult.OK) //Login successful - proceed with normal operation
                {
                    loginName = loginForm.getUsername();
                    runApplication = true;

                    // An Access database that fails the read-only check ends the process here,
                    // before any schema upgrade is attempted.
                    DoDatabaseReadOnlyCheck();
                }
                else if (login == System.Windows.Forms.DialogResult.Cancel) //Login cancelled - ignore, and don't prompt for start
                {
                }
                else //Login attempt failed - check for possible problems, record one of them and show dialogue to user
                {
                    if (!CALRINIXDataSourceExists()) //No data source has been created
                    {
                        System.Windows.Forms.MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_NoCALRINIXDataSource, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (DatabaseNotFound()) //Data source found, but database file was not found
                    {
                        System.Windows.Forms.MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_DatabaseNotFound, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;                        
                    }
                    else if (string.IsNullOrEmpty(loginName)) //Username not set, so login attempt was not valid. End application
                    {
                        System.Windows.Forms.MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_IncorrectLoginDetails, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Restart relaunches the program so the user can try to log in again, and
                        // this instance then returns.
                        Application.Restart();
                        return;
                    }
                }

                if (!runApplication)
                {
                    return;
                }

                //Start full application
                Calrinix.SchemaUpgradeEngine.UpgradeStatus upgradeStatus = SchemaUpgradeCheck(ado, true);
                // A completed upgrade is checked again without interaction; a failed one exits the
                // process inside ProcessSchemaUpgradeResult.
                if (!ProcessSchemaUpgradeResult(upgradeStatus))
                {
                    return;
                }

                // Document settings are set up before the migration check, because the wizard
                // reads the saved documents location from them.
                DocumentLocationSetup(ado);

                if (CheckMigrationRequired(ado))
                {
                    if (System.Windows.Forms.MessageBox.Show("The locations of stored employee documents and photos need to be updated to be compatible with changes to Employersafe.\n\nAfter the wizard is finished, Employersafe will restart. Do you wish to run a wizard which will help you with this conversion?.", Application.ProductName, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // After a finished wizard the program returns so it can be started again
                        // with the updated locations; a cancelled wizard lets start-up continue.
                        if (startMigrationWizard(ado))
                        {
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The locations of stored employee photos and documents have not been updated at this time.\n\nYou will be prompted again the next time you start Employersafe.", Application.ProductName, MessageBoxButtons.OK);
                    }
                }

                // companyDetails must be loaded before PayrollLinkSetup, which reads the payroll
                // link flags from it.
                companyDetails = CompanyManagerData.CompanySetup(ado);
                FtpSettingsManagerData.FtpSetup(ado);

                CheckNINumbers(ado);

                PayrollLinkSetup(ado.getDSN());

                try
                {
                    HolidayYearManagerData.CheckBankHolidays(ado.getDSN());
                }
                catch (FormatException)
                {
                    Trace.WriteLine("FormatException occurred in CheckBankHolidays()");
                }
                catch (Exception dateException)
                {
                    System.Windows.Forms.MessageBox.Show("There is a problem with your holiday year configuration. Please contact the CALRINIX Helpdesk on 01632 960000 for assistance, quoting the following debugging information: \r\n\r\n" + dateException, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                try { LoginProfileManagerData.NormaliseLoginProfileTables(ado.getDSN()); }
                catch ( Exception normaliseException )
                {
                    System.Windows.Forms.MessageBox.Show( "There was an error while upgrading your user profiles. Please contact the CALRINIX Helpdesk on 01632 960000 for assistance, quoting the following message:" + System.Environment.NewLine + System.Environment.NewLine + normaliseException.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return;
                }

                CalrinixForm frm = new CalrinixForm(server, authenticationType, loginName);
                Application.Run(frm);
                // we need to dispose of the splash form here if we are actually 
                // closing the mainform before it has loaded
                Calrinix.Forms.SplashForm.CloseSplash();
            }
            catch (NoLicenseException)
            {
                Calrinix.Forms.SplashForm.CloseSplash();
                System.Windows.Forms.MessageBox.Show("No licence available. Please contact the Employersafe Helpdesk on 01632 960000 for assistance.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The session-ended heartbeat carries the total run time measured from the very start
            // of Main.
            HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter("SessionEnded", FtpSettingsManagerData.GetClientId(ado), sw.Elapsed.ToString()), false);
		}

        /// <summary>
        /// Process the result of the schema upgrade
        /// </summary>
        /// <param name="upgradeStatus">Upgrade status returned from the upgrade engine</param>
        /// <returns>False if the application should not continue</returns>
        private static bool ProcessSchemaUpgradeResult(Calrinix.SchemaUpgradeEngine.UpgradeStatus upgradeStatus)
        {
            switch (upgradeStatus)
            {
                case UpgradeStatus.UpgradeRequestedAndFailed:
                    // Environment.Exit ends the process at once, so the return that follows is
                    // never reached.
                    Environment.Exit(0);
                    return false;
                case UpgradeStatus.UpgradeCompleted:
                    // After an upgrade the check is repeated non-interactively so any further
                    // pending upgrade step is also applied; the nested result is not returned.
                    Calrinix.SchemaUpgradeEngine.UpgradeStatus finalStatus = SchemaUpgradeCheck(ado, false);
                    ProcessSchemaUpgradeResult(finalStatus);
                    break;
                default:
                    break;
            }
            return true;
        }

        private static void DoDatabaseReadOnlyCheck()
        {
            if (ado.isAccessConnection())
            {
                string databaseLocation = ado.getDatabaseLocation();
                // An empty database location skips the read-only check instead of failing it.
                if (!(string.IsNullOrEmpty(databaseLocation)) && !StartupChecks.ReadOnlyCheck(databaseLocation))
                {
					Environment.Exit(0);
				}
            }
        }

        static void ShowProgressForm()
        {
            Trace.WriteLine(Application.VisualStyleState);
               GenericProgressDialogue dlg = new GenericProgressDialogue();
               dlg.UpdateText("Locating database, please wait...");
			dlg.TopMost = true;
			dlg.ShowDialog();
        }

        /// <summary>
        /// Attempts to open database connection once - if any errors are found, processing will fail within a few seconds and supply a user friendly error to the user, returning false
        /// </summary>
        /// <param name="ex">If function fails, reference to the exception that was thrown when attempting to connect. Otherwise, null</param>
        /// <returns>True on success, false on failure</returns>
        static bool TestConnection(AdoConnectionManager ado, out Exception ex)
        {
            string dsn;
            try
            {
                dsn = ado.getDSN();
            }
            catch(System.Data.Odbc.OdbcException odbcException)
            {
                ex = odbcException;
                return false;
            }

            // create a worker thread.   The progress will be displayed in the main thread as the worker - which will send
            // status reports to the main thread, will have to try to connect - if this can't be completed in 2 seconds we will
            // divert the main thread to load a Progress dialog, which will keep updating while the worker thread works away
            // hopefully giving us the feeling we are getting something done.
			
            var testWorker = new BackgroundWorker();
			testWorker.DoWork += new DoWorkEventHandler(connectionTestWorker_DoWork);
			testWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(connectionTestWorker_RunWorkerCompleted);
			testWorker.RunWorkerAsync(dsn);
			
			Stopwatch sw = Stopwatch.StartNew();
			
			
			// a new thread (for the connection form)
			Thread t = null;
			
			var progDialog = new Thread(ShowProgressForm);
			progDialog.IsBackground = true;
			t = progDialog;
			
			// start the form as a thread if the Test Thread hasn't completed
			// after 2 seconds.
			// feel it wise not to start the showing of the progress dialog
			// until we know we are taking a while over this
			while (connectionTestResult == null)
			{
				// The progress dialogue only appears once the test has run past 2000 ms, the
				// static started flag is still clear and the FeedbackWhileConnecting option is on,
				// so a fast connection never flashes a window.
				if (sw.ElapsedMilliseconds > 2000 && !started && AppConfig.GetBooleanOptionValue("FeedbackWhileConnecting"))
				{
					started = true;
					t.Start();
				    while (!t.IsAlive) ; 
				}
				// The completed handler sets connectionTestResult, so this loop must keep pumping
				// messages for the worker's completion to be delivered; Sleep alone would spin
				// forever.
				Application.DoEvents();
				Thread.Sleep(100);
			}
			
			if (started)
			{
				
				// if the progress message isn't displayed on screen for at least 3 seconds
				// adjust to make it at least 3 seconds otherwise users don't have time to
				// glance at the progress message and see we are doing something useful.
				if (sw.ElapsedMilliseconds < 3000) Thread.Sleep(3000 - (int)sw.ElapsedMilliseconds);
				
				if (t.IsAlive)
				{
					t.Abort();
					// wait for the thread to close
					while (t.IsAlive) ;
				}
			}
			
			// if the connection test returned an exception its connectionTestResult will be an Exception.
			// return false and hand that exception back to the caller
			if (connectionTestResult is Exception)
			{
				ex = (Exception)connectionTestResult;
				return false;
			}

            ex = null;
            return true;
        }

        static bool DatabaseNotFound()
        {
            bool databaseWasNotFound = false;

            if (ado.isAccessConnection())
            {
                // The stored location has no extension, so ".mdb" is appended before testing for
                // the file.
                if (!File.Exists(string.Format("{0}.mdb", ado.getDatabaseLocation())))
                {
                    databaseWasNotFound = true;
                }
            }
            else //No database file is referenced/errors, so test connection. This is the equivalent of an unplugged SQL Server DB.
            {
                OdbcCommand sql = new OdbcCommand();

                try
                {
                    sql.Connection = (OdbcConnection)ado.getConnection();
                    sql.Connection.Open();
                }
                catch (Exception)
                {
                    databaseWasNotFound = true;
                }
                finally
                {
                    sql.Connection.Close();
                }
            }
            return databaseWasNotFound;
        }

        /// <summary>
        /// Checks existence of data source
        /// </summary>
        /// <returns>true if the data source exists, false if not.</returns>
        static bool CALRINIXDataSourceExists()
        {
            bool dataSourceExists = true;
            IDbConnection conn = ado.getConnection();
            try
            {
                conn.Open();
            }
            catch (OdbcException ex)
            {
                // Only the ODBC "Data source name not found" message marks the data source as
                // missing; any other open failure still counts as present.
                if (ex.Message.Contains("Data source name not found"))
                {
                    dataSourceExists = false;
                }
            }
            return dataSourceExists;
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ProblemReporter.ReportProblemGUI(e.Exception, false);
        }

        static void CalrinixForm_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ProblemReporter.ReportProblemGUI((Exception)e.ExceptionObject, false);
        }

		
		/// <summary>
        /// Stores the result of the connection test
		/// </summary>
		static void connectionTestWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			connectionTestResult = e.Result;
		}

        /// <summary>
        /// Runs connection test within a background thread
        /// </summary>
        static void connectionTestWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A fresh connection manager is built from the DSN string on this thread instead of
            // sharing the static one with the UI thread.
            AdoConnectionManager ado = new AdoConnectionManager(e.Argument as string, 0);
            bool connected = false;
            IDbConnection conn = null;
            try
            {
                // this is the time consuming bit, which might cause the main thread to
                // divert into showing the Progress Dialog if it exceeds 2 seconds
                conn = ado.getConnection();
                // A connection that getConnection already returned open is left open by the
                // finally block; only one this method had to open itself is closed.
                connected = (conn.State == ConnectionState.Open);
                
                if (!connected)
                    ado.getConnection().Open();
            }
            catch (Exception ex)
            {
				// if we can't create the connection let the main thread know
				// log the Exception object for the initiator of the thread to see
                e.Result = ex;
                return;
            }
            finally
			{
                if (!connected && conn != null)
                {
                    conn.Close();
                }
			}

            // otherwise, if all is well, make a note of it
            e.Result = true;
        }

        static bool CheckMigrationRequired(AdoConnectionManager ado)
        {
            bool migrationRequired = false;
            string enableWizardSetting = ConfigurationManager.AppSettings["EnableMigrationWizard"];
            if (!string.IsNullOrEmpty(enableWizardSetting))
            {
                // The wizard can be switched off in the application settings with "false", "off"
                // or "no" in any letter case; any other value, or none, leaves it on.
                if (enableWizardSetting.Equals("false", StringComparison.InvariantCultureIgnoreCase) || enableWizardSetting.Equals("off", StringComparison.InvariantCultureIgnoreCase) || enableWizardSetting.Equals("no", StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }

            if (DocumentMigrationRequired() || PhotoMigrationRequired())
            {
                migrationRequired = true;
            }

            return migrationRequired;
        }

        static bool DocumentMigrationRequired()
        {
            bool required = false;
            employeeDocumentManager.setEmployeeDocumentManagerAdo(ado.getEmployeeDocumentManagerAdo());
            ArrayList documents = employeeDocumentManager.getDocumentList();
            if (documents != null && documents.Count > 0)
            {
                foreach (EmployeeDocumentData doc in documents)
                {
                    // A document needs migrating only if its stored name is an absolute path to a
                    // file that still exists; relative names are already migrated.
                    if (Path.IsPathRooted(doc.getFilename()) && (File.Exists(doc.getFilename())))
                    {
                        required = true;
                        break;
                    }
                }
            }
            return required;
        }

        static bool PhotoMigrationRequired()
        {
            bool required = false;
            mediaManager.setEmployeeMediaManagerAdo(ado.getEmployeeMediaManagerAdo());
            ArrayList photos = mediaManager.getMediaList();
            if (photos != null && photos.Count > 0)
            {
                foreach (EmployeeMediaData photo in photos)
                {
                    // Unlike documents, any absolute photo path needs migrating whether or not the
                    // file exists.
                    if (Path.IsPathRooted(photo.getPictureFilename()))
                    {
                        required = true;
                        break;
                    }
                }
            }
            return required;
        }

        static Calrinix.SchemaUpgradeEngine.UpgradeStatus SchemaUpgradeCheck(AdoConnectionManager ado, bool interactive)
        {
          Calrinix.SchemaUpgradeEngine.SchemaUpgradeEngine SchemaUpgradeEngine = new Calrinix.SchemaUpgradeEngine.SchemaUpgradeEngine(ado);
          SchemaUpgradeEngine.UpgradeErrorEvent += new Calrinix.SchemaUpgradeEngine.SchemaUpgradeEngine.UpgradeError(upgradeEngine_UpgradeErrorEvent);
          Calrinix.SchemaUpgradeEngine.UpgradeStatus ws = SchemaUpgradeEngine.CheckAndPerformUpgrade(false, interactive);
          if (ws == UpgradeStatus.UpgradeCompleted)
          {
              HeartbeatSender.SendHeartbeatAsync(Heartbeat.GetHeartbeatParameter(ado.getDSN(), "SchemaUpgraded"));
          }
          return ws;
        }

        static void DocumentLocationSetup(AdoConnectionManager ado)
        {
            DocumentSettingsManagerData.SetupDocumentSettings(ado);
        }

        static void PayrollLinkSetup(string dsn)
        {
            AdoConnectionManager ado = new AdoConnectionManager(dsn, 0);

            // Nothing is done unless the company has the payroll link enabled.
            if (companyDetails.getPayrollLinkEnabled())
            {
                List<string> sageInformation = PayrollDLLRegistration.RetrieveSageInformation();
                if (sageInformation != null && sageInformation.Count > 0)
                {
                    //Success!
                    if (sageInformation.Count == 1)
                    {
                        bool errorCheckingPayrollVersion = false;
                        Trace.WriteLine("Checking that Payroll version is compatible");
                        if (PayrollDLLRegistration.PayrollCompatibleWithESafe(companyDetails, sageInformation, out errorCheckingPayrollVersion))
                        {
                            try
                            {
                                Trace.WriteLine("Test connection to Payroll");
                                PayrollDLLRegistration.PayrollTest();
                            }
                            catch(System.Runtime.InteropServices.COMException)
                            {
                                PayrollDLLRegistration.SetupSage(ado, sageInformation, companyDetails, loginName, true);
                            }
                            catch(FileNotFoundException)
                            {
                                PayrollDLLRegistration.SetupSage(ado, sageInformation, companyDetails, loginName, true);
                            }
                        }
                        else
                        {
                            // A version that could not be read is only traced; a version known to
                            // be incompatible is reported to the user.
                            if (errorCheckingPayrollVersion)
                            {
                                Trace.WriteLine("Error checking Payroll version");
                                return;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show( String.Format(Calrinix.Controls.Properties.Resources.UI_SageLink_IncompatiblePayrollVersion, companyDetails.getInstalledSagePayrollVersion() ), Application.ProductName, MessageBoxButtons.OK );
                                return;
                            }
                        }
                    }
                    else if (sageInformation.Count > 1)
                    {
                        MessageDialogue updateDialogue = new MessageDialogue();
                        updateDialogue.Message = Calrinix.Controls.Properties.Resources.UI_SageLink_MultiplePayrollCopiesStartupWarning;
                        updateDialogue.MessageSubject = Calrinix.Controls.Properties.Resources.UI_SageLink_MultiplePayrollCopiesSubject;
                        updateDialogue.DoNotShowMessageAgainKey = CalrinixRegistryKey.None;
                        updateDialogue.ShowDialog();
                    }
                }
            }
        }

        static void CheckNINumbers(AdoConnectionManager ado)
        {
            EmployeeManagerData emp = new EmployeeManagerData();
            emp.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());

            ArrayList invalidNIDetails = emp.getInvalidNIDetails();

            // One error record is written for any number of invalid NI entries; a save failure is
            // only traced so start-up goes on.
            if (invalidNIDetails.Count > 0)
            {
                // Insert entry in SageErrors table
                SageErrorsData sageError = new SageErrorsData();
                    sageError.setCalrinixUsername(loginName);
                    sageError.setTimeStamp(System.DateTime.Now);
                    sageError.setInformation("National Insurance Numbers missing or incorrect. Go into the Sage Link Configuration to correct them");

                SageErrorsManagerData sageErrorsManager = new SageErrorsManagerData();
                sageErrorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());

                try
                {
                    sageErrorsManager.save(ref sageError);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        static void upgradeEngine_UpgradeErrorEvent(string errorMessage)
        {
            System.Windows.Forms.MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Checks running applications to see if "CALRINIX" is found, and if it shares a session with this application
        /// </summary>
        /// <returns>Bool: true/false</returns>
        private static bool tolerantIsInstanceRunning()
        {
            // An instance that is still closing down is given about ten seconds to finish
            // before this instance reports that another copy is running.

            const int maxWaitInSeconds = 10;

            // ensure only one instance of Employersafe.exe runs in the same user session
            if (isInstanceRunning())
            {
                // Polls every 500 ms for up to 21 rounds (about 10.5 seconds), returning as soon
                // as the other copy has gone.
                for (int w = 0; w <= maxWaitInSeconds * 2; w++)
                {
                    Thread.Sleep(500);

                    if (!isInstanceRunning())
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }
        
	private static bool isInstanceRunning()
	{
            try
            {
				// Get identity of the currently executing assembly
				Assembly ThisAssm = Assembly.GetExecutingAssembly();
				// Extract the assembly's short name
				string exeName = ThisAssm.GetName().Name;
				// Ask the system for a list of all processes with the above short name 
				Process[] p_all = Process.GetProcessesByName(exeName);

				Process p_this = Process.GetCurrentProcess();
				FileVersionInfo ThisVersionInfo = FileVersionInfo.GetVersionInfo(ThisAssm.Location);
				bool isRunning = false;

				// Now loop on each delivered process to check if one of them is Employersafe
				for (int i = 0; i < p_all.Length; ++i)
				{
	                if (p_all[i] == null)
	                    continue;

	                if (p_all[i].ProcessName.CompareTo(exeName) != 0)
	                    continue;

                    // Only other processes in the same user session count, so separate Terminal
                    // Services or fast-user-switching sessions may each run their own copy.
                    if (p_all[i].Id == p_this.Id || p_all[i].SessionId != p_this.SessionId)
                        continue;

        	        // Reading MainModule of another process can throw, for example across bitness
        	        // or permissions; the catch below then reports no instance running.
        	        FileVersionInfo ThatInstance = p_all[i].MainModule.FileVersionInfo;

                    // We just have found a running copy of the signed Employersafe.exe, but this 
                    // doesn't guarantee it is real Employersafe. To make it more secure, we queried 
                    // the running app for its versioning information and compare what was retrieved 
                    // with the ones owned by the current instance. The attributes that we compare here 
                    // are:
                    //
                    // CompanyName 
                    // OriginalFilename & ProductName

					if (ThatInstance.CompanyName.CompareTo(ThisVersionInfo.CompanyName) != 0)
						continue;

					if (ThatInstance.OriginalFilename.CompareTo(ThisVersionInfo.OriginalFilename) != 0)
						continue;

					if (ThatInstance.ProductName.CompareTo(ThisVersionInfo.ProductName) != 0)
						continue;

                    // We found it!!! Leave the for loop here and indicate we are running
    				isRunning = true;
					break;
                }

				// False when no matching process was found, including when the name list holds
				// only this process.
				return isRunning;
            }
            catch (Exception Ex)
            {
                // Having problems determining if another instance is running...
				// Fail safe -- if we aren't certain, assume not and accept the (very low) change that the user is trying to open a new instance.
				System.Diagnostics.Trace.WriteLine("Could not determine if Employersafe was already started - failing safe and assuming it was not. Win32Exception.Message: " + Ex.Message);
				// Any failure while inspecting processes is treated as no other instance, so
				// start-up is never blocked by a probing error.
				return false;
            }
        }

        static bool startMigrationWizard(AdoConnectionManager ado)
        {
            MigrationWizardForm migrationWizard = new MigrationWizardForm(ado);
            DocumentSettingsManagerData docSettings = new DocumentSettingsManagerData();
            docSettings.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());
            // Settings record 0 holds the saved documents location that the wizard starts from, if
            // one exists.
            DocumentSettingsData documentSettings = docSettings.getDocumentSettings(0L);
            if (documentSettings != null)
            {
                MigrationWizardForm.DocumentLocation = documentSettings.getSavedDocumentsLocation();	
            }

            if (migrationWizard.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            return true;
        }

		public CalrinixForm()
		{
			// The parameterless constructor is only for the designer; at run time the
			// three-argument constructor must be used.
			if (!this.DesignMode) {
				throw new NotImplementedException("Use CalrinixForm(string datasource, short connectionType, string user) instead.");
			}

			// Required for Windows Form Designer support
			InitializeComponent();
		}

		public CalrinixForm(string datasource, short connectionType, string user)
		{
            if ( ! this.DesignMode )
            {
                // Validate throws NoLicenseException when no licence is available, which Main
                // catches to show its message.
                HeartbeatSender.SendHeartbeatAsync(Heartbeat.GetHeartbeatParameter(ado.getDSN(), "Startup"));

                DeployLX.Licensing.v3.LicenseValidationRequestInfo licenseInfo = new DeployLX.Licensing.v3.LicenseValidationRequestInfo();
                try
                {
                    LicenseFile licenseFile = new LicenseFile();
                    // A licence file that is missing or unreadable is ignored, and validation goes
                    // ahead without it.
                    licenseFile.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "employersafe.lic"));
                    licenseInfo.LicenseFile = licenseFile;
                }
                catch (SecureLicenseException)
                {
                }
                licenseInfo.SupportInfo = DeployLX.Licensing.v3.LicenseHelpAttribute.GetSupportInfo(this.GetType());
                licenseInfo.SupportInfo.Product = "Employersafe";
                licenseInfo.SupportInfo.Phone = "01632 960000";
                licenseInfo.SupportInfo.Email = "support@helpdesk.example";
                licenseInfo.SupportInfo.Company = "Example Software Ltd";

                _license = DeployLX.Licensing.v3.SecureLicenseManager.Validate(this, null, licenseInfo);
            }

            Calrinix.Forms.SplashForm.StartSplash(typeof(CalrinixForm), "Employersafe.bmp");

			// Required for Windows Form Designer support
			InitializeComponent();

			this.connectionType = connectionType;
			this.datasource = datasource;

			ApplicationData appData = new ApplicationData();
			appData.setUser(user);
			appData.setAdoConnectionManager(this.getAdoConnectionManager());

			companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());

			this.Tag = appData;

			CheckNumEmployees();

			Calrinix.Forms.SplashForm.CloseSplash();

            FormWindowState fws = this.WindowState;
            // The window state may be changed so the form fits a screen smaller than 1024 by 768.
            StartupChecks.CheckScreen(new Size(1024, 768), ref fws);
            if (this.WindowState != fws)
            {
                this.WindowState = fws;
            }
		}

		#region IDisposable Members

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				taskControl.Tag = 1;
				employeeSearchControl.Tag = 1;
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Message Handling

		protected override void WndProc(ref Message m)
		{
			// Intercept the system close command
			if (m.Msg == 274 && (int)m.WParam == 0xF060)
			{
				DoShutdownTasks();
				base.WndProc (ref m);
				return;
			}
			base.WndProc (ref m);

		}

		#endregion

		public SecureLicense DeployLXLicence
		{
			get { return _license; }
		}
		
		#region ICalrinixForm Members

		public CompanyManagerData CompanyManager
		{
			get { return companyManager; }
		}

	    private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
	    {
	        AdoConnectionManager ado = new AdoConnectionManager(CalrinixForm.ado.getDSN(), 0);

	        // The update check waits ten seconds so it does not compete with start-up work.
	        System.Threading.Thread.Sleep(10000);
            try
            {
                UpdateDetails updateDetails;
                if (UpdateChecker.IsUpdateAvailable(true, FtpSettingsManagerData.GetClientId(ado), out updateDetails))
                {
                    e.Result = updateDetails;
                }
                else
                {
                    e.Result = null;
                }
            }
            catch (Exception)
            {
                // fail silently
            }
        }

        private void updateWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
	    {
	        // The update form opens only when the worker returned UpdateDetails.
	        if ( e != null && e.Result != null && e.Result.GetType() == typeof( UpdateDetails ) )
	        {
	            UpdateForm updateForm = new UpdateForm();
	            updateForm.updateDetails = (UpdateDetails) e.Result;
	            updateForm.ClientID = FtpSettingsManagerData.GetClientId( ado );

	            updateForm.ShowDialog();
	        }
        }

        private void updateForm_OptionButtonClicked(object sender, EventArgs e)
        {
            MessageBox.Show("Employersafe's update otions dialogue would be shown now");
        }

        #endregion

		/// <summary>
		/// Event fired when Form is closing.
		/// Runs the shutdown tasks.
		/// </summary>
		protected void CalrinixForm_FormClosing( object sender, EventArgs e )
		{
			DoShutdownTasks();
		}
    }
}
