/*
 * Runs the main window's event handling. On load it gives one connection manager and the user's
 * application data to the child controls, and subscribes the form to their navigation, search and
 * warning-light events. On first show it may ask for a client ID, start the update worker and show
 * a one-off notice. Toolbar clicks are routed first by owning menu key and then by tool key prefix
 * to per-menu handlers, which check the user's profile before opening a screen, dialog or fly-out
 * pane. The payroll link handlers re-read the first company record and run a chain of checks
 * before they offer a transfer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Controls;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.Employee;
using Calrinix.SageLink.Payroll;
using Calrinix.Utils;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using DeployLX.Licensing.v3;


namespace Calrinix
{
    public partial class CalrinixForm : Form, ICalrinixForm
    {



        /// <summary>
        /// Handles the Load event of the CalrinixForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CalrinixForm_Load(object sender, EventArgs e)
        {
            // When ForceClose is set, the application exits before any handler is attached or any
            // control receives a connection, so none of the setup below runs.
            if (ForceClose)
            {
                Application.Exit();
                // The return is needed because Application.Exit does not stop this handler, and
                // without it the wiring below would still run while the application shuts down.
                return;
            }

            this.Activate();
            // The wait cursor covers all the wiring and data loading below and is reset only on
            // the last line of this method.
            this.Cursor = Cursors.WaitCursor;

            // The window title is the application's product name with " Professional" appended,
            // and the About dialog later receives this same title.
            this.Text = Application.ProductName + " Professional";

            // The employee, attendance and reports controls pull the current ApplicationData
            // through this callback, which reads the form's Tag each time they ask, so they see
            // whatever the Tag holds at that moment.
            this.employeeControl.GetApplicationData += new GetApplicationDataEventHandler(this.getApplicationData);
            this.attendanceControl.GetApplicationData += new GetApplicationDataEventHandler(this.getApplicationData);
            this.reportsControl.GetApplicationData += new GetApplicationDataEventHandler(this.getApplicationData);

            // One connection manager is created here and handed to every child control, so they
            // all share the same instance; calrinixControl receives the same one further down
            // through setManager.
            AdoConnectionManager ado = getAdoConnectionManager();
            this.employeeSearchControl.setConnectionManager(ado);
            this.employeeControl.setConnectionManager(ado);
            this.systemControl.setConnectionManager(ado);
            this.taskControl.setConnectionManager(ado);
            this.attendanceControl.setConnectionManager(ado);
            this.reportsControl.setConnectionManager(ado);

            // Selects the first entry of the employee screen combo; processEmployeeMenu later
            // reads this combo's Value to decide which employee screen to open.
            ComboBoxTool cboEmployeeScreen = this.ultraToolbarsManager.Tools["employeeScreensItem"] as ComboBoxTool;
            cboEmployeeScreen.SelectedIndex = 0;

            // Bind some events up to form level
            this.employeeSearchControl.SearchSelectEmployee += new SearchSelectEventHandler(this.searchResult);
            // The search, task and attendance controls all report a chosen employee through
            // searchResult, which closes any open fly-out and then opens that employee's details.
            this.taskControl.SearchSelectEmployee += new SearchSelectEventHandler(this.searchResult);
            this.attendanceControl.SearchSelectEmployee += new SearchSelectEventHandler(this.searchResult);

            // The home control raises these events and the form handles each one, so the form
            // decides which view, pane or dialog is shown.
            this.calrinixControl.ShowEmployeeSearch += new ShowEmployeeSearchEventHandler(this.showEmployeeSearchWindow);
            this.calrinixControl.ShowTasks += new ShowTasksEventHandler(this.showTasksWindow);
            this.calrinixControl.AddNewEmployee += new ShowAddEmployeeFormEventHandler(this.addNewEmployee);
            this.calrinixControl.ShowAttendance += new ShowAttendanceSummaryEventHandler(this.showAttendance);
            this.calrinixControl.ShowSystemMaintenance += new ShowSystemMaintenanceEventHandler(this.showSystemMaintenance);
            this.calrinixControl.ShowReports += new ShowReportsEventHandler(this.showReports);

            // The task control raises this when its warning colour may need to change;
            // updateWarningLight is also called once directly near the end of this method.
            this.taskControl.UpdateWarningLight += new UpdateWarningLightEventHandler(this.updateWarningLight);

            // Lets the employee control ask the form to update the toolbar's screen list for a
            // given screen key.
            this.employeeControl.UpdateEmployeeScreenList += new UpdateEmployeeScreenListEventHandler(this.updateEmployeeScreenList);
            this.employeeControl.ShowTasks += new ShowTasksEventHandler(this.showTasksWindow);
            // Every section control can return to the home view through showHome.
            this.employeeControl.ShowHome += new Calrinix.Forms.Controls.ShowHomeEventHandler(this.showHome);
            this.attendanceControl.ShowHome += new Calrinix.Forms.Controls.ShowHomeEventHandler(this.showHome);
            this.reportsControl.ShowHome += new Calrinix.Forms.Controls.ShowHomeEventHandler(this.showHome);
            this.systemControl.ShowHome += new Calrinix.Forms.Controls.ShowHomeEventHandler(this.showHome);

            // Set the user profile and login name
            this.getLoginProfile();

            // calrinixControl gets the shared manager only after the login profile step, and
            // receives its application data a few lines below.
            this.calrinixControl.setManager(ado);

            // Pass the application data object to the controls that need it
            ApplicationData appData = this.Tag as ApplicationData;
            // The Tag is read only after getLoginProfile has run; the as cast gives null when the
            // Tag holds no ApplicationData, and that value is passed on as it is to all three
            // controls.
            this.employeeSearchControl.setApplicationData(appData);
            this.taskControl.setApplicationData(appData);
            this.calrinixControl.setApplicationData(appData);

            // Sets the task pane colour once at start-up, with the form as sender, before the task
            // control has raised any event of its own.
            this.updateWarningLight(this, new EventArgs());

            companyDetails.getPayrollLinkEnabled();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the Shown event of the CalrinixForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CalrinixForm_Shown(object sender, EventArgs e)
        {
            // The client ID dialog appears only when the stored client ID fails this check and
            // there is either no license object or a license that is not a trial; a trial license
            // skips the dialog.
            if (!FtpSettingsManagerData.ClientIdValid(ado))
            {
                if (_license == null || (_license != null && !_license.IsTrial))
                {
                    ClientIdForm clientForm = new ClientIdForm();
                    clientForm.SetManagers(ado);
                    // The dialog is modal and owned by this form, so the update check and
                    // notification below wait until it is closed.
                    clientForm.ShowDialog(this);
                }
            }

            //The company check stops the software hanging for the master admin account
            if ((companyDetails != null) && (companyDetails.getAutoUpdateState() > 0))
            {
                // run the auto update
                this.InitialiseUpdateWorker();
            }

            // The notice is modal, so the proxy check below begins only after the user has
            // dismissed it or it was skipped.
            this.SSNotification();
            Calrinix.Utils.ProxyOptions.BeginCheckAutoProxyWithGUI();
        }

        /// <summary>
        /// SSs the notification.
        /// </summary>
        private void SSNotification()
        {
            // The notice is shown unless the registry value is exactly "1"; a missing or empty
            // value, or any other text such as "0", shows it.
            string showSSNotification = RegistryHelper.GetValue(CalrinixRegistryKey.ShowSelfServiceNotification);
            if (string.IsNullOrEmpty(showSSNotification) || showSSNotification != "1")
            {
                MessageDialogue dlg = new MessageDialogue();
                dlg.Message = "Employersafe now has a web-based Self Service module, at no extra cost, that lets your employees securely manage their own contact data, request holidays, and much more.\r\n\r\nFor more information, click \"Self Service\" on the Help menu, or call the Employersafe Helpdesk on 0161 496 0000.";
                dlg.MessageSubject = "Did you know...";
                // The dialog is given the same registry key as its do-not-show-again key, which
                // ties its option to the value read above.
                dlg.DoNotShowMessageAgainKey = CalrinixRegistryKey.ShowSelfServiceNotification;
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Updates the warning light.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void updateWarningLight(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate bracket the change so the dock manager applies the new
            // colour in one update; the colour comes from the home control and becomes the task
            // pane's background.
            this.ultraDockManager.BeginUpdate();
            Color taskColour = this.calrinixControl.updateWarningLight();
            this.ultraDockManager.PaneFromControl(this.taskControl).Settings.Appearance.BackColor = taskColour;
            this.ultraDockManager.EndUpdate();
        }

        /// <summary>
        /// Toolbars the manager_ tool click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keep a link to the tools in what ever order as this is only secondary and is just here to allow the ordering of the menus to be changed
            if (e.Tool.OwningMenu != null)
            {
                // Items on the file, employee, system and reports menus return once handled; items
                // on the payroll menu fall through to the key prefix checks below, and the two
                // payroll keys handled in processSageMenu match none of those prefixes.
                if (e.Tool.OwningMenu.Key == "fileItem")
                {
                    this.processFileMenu(sender, e);
                    return;
                }
                else if (e.Tool.OwningMenu.Key == "employeeItem")
                {
                    if (processEmployeeMenu(sender, e))	// Will return false if the user clicked 'cancel' when asked to save 
                    {
                        // The screen list is updated with the clicked tool's key only when
                        // processEmployeeMenu returns true, meaning the save went through, access
                        // was allowed and the key was recognised.
                        this.updateEmployeeScreenList(e.Tool.Key);
                    }
                    return;
                }
                else if (e.Tool.OwningMenu.Key == "systemItem")
                {
                    // The system and reports menus are blocked as a whole when the matching
                    // restriction check returns true; single items are not tested here.
                    if (!this.systemMaintenanceRestricted())
                    {
                        this.processSystemMenu(sender, e);
                    }
                    return;
                }
                else if (e.Tool.OwningMenu.Key == "reportsItem")
                {
                    if (!this.reportsRestricted())
                    {
                        this.processReportsMenu(sender, e);
                    }
                    return;
                }
                else if (e.Tool.OwningMenu.Key == "sageItem")
                {
                    this.processSageMenu(sender, e);
                }
            }

            // Handles combo/button/tool clicks
            if (e.Tool.Key.Substring(0, 8) == "employee")
            {
                // Reached for tools with no owning menu or with a menu not listed above; the key
                // prefix picks the handler, so "employeeNextItem" goes to processEmployeeMenu. Its
                // result is not used here, so the screen list is left unchanged.
                processEmployeeMenu(sender, e);
                return;
            }
            else if (e.Tool.Key.Substring(0, 4) == "file")
            {
                this.processFileMenu(sender, e);
                return;
            }
            else if (e.Tool.Key.Substring(0, 4) == "help")
            {
                // "help" keys go to processHelpMenu; a key with any other prefix is ignored.
                this.processHelpMenu(sender, e);
            }
        }

        /// <summary>
        /// Shows the attendance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void showAttendance(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The other main views are hidden only when showAttendanceControl(true) returns true;
            // otherwise the current view stays as it is.
            if (this.showAttendanceControl(true))
            {
                this.showCalrinixControl(false);
                this.showEmployeeControl(false);
                this.showSystemMaintenanceControl(false);
                this.showReportsControl(false);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the system maintenance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void showSystemMaintenance(object sender, EventArgs e)
        {
            // Same pattern as showAttendance, but without the wait cursor.
            if (this.showSystemMaintenanceControl(true))
            {
                this.showCalrinixControl(false);
                this.showEmployeeControl(false);
                this.showAttendanceControl(false);
                this.showReportsControl(false);
            }
        }

        /// <summary>
        /// Shows the reports.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void showReports(object sender, EventArgs e)
        {
            // The other four views are hidden only when the reports view accepts the request.
            if (this.showReportsControl(true))
            {
                this.showCalrinixControl(false);
                this.showEmployeeControl(false);
                this.showAttendanceControl(false);
                this.showSystemMaintenanceControl(false);
            }
        }

        // Need this to track the tag property of the employee menu combo box
        /// <summary>
        /// Toolbars the manager_ tool value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolEventArgs"/> instance containing the event data.</param>
        private void ultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // Only the employee screen combo is handled, and only while the tool is enabled; value
            // changes on a disabled combo are ignored and the result of processEmployeeMenu is
            // discarded.
            if (e.Tool.SharedProps.Enabled)
            {
                if (e.Tool.Key == "employeeScreensItem")
                {
                    this.processEmployeeMenu(sender, e);
                }
            }
        }

        /// <summary>
        /// Gets the application data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        private ApplicationData getApplicationData(object sender, EventArgs e)
        {
            // Returns null both when the Tag is empty and when it holds something other than
            // ApplicationData.
            if (this.Tag != null)
            {
                return this.Tag as ApplicationData;
            }
            return null;
        }

        /// <summary>
        /// Shows the home.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void showHome(object sender, EventArgs e)
        {
            // Only asks the home control to show itself; unlike the other show handlers, this one
            // hides no other view.
            this.showCalrinixControl(true);
        }

        /// <summary>
        /// Updates the employee screen list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Calrinix.Data.UpdateEmployeeScreenListEventArgs"/> instance containing the event data.</param>
        private void updateEmployeeScreenList(object sender, Data.UpdateEmployeeScreenListEventArgs e)
        {
            // Forwards to the overload that takes a screen key, the same one ToolClick calls after
            // a successful employee menu click.
            this.updateEmployeeScreenList(e.ScreenKey);
        }

        /// <summary>
        /// Adds the new employee.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void addNewEmployee(object sender, EventArgs e)
        {
            // Opens the same new employee form as the file menu's new item.
            this.showNewEmployeeForm();
        }

        /// <summary>
        /// Shows the employee search window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Calrinix.Data.SearchSelectEventArgs"/> instance containing the event data.</param>
        private void showEmployeeSearchWindow(object sender, SearchSelectEventArgs e)
        {
            // Mode 0 is the plain search, also used by the file open item and restored whenever a
            // fly-out hides; an event carrying a procedure gives 1 when DisciplinaryMode is true
            // and 2 otherwise, so a grievance event yields 2.
            Int16 searchMode = 0;
            if (e.ProcedureEvent != null)
            {
                if (e.ProcedureEvent.DisciplinaryMode)
                {
                    searchMode = 1;	// Disciplinary search mode
                }
                else
                {
                    searchMode = 2; // Grievance search mode
                }
            }

            // The screen details from the event reach the search control before the pane is shown
            // in the chosen mode.
            this.employeeSearchControl.setEmployeeScreen(e);
            this.showEmployeeSearch(searchMode);
        }

        /// <summary>
        /// Shows the tasks window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void showTasksWindow(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // The exact runtime type is compared, so a sender derived from UltraPictureBox does
            // not take this branch; only a picture box with a non-null Tag narrows the task list
            // to one employee.
            if (sender.GetType() == typeof(UltraPictureBox))
            {
                UltraPictureBox picAlertsWarning = sender as UltraPictureBox;

                if (picAlertsWarning.Tag != null)
                {
                    // Get the employeeID from the warning light tag
                    this.taskControl.setEmployeeFilter(picAlertsWarning.Tag.ToString());
                }
            }

            // The task pane opens as a fly-out, so BeforeShowFlyout runs next and passes the
            // current employee and screen to the task control.
            this.showFlyOutPane(this.ultraDockManager.PaneFromControl(this.taskControl));
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ultras the dock manager_ after hide flyout.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinDock.ControlPaneEventArgs"/> instance containing the event data.</param>
        private void ultraDockManager_AfterHideFlyout(object sender, ControlPaneEventArgs e)
        {
            // Hiding any fly-out puts the search control back in plain mode 0 and clears the task
            // filter, so a filter set from a warning light lasts for that one showing only.
            this.employeeSearchControl.setSearchMode(0);
            this.taskControl.setEmployeeFilter(string.Empty);
        }

        /// <summary>
        /// Ultras the dock manager_ before show flyout.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinDock.CancelableControlPaneEventArgs"/> instance containing the event data.</param>
        private void ultraDockManager_BeforeShowFlyout(object sender, CancelableControlPaneEventArgs e)
        {
            // The payroll link flag is read on every fly-out request. With the link disabled, only
            // the errors pane is refused and the other panes go on to the task check below.
            if (companyDetails.getPayrollLinkEnabled() == false)
            {
                if (e.Pane == this.ultraDockManager.PaneFromControl(this.sageErrorsControl1))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // With the link enabled, the error list is loaded on each fly-out of any pane; the
                // grid and its manager are replaced only when at least one error exists, otherwise
                // the grid is left as it is.
                SageErrorsManagerData sem = new SageErrorsManagerData();
                sem.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
                ArrayList sageErrorList = sem.getSageErrorList();

                if (sageErrorList.Count > 0)
                {
                    sageErrorsControl1.SageErrorManager = sem;
                    this.sageErrorsControl1.PopulateErrorGrid(sageErrorList);
                }
            }

            if (e.Pane == this.ultraDockManager.PaneFromControl(this.taskControl))
            {
                // With the employee view hidden, the task pane receives employee ID 0 and an empty
                // screen name; the name also stays empty when the employee control has no active
                // child control.
                long employeeID = 0;
                string screenName = string.Empty;
                if (this.employeeControl.Visible)
                {
                    // Get the selected employee and screen to display in the tasks form
                    employeeID = this.employeeControl.getCurrentEmployeeID();
                    EmployeeBaseControl control = this.employeeControl.getActiveControl();
                    if (control != null)
                    {
                        screenName = control.getMenuItemName();
                    }
                }

                this.taskControl.setDisplayedEmployeeScreen(employeeID, screenName);
                if (this.taskControl.Tag != null)	// This is the filter being set from onload & warninglight events
                {
                    // Outstanding tasks are listed only when the task control's Tag is set; with
                    // no Tag the pane opens without this refresh.
                    this.taskControl.showOutstandingTasks();
                }
            }
        }

        /// <summary>
        /// searchResults the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Calrinix.Data.SearchSelectEventArgs"/> instance containing the event data.</param>
        public void searchResult(object sender, SearchSelectEventArgs e)
        {
            // Hide the fly out
            this.ultraDockManager.FlyIn();

            // The open fly-out is hidden first, then the employee from the event is opened with
            // its screen and procedure, and the original sender is passed on.
            showEmployeeDetails(sender, e.Employee, e.Screen, e.ProcedureEvent);
        }

        /// <summary>
        /// Processes the sage menu.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolEventArgs"/> instance containing the event data.</param>
        private void processSageMenu(object sender, ToolEventArgs e)
        {
            // The configuration tool opens only when the Tag holds ApplicationData and
            // getConfigurePayrollLink returns false; when it returns true, the profile warning is
            // shown instead.
            if (e.Tool.Key == "configureSagePayrollLink")
            {
                if (this.Tag != null)
                {
                    ApplicationData appData = this.Tag as ApplicationData;
                    if (appData != null)
                    {
                        if (appData.getConfigurePayrollLink())
                        {
                            MessageBox.Show("Your user profile prevents you from accessing this feature.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The form receives the shared connection manager, the cached company
                        // record and the application data, and is shown modally.
                        Controls.SageForms.SageLinkConfigurationForm configureSage = new Controls.SageForms.SageLinkConfigurationForm(ado, companyDetails, this.Tag as ApplicationData);
                        configureSage.ShowDialog();
                    }
                }
            }

            if (e.Tool.Key == "startPayrollLink")
            {
                // The company record is re-read from the first entry of the company list before
                // starting, and the cached field is replaced, so later handlers see the refreshed
                // record.
                companyDetails = (CompanyData)companyManager.getCompanyList()[0];
                if (companyDetails == null)
                {
                    return;
                }

                // A disabled link stops here with a message pointing the user to the configuration
                // tool.
                if (!companyDetails.getPayrollLinkEnabled())
                {
                    MessageBox.Show("The Payroll Link is currently not enabled. Enable it through the Sage Link Configuration Tool.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The in-progress flag is stored on the company record, so a transfer started from
                // another computer blocks this one.
                if (companyDetails.getSagePayrollTransferInProgress())
                {
                    MessageBox.Show("Another Sage Payroll transfer is in progress on a different computer." +
                                    "\n\nPlease try again later.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The number of payroll installations found decides the path: a null result or
                // none found does nothing, exactly one continues, and more than one shows the
                // multiple-copies warning.
                List<string> paths = PayrollDLLRegistration.RetrieveSageInformation();
                if (paths != null)
                {
                    if (paths.Count == 1)
                    {
                        Boolean ver = false;
                        Boolean request = false;

                        Trace.WriteLine("Checking that Payroll version is compatible");
                        // The out value ver tells why a check failed: true means the versions
                        // could not be compared and is only traced; false means they were compared
                        // and did not match, which shows the install message.
                        if (PayrollDLLRegistration.PayrollCompatibleWithESafe(companyDetails, paths, out ver) == true)
                        {
                            try
                            {
                                Trace.WriteLine("Test connection to Payroll");
                                // If the connection test throws COMException or
                                // FileNotFoundException, SetupSage is called with the shared
                                // manager, the paths, the company and the login name, and its
                                // result decides whether the transfer is offered.
                                PayrollDLLRegistration.PayrollTest();
                                // After a successful test, the UI thread is blocked for 1500 ms
                                // before the user is asked to confirm.
                                Thread.Sleep(1500);
                                request = true;
                            }
                            catch (COMException)
                            {
                                Trace.WriteLine("Test connection failed - setup sage triggered");
                                request = PayrollDLLRegistration.SetupSage(ado, paths, companyDetails, loginName, true);
                            }
                            catch (FileNotFoundException)
                            {
                                Trace.WriteLine("Test connection failed - setup sage triggered");
                                request = PayrollDLLRegistration.SetupSage(ado, paths, companyDetails, loginName, true);
                            }

                            if (request == true)
                            {
                                Trace.WriteLine("Start the Sage Link");
                                // Only a Yes runs the modal transfer form; No returns with nothing
                                // changed.
                                if (MessageBox.Show("Are you sure you wish to transfer data to Sage now?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    this.ShowModalSageTransferForm();
                                }
                            }
                            else
                            {
                                // Reached only when setup after a failed connection test returned
                                // false.
                                MessageBox.Show("Failed to connect to Sage Payroll. Please check your settings.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            if (ver == true)
                            {
                                Trace.WriteLine("Error checking Payroll version");
                                return;
                            }
                            MessageBox.Show(String.Format("The version of Sage Payroll that this build of Employersafe targets is not installed.\nInstall version {0} of Sage Payroll.", companyDetails.getInstalledSagePayrollVersion()), Application.ProductName, MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else if (paths.Count > 1)
                    {
                        // The warning text comes from a resource string with the product name
                        // filled into it.
                        MessageBox.Show(String.Format(
                                            Calrinix.Controls.Properties.Resources.UI_SageLink_MultiplePayrollCopiesWarning,
                                            Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Processes the help menu.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolEventArgs"/> instance containing the event data.</param>
        private void processHelpMenu(object sender, ToolEventArgs e)
        {
            // Each help item opens its own dialog, pane or PDF; a key that matches none of them
            // does nothing.
            if (e.Tool.Key == "helpTrainingItem")
            {	// Training video tab
                // The training control opens as a fly-out, so it also passes through
                // BeforeShowFlyout like any other pane.
                this.showFlyOutPane(this.ultraDockManager.PaneFromControl(this.calrinixTrainingControl));
            }
            else if (e.Tool.Key == "helpAboutItem")
            {
                // The About form receives the window title, including the " Professional" suffix
                // set on load.
                AboutForm about = new AboutForm(this.Text);
                about.ShowDialog();
            }
            else if (e.Tool.Key == "helpUpdatesItem")
            {
                this.checkForUpdates();
            }
            else if (e.Tool.Key == "helpBackupItem")
            {
                // The backup form gets a manager from getAdoConnectionManager rather than the
                // shared ado field.
                BackupForm form = new BackupForm();
                form.setConnectionManager(this.getAdoConnectionManager());
                form.ShowDialog();
            }
            else if (e.Tool.Key == "helpOnlineHelpItem")
            {
                // The user guide and self-service items open PDFs through LaunchPdf with the
                // matching PdfDocument value.
                LaunchPdf(PdfDocument.UserGuide);
            }
            else if (e.Tool.Key == "helpSoftwareUpdate")
            {
                // Instantiate the Software Update Form
                AutoUpdateStateForm updateForm = new AutoUpdateStateForm();
                // The update form receives the shared connection manager and is shown modally.
                updateForm.SetManagers(ado);
                updateForm.ShowDialog();
            }
            else if (e.Tool.Key == "helpSelfService")
            {
                LaunchPdf(PdfDocument.SelfService);
            }
        }

        /// <summary>
        /// Shows the access denied.
        /// </summary>
        protected void ShowAccessDenied()
        {
            // The message box is owned by this form, so it stays in front of the window while
            // open.
            MessageBox.Show(this, "Your user profile restricts you from accessing this section.",
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Processes the employee menu.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolEventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        private bool processEmployeeMenu(object sender, ToolEventArgs e)
        {
            // the user can cancel the save so make sure it is saved okay before changing something
            if (!employeeControl.saveEmployee(true) || e == null)
            {
                // Returns false without changing screens when the save is cancelled or no event
                // arguments were passed.
                return false;
            }

            // For the screen combo, the tool key is replaced by the combo's Value, so an entry
            // whose value is "employeeNotesItem" follows the notes branch below.
            string menuItem = e.Tool.Key;
            if (menuItem == "employeeScreensItem")
            {
                // The combo is found by the same key used when it was reset on load.
                ComboBoxTool cboEmployeeScreen = this.ultraToolbarsManager.Tools["employeeScreensItem"] as ComboBoxTool;
                menuItem = cboEmployeeScreen.Value.ToString();
            }

            // Each screen below checks its own permission name, for example "employeeNotesItem"
            // checks "Employee.NotesReminders"; only RestrictionType.Denied blocks, and any other
            // value opens the screen.
            ApplicationData appData = this.Tag as ApplicationData;

            if (menuItem == "employeeMainDetailsItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.MainDetails") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showMainDetails(this, e);
                return true;
            }
            else if (menuItem == "employeeNotesItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.NotesReminders") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showNotes(this, e);
                return true;
            }
            else if (menuItem == "employeeOtherDetailsItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.OtherDetails") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showOtherDetails(this, e);
                return true;
            }
            else if (menuItem == "employeeDocumentsItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.Documents") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showDocuments(this, e);
                return true;
            }
            else if (menuItem == "employeeAttendanceItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.Attendance") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                // Attendance is opened with an attendance event carrying null instead of the
                // toolbar event.
                this.employeeControl.showAttendance(this, new EmployeeAttendanceEventArgs(null));
                return true;
            }
            else if (menuItem == "employeeAttendanceSummaryItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.AttendanceSummary") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showAttendanceSummary(this, e);
                return true;
            }
            else if (menuItem == "employeeBenefitsItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.Benefits") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showBenefits(this, e);
                return true;
            }
            else if (menuItem == "employeeEmergencyContactsItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.EmergencyContacts") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showEmergencyContacts(this, e);
                return true;
            }
            else if (menuItem == "employeeJobItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.JobSalary") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showJob(this, e);
                return true;
            }
            else if (menuItem == "employeeProceduresItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.DisciplinaryGrievance") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                // The procedures item passes a default ProcedureEventArgs, while the
                // other-procedures item below sets DisciplinaryMode to false explicitly.
                this.employeeControl.showProcedure(this, new ProcedureEventArgs());
                return true;
            }
            else if (menuItem == "employeeOtherProceduresItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.OtherProcedures") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                ProcedureEventArgs procedureArgs = new ProcedureEventArgs();
                procedureArgs.DisciplinaryMode = false;
                this.employeeControl.showProcedure(this, procedureArgs);
                return true;
            }
            else if (menuItem == "employeeQualificationsItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.Qualifications") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showQualifications(this, e);
                return true;
            }
            else if (menuItem == "employeeTrainingItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.Training") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showTraining(this, e);
                return true;
            }
            else if (menuItem == "employeeVehicleItem")
            {
                // Check the security on this control first
                if (appData.GetPermission("Employee.VehicleDetails") == RestrictionType.Denied)
                {
                    this.ShowAccessDenied();
                    return false;
                }
                this.employeeControl.showVehicleDetails(this, e);
                return true;
            }
            else if (menuItem == "employeePreviousItem")
            {
                // Previous and next read the target employee from the tool's Tag and are not
                // checked against any permission here.
                this.showEmployeeDetails(sender, this.ultraToolbarsManager.Tools["employeePreviousItem"].Tag as EmployeeData);
                return true;
            }
            else if (menuItem == "employeeNextItem")
            {
                this.showEmployeeDetails(sender, this.ultraToolbarsManager.Tools["employeeNextItem"].Tag as EmployeeData);
                return true;
            }
            // Any other key returns false, so ToolClick leaves the screen list unchanged for it.
            return false;
        }

        /// <summary>
        /// Processes the file menu.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolEventArgs"/> instance containing the event data.</param>
        private void processFileMenu(object sender, ToolEventArgs e)
        {
            if (e.Tool.Key == "fileExitItem")
            {
                // On exit the company record is re-read; with the link disabled, the form closes
                // at once.
                companyDetails = (CompanyData)companyManager.getCompanyList()[0];
                if (!companyDetails.getPayrollLinkEnabled())
                {
                    this.Close();
                }
                else
                {
                    // Whether this machine may run the link is looked up by
                    // Environment.MachineName.
                    sageAllowedMachinesManager.setSageAllowedMachinesManagerAdo(ado.getSageAllowedMachinesManagerAdo());
                    String localMachine = Environment.MachineName;
                    bool isSageLinkAllowedOnThisMachine = sageAllowedMachinesManager.isSageLinkAllowedForMachine(localMachine);

                    if (companyDetails != null)
                    {
                        if (companyDetails.getPayrollLinkEnabled() == true)
                        {
                            if (companyDetails.getTransferOnShutdown() == false)
                            {
                                if (companyDetails.getSagePayrollTransferInProgress() == false)
                                {
                                    // A transfer is offered on exit only when the link is enabled,
                                    // transfer on shutdown is off, no transfer is in progress,
                                    // this machine is allowed, and exactly one compatible
                                    // installation is found; failing any of these skips to
                                    // closing.
                                    if (isSageLinkAllowedOnThisMachine == true)
                                    {
                                        List<string> paths = PayrollDLLRegistration.RetrieveSageInformation();
                                        if (paths != null)
                                        {
                                            if (paths.Count == 1)
                                            {
                                                Boolean ver = false;

                                                if (PayrollDLLRegistration.PayrollCompatibleWithESafe(companyDetails, paths, out ver) == true)
                                                {
                                                    if ((companyDetails.getTransferOnShutdown() == false) && (companyDetails.getSagePayrollTransferInProgress() == false))
                                                    {
                                                        if ((isSageLinkAllowedOnThisMachine == true) && (companyDetails.getPayrollLinkEnabled() == true))
                                                        {
                                                            // No closes without a transfer; Yes tests the
                                                            // connection and runs the modal transfer form before
                                                            // the window closes.
                                                            if (MessageBox.Show("Run Sage Payroll transfer now?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                            {
                                                                try
                                                                {
                                                                    // A test that throws COMException or
                                                                    // FileNotFoundException shows the not-registered
                                                                    // message instead of the transfer, and the form
                                                                    // still closes afterwards.
                                                                    PayrollDLLRegistration.PayrollTest();
                                                                    this.ShowModalSageTransferForm();
                                                                }
                                                                catch (COMException)
                                                                {
                                                                    // This code will execute if the SageLink is being registered on the local machine
                                                                    MessageBox.Show("The Sage Payroll Link cannot run on this machine as the Payroll DLL has not yet been registered.", Application.ProductName, MessageBoxButtons.OK);
                                                                }
                                                                catch (FileNotFoundException)
                                                                {
                                                                    // This code will execute if the SageLink is being registered on the local machine
                                                                    MessageBox.Show("The Sage Payroll Link cannot run on this machine as the Payroll DLL has not yet been registered.", Application.ProductName, MessageBoxButtons.OK);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Record the error that the version of Payroll isn't compatible
                                                    // Only record the error when we are able to compare the version
                                                    if (ver == false)
                                                    {
                                                        // An incompatible version is logged only when ver is
                                                        // false, meaning the versions were compared. The
                                                        // entry holds the login name, a message naming the
                                                        // installed version and the local time, and is saved
                                                        // through the errors manager.
                                                        sageErrorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());

                                                        SageErrorsData se = new SageErrorsData();
                                                        se.setCalrinixUsername(loginName);
                                                        se.setInformation(String.Format("The version of Sage Payroll that this build of Employersafe supports is not installed.\nInstall version {0} of Sage Payroll.", companyDetails.getInstalledSagePayrollVersion()));
                                                        se.setTimeStamp(DateTime.Now);
                                                        sageErrorsManager.save(ref se);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Close runs on every path through the enabled branch, whether a transfer ran,
                    // failed, was declined or was not offered.
                    this.Close();
                }
            }
            else if (e.Tool.Key == "fileHomeItem")
            {
                // Shows the home view without hiding the others here, like showHome.
                this.showCalrinixControl(true);
            }
            else if (e.Tool.Key == "fileAttendanceItem")
            {
                // Reuses showAttendance with the form as sender, so the wait cursor and view
                // switching are the same as from the home control.
                this.showAttendance(this, new EventArgs());
            }
            else if (e.Tool.Key == "fileNewItem")
            {
                this.showNewEmployeeForm();
            }
            else if (e.Tool.Key == "fileOpenItem")
            {
                // Opens the employee search in plain mode 0.
                this.showEmployeeSearch(0);
            }
            else if (e.Tool.Key == "fileSaveItem")
            {
                // Saves with false, where processEmployeeMenu passes true before switching
                // screens; the return value is not used here.
                this.employeeControl.saveEmployee(false);
            }
            else if (e.Tool.Key == "fileDeleteItem")
            {
                if (this.Tag != null)
                {
                    ApplicationData appData = this.Tag as ApplicationData;
                    if (appData != null)
                    {
                        // Deleting is refused when getDeleteEmployee returns true; the home view
                        // is shown only after deleteEmployee returns true.
                        if (appData.getDeleteEmployee())
                        {
                            MessageBox.Show("Your user profile prevents you from deleting employees.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (this.employeeControl.deleteEmployee())
                        {
                            this.showCalrinixControl(true);
                        }
                    }
                }
            }
        }
    }
}
