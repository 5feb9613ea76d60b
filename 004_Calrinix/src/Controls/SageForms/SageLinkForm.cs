/*
 * Runs one payroll transfer inside a small modal progress dialog and closes itself when done. The
 * constructor creates the payroll connection, then reads connection settings and transfer switches
 * from the company data. If creating the connection throws, the error is kept, logged when the
 * form is shown, and the dialog closes at once. Otherwise Shown starts a 500 ms one-shot timer
 * whose tick launches a BackgroundWorker. The worker checks that the machine is allowed, caches
 * employee data, connects and hands off to EmployeeHelper.DoTransfer, logging failures as records
 * through the errors manager. Progress reaches the bar and label through ReportProgress. On
 * completion the form disconnects, and a 1500 ms timer sets DialogResult to close it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.SageLink.Payroll;
using System.Data;
using Calrinix.Utils;
using Calrinix.SageLink.Exceptions;

namespace Calrinix.Controls.SageForms
{
	public class SageLinkForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Copied from company data in the constructor and read on the worker thread, which
        /// transfers only when this is true.
        /// </summary>
        private bool payrollLinkEnabled;
        private string sageDatabaseLocation= "";
        private string sageUsername = "";
        private string sagePassword = "";
        private bool autoGenerationOfNINumbers;
        private bool transferOnShutdown;
        private bool transferEmployees;
        private bool transferAbsences;
        private string loginName = String.Empty;

        /// <summary>
        /// Shared between the worker and the progress handlers to scale each module's progress into
        /// an overall percentage. The worker resets both at the start of each run.
        /// </summary>
        private int modulesCompleted;
        private int modulesEnabled;

        /// <summary>
        /// The caller's connection manager. The UI-thread managers below are bound to it, while the
        /// worker builds its own from the same DSN.
        /// </summary>
        private AdoConnectionManager ado;

        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeAttendanceManagerData employeeAttendanceManager = new EmployeeAttendanceManagerData();
        private EmployeeBankManagerData employeeBankManager = new EmployeeBankManagerData();
        private EmployeeContactDetailsManagerData employeeContactManager = new EmployeeContactDetailsManagerData();
        private OptionManagerData optionManager = new OptionManagerData();
        private SageAllowedMachinesManagerData sageAllowedMachinesManager = new SageAllowedMachinesManagerData();
        private SageEmployeeMappingManagerData sageMappingManager = new SageEmployeeMappingManagerData();
        private SageErrorsManagerData sageErrorsManager = new SageErrorsManagerData();

        private Timer openTimer;
        private Timer closeTimer;
        private PayrollConnectionWrapper connection;
        /// <summary>
        /// Holds any exception thrown while creating the payroll connection, so the failure is
        /// reported from Shown instead of escaping the constructor.
        /// </summary>
        private Exception ctorException = null;

        private System.ComponentModel.IContainer components;
        private ProgressBar pbSageTransfer;
        private Label statusLabel;

        /// <summary>
        /// Highest whole percentage already sent by the employee progress handler. It starts at -1
        /// so that a first report of 0 gets through.
        /// </summary>
        private int lastProgress = -1;

        /// <summary>
        /// If the payroll connection cannot be created, the constructor returns early, leaving the
        /// company settings unread and both timers null. SageLinkForm_Shown checks ctorException
        /// first, so neither timer is used in that case.
        /// </summary>
        public SageLinkForm(AdoConnectionManager ado, CompanyData companyData, string loginName)
		{
            InitializeComponent();

            this.ado = ado;
            SetupManagers(ado);
            this.loginName = loginName;

            try
            {
                connection = new PayrollConnectionWrapper(ado, sageErrorsManager, loginName);
            }
            catch (Exception x)
            {
                ctorException = x;
                return;
            }

            sageDatabaseLocation = companyData.getSagePayrollDatabaseLocation();
            sageUsername = companyData.getSageUsername();
            sagePassword = companyData.getSagePassword();
            payrollLinkEnabled = companyData.getPayrollLinkEnabled();
            autoGenerationOfNINumbers = companyData.getAutoGenerationOfNINumbers();
            transferOnShutdown = companyData.getTransferOnShutdown();
            transferEmployees = companyData.getTransferEmployees();
            transferAbsences = companyData.getTransferAbsences();

            openTimer = new Timer();
            openTimer.Interval = 500;
            openTimer.Tick += new EventHandler(openTimer_Tick);

            closeTimer = new Timer();
            closeTimer.Interval = 1500;
            closeTimer.Tick += new EventHandler(closeTimer_Tick);
		}

        /// <summary>
        /// One-shot: the timer disables itself first so the transfer starts only once. Starting
        /// from a timer after Shown lets the dialog paint before the work begins. The heartbeat is
        /// sent as the worker starts.
        /// </summary>
        void openTimer_Tick(object sender, EventArgs e)
        {
            openTimer.Enabled = false;

            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(transferWorker_DoWork);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(transferWorker_RunWorkerCompleted);
            bg.ProgressChanged += new ProgressChangedEventHandler(transferWorker_ProgressChanged);
            bg.WorkerReportsProgress = true;

            bg.RunWorkerAsync();

            HeartbeatSender.SendHeartbeatAsync(Heartbeat.GetHeartbeatParameter(ado.getDSN(), "SageLinkStarted"));
        }

        #region Progress Events
        /// <summary>
        /// Forwards only increases in the whole percentage, so many fractional updates collapse
        /// into one ReportProgress call. For example, 12.3 then 12.9 report 12 once, and 13.1 then
        /// reports 13. The cast relies on the sender being the BackgroundWorker that the worker
        /// passed to EmployeeHelper.DoTransfer.
        /// </summary>
        void employeeHelper_TransferEmployeeProgressEvent(object sender, double progress)
        {
            if ((int)progress > lastProgress)
            {
                (sender as BackgroundWorker).ReportProgress((int)progress);
                lastProgress = (int)progress;
            }
        }
        /// <summary>
        /// Scales one module's 0-100 progress into the overall range. With 2 modules enabled, 1
        /// completed and progress 50, the value is 1*100/2 + (int)(50/2.0) = 50 + 25 = 75.
        /// </summary>
        void absenceHelper_TransferAbsenceProgressEvent(object sender, double progress)
        {
            int progressValue = modulesCompleted * 100 / modulesEnabled + (int)(progress / (Double)modulesEnabled);
            (sender as BackgroundWorker).ReportProgress(progressValue);
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Binds each UI-thread manager to its matching data-access object from the given
        /// connection manager. The constructor calls it before creating the payroll connection,
        /// which receives sageErrorsManager.
        /// </summary>
        public void SetupManagers(AdoConnectionManager ado)
        {
            employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            employeeAttendanceManager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
            employeeBankManager.setEmployeeBankManagerAdo(ado.getEmployeeBankManagerAdo());
            employeeContactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            sageAllowedMachinesManager.setSageAllowedMachinesManagerAdo(ado.getSageAllowedMachinesManagerAdo());
            sageMappingManager.setMappingManagerAdo(ado.getSageEmployeeMappingManagerAdo());
            sageErrorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
        }

        /// <summary>
        /// Must run before Connect, because the connection takes its folder and credentials from
        /// these properties.
        /// </summary>
        private void SetSageConnectionProperties()
        {
            connection.PayrollFolder = sageDatabaseLocation;
            connection.Username = sageUsername;
            connection.Password = sagePassword;
        }
        #endregion
        #region Background Worker
        /// <summary>
        /// Runs on a thread-pool thread, so it builds its own connection manager and a fresh set of
        /// managers from the same DSN instead of using the form's. Errors inside the outer try are
        /// logged, not rethrown, and the finally always reports 100 so the label ends on Complete.
        /// </summary>
        private void transferWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            AdoConnectionManager localAdo = new AdoConnectionManager(ado.getDSN(), 0);
            SageAllowedMachinesManagerData localSageAllowedMachinesManager = new SageAllowedMachinesManagerData();
            EmployeeManagerData localEmployeeManager = new EmployeeManagerData();
            EmployeeBankManagerData localEmployeeBankManager = new EmployeeBankManagerData();
            EmployeeContactDetailsManagerData localEmployeeContactManager = new EmployeeContactDetailsManagerData();
            SageErrorsManagerData localSageErrorsManager = new SageErrorsManagerData();
            EmployeeAttendanceManagerData localEmployeeAttendanceManager = new EmployeeAttendanceManagerData();
            OptionManagerData localOptionManager = new OptionManagerData();
            SageEmployeeMappingManagerData localSageMappingManager = new SageEmployeeMappingManagerData();

            localSageAllowedMachinesManager.setSageAllowedMachinesManagerAdo(localAdo.getSageAllowedMachinesManagerAdo());
            localEmployeeManager.setEmployeeManagerAdo(localAdo.getEmployeeManagerAdo());
            localEmployeeBankManager.setEmployeeBankManagerAdo(localAdo.getEmployeeBankManagerAdo());
            localEmployeeContactManager.setEmployeeContactDetailsManagerAdo(localAdo.getEmployeeContactDetailsManagerAdo());
            localSageErrorsManager.setSageErrorsManagerAdo(localAdo.getSageErrorsManagerAdo());
            localEmployeeAttendanceManager.setEmployeeAttendanceManagerAdo(localAdo.getEmployeeAttendanceManagerAdo());
            localOptionManager.setOptionManagerAdo(localAdo.getOptionManagerAdo());
            localSageMappingManager.setMappingManagerAdo(localAdo.getSageEmployeeMappingManagerAdo());

            try
            {
              Trace.WriteLine("Starting transfer worker");
              // Subscribes to the static TransferProgress event. The events carry the worker as
              // sender, and the handler casts it back to report progress.
              EmployeeHelper.TransferProgress += new EmployeeHelper.TransferProgressEventHandler(employeeHelper_TransferEmployeeProgressEvent);
              // Counts the enabled modules to split the progress range. For example, with both
              // switches on this gives 2, so finishing the employee module reports 50.
              modulesEnabled = 0;
              if (transferEmployees)
                  modulesEnabled++;
              if (transferAbsences)
                  modulesEnabled++;
              modulesCompleted = 0;

              bool machineIsLicensed = false;
              String machineName = Environment.MachineName;
              Trace.WriteLine("Checking if " + Environment.MachineName + " is allowed to run the Sage Link.");
              machineIsLicensed = localSageAllowedMachinesManager.isSageLinkAllowedForMachine(machineName);

              if (!machineIsLicensed)
              {
                Trace.WriteLine("Machine " + Environment.MachineName + " is not allowed to run the Sage Link");
              }
              else
              {
                Trace.WriteLine("Machine " + Environment.MachineName + " is allowed to run the Sage Link");
              }

              // Nothing is transferred unless the link is enabled and this machine is allowed.
              // Either way, the finally still reports 100.
              if (payrollLinkEnabled)
              {
                if (machineIsLicensed)
                {
                  // With both switches off, this exception is caught by the outer catch and logged
                  // as an internal error.
                  if (!transferAbsences && !transferEmployees)
                    throw new NotImplementedException();

                  if (transferEmployees)
                  {
                    (sender as BackgroundWorker).ReportProgress(0, "Caching Sage Payroll data, please wait...");
                    // Empty filters and zero arguments load every employee. This list, plus the
                    // bank and contact lists, is cached before the payroll connection is opened.
                    ArrayList allEsafeEmployees = localEmployeeManager.getEmployeeSearchList("", "", "", false, 0, 0, 0, 0, null);
                    List<EmployeeBankData> allEsafeBankDetails = localEmployeeBankManager.getBankDetailsList();
                    List<EmployeeContactDetailsData> allEsafeContactDetails = localEmployeeContactManager.getContactDetailsList();
                    Trace.WriteLine("Sage Payroll data cached");

                    if (allEsafeEmployees.Count > 0)
                    {
                        try
                        {
                            // Connects only when the connection is closed, applying the stored
                            // folder and credentials first. A SageException is logged with the
                            // login name, and the Open check below then decides whether the
                            // transfer goes ahead.
                            if (connection.ConnectionState == ConnectionState.Closed)
                            {
                                SetSageConnectionProperties();
                                connection.Connect();
                                Trace.WriteLine("Connected to Sage Payroll database");
                            }
                        }
                        catch (SageException x)
                        {
                            try
                            {
                                SageErrorsData sageException = new SageErrorsData();
                                sageException.setInformation("Error connecting to Sage database: " + (x as Exception).Message + ". Please contact the Employersafe helpdesk.");
                                sageException.setTimeStamp(DateTime.Now);
                                sageException.setCalrinixUsername(loginName);
                                localSageErrorsManager.save(ref sageException);
                            }
                            catch { }
                        }

                        if (connection.ConnectionState == ConnectionState.Open)
                        {
                            try
                            {
                                // Gathers the local managers, cached lists and settings into one
                                // argument object. DoTransfer receives the worker as sender so its
                                // progress events can report through it.
                                TransferArguments arguments = new TransferArguments();
                                arguments.Connection = connection;
                                arguments.EmployeeAttendanceManager = localEmployeeAttendanceManager;
                                arguments.EmployeeManager = localEmployeeManager;
                                arguments.AllEsafeBankDetails = allEsafeBankDetails;
                                arguments.AllEsafeContactDetails = allEsafeContactDetails;
                                arguments.AllEsafeEmployees = Generics.ConvertToList<EmployeeData>(allEsafeEmployees);
                                arguments.EsafeUsername = loginName;
                                arguments.GenerateNINumbers = autoGenerationOfNINumbers;
                                arguments.OptionManager = localOptionManager;
                                arguments.SageErrorManager = localSageErrorsManager;
                                arguments.SageMappingManager = localSageMappingManager;
                                arguments.TransferAbsences = transferAbsences;
                                arguments.AdoConnectionManager = localAdo;
                                EmployeeHelper.DoTransfer(sender, arguments);
                            }
                            catch (Exception x)
                            {
                                // Records any transfer failure, then closes the connection if it
                                // is still open. Failures while logging are swallowed so the
                                // worker still finishes normally.
                                try
                                {
                                    SageErrorsData sageException = new SageErrorsData();
                                    sageException.setInformation("Internal error while transferring employees to Sage database: " + x.Message + ". Please contact the Employersafe helpdesk.");
                                    sageException.setTimeStamp(DateTime.Now);
                                    localSageErrorsManager.save(ref sageException);

                                    if (connection.ConnectionState == ConnectionState.Open)
                                        connection.Disconnect();
                                }
                                catch { }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // With no employees in the local store, saves a record explaining why
                            // nothing was transferred.
                            SageErrorsData sageException = new SageErrorsData();
                            sageException.setInformation("There are no employees present in EmployerSafe to transfer to Sage Payroll. Add employees to Employersafe before attempting to run the Sage Link again.");
                            sageException.setTimeStamp(DateTime.Now);
                            localSageErrorsManager.save(ref sageException);
                        }
                        catch { }
                    }
                    // Marks the employee module as done. For example, with 1 of 2 modules complete
                    // the bar moves to 50.
                    modulesCompleted++;
                    (sender as BackgroundWorker).ReportProgress(modulesCompleted * 100 / modulesEnabled);
                  }
                }
              }
            }
            catch(Exception x)
            {
                // Catches errors from setup, the machine check and the NotImplementedException
                // above, logs them and disconnects. Each step is guarded so that a second failure
                // cannot escape the worker.
                try
                {
                    SageErrorsData sageException = new SageErrorsData();
                    sageException.setInformation(string.Format("Internal error while transferring employees to Sage database: {0}. Please contact the Employersafe helpdesk.", x.Message));
                    sageException.setTimeStamp(DateTime.Now);
                    localSageErrorsManager.save(ref sageException);
                }
                catch { }
                try
                {
                    if (connection.ConnectionState == ConnectionState.Open)
                        connection.Disconnect();
                }
                catch { }
            }
            finally
            {
              (sender as BackgroundWorker).ReportProgress(100);
            }
        }

        /// <summary>
        /// Clamps the value to the bar's range, so 130 shows as the maximum. A report without text
        /// shows a percentage and switches the bar from its initial marquee style to continuous. A
        /// report with text, such as the caching message, replaces the label and leaves the style
        /// as it was. Any report of 100 ends with Complete.
        /// </summary>
        private void transferWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbSageTransfer.Value = e.ProgressPercentage > pbSageTransfer.Maximum ? pbSageTransfer.Maximum : (e.ProgressPercentage < pbSageTransfer.Minimum ? pbSageTransfer.Minimum : e.ProgressPercentage);

            if(e.UserState == null || String.IsNullOrEmpty(e.UserState as String))
            {
                statusLabel.Text = String.Format("{0}% complete", e.ProgressPercentage);
                pbSageTransfer.Style = ProgressBarStyle.Continuous;
            }
            else
            {
                statusLabel.Text = e.UserState as String;
            }
            if (e.ProgressPercentage == 100)
                statusLabel.Text = "Complete";

        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. Disconnect errors are ignored, then the
        /// close timer keeps the final state visible for 1.5 seconds before the form closes.
        /// </summary>
        private void transferWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                connection.Disconnect();

                Trace.WriteLine("Sage Link completed - disconnected from Sage Payroll");
            }
            catch { }
            closeTimer.Enabled = true;
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Disposes the payroll connection whenever the form closes. The catch also covers an early
        /// constructor failure, where connection was never assigned.
        /// </summary>
        private void SageLinkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                connection.Dispose();
            }
            catch { }
            base.OnClosing(e);
        }

        /// <summary>
        /// When the constructor failed, saves the error as a record through the form's own errors
        /// manager. Setting DialogResult then closes the modal dialog without starting a transfer.
        /// </summary>
        private void SageLinkForm_Shown(object sender, EventArgs e)
        {
            if (ctorException == null)
            {
                openTimer.Enabled = true;
                return;
            }

            try
            {
                SageErrorsData sageException = new SageErrorsData();
                sageException.setInformation("There was an error running the Sage Link:\n" + ctorException.Message + "\n\nPlease contact the Employersafe helpdesk on 01632 960 000 for assistance.");
                sageException.setTimeStamp(DateTime.Now);
                sageErrorsManager.save(ref sageException);
            }
            catch { }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally, ending ShowDialog with
        /// OK.
        /// </summary>
        void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Enabled = false;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Windows
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region User Interface

        /// <summary>
        /// Designer layout with no control box, so the user cannot close the form. The bar starts
        /// in marquee style and the label reads Starting..., until the first report without text
        /// switches the bar to continuous.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbSageTransfer = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbSageTransfer
            // 
            this.pbSageTransfer.Location = new System.Drawing.Point(12, 12);
            this.pbSageTransfer.Name = "pbSageTransfer";
            this.pbSageTransfer.Size = new System.Drawing.Size(319, 23);
            this.pbSageTransfer.Step = 2;
            this.pbSageTransfer.TabIndex = 0;
            this.pbSageTransfer.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 38);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(52, 13);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Starting...";
            // 
            // SageLinkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(343, 67);
            this.ControlBox = false;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.pbSageTransfer);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SageLinkForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sage Payroll Link";
            this.Shown += new System.EventHandler(this.SageLinkForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SageLinkForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
