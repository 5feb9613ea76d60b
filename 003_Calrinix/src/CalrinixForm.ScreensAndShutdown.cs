/*
 * Drives the main window's screen switching, its System and Reports toolbar menus, and the work
 * done at shutdown. Menu handlers first try to save any open employee through
 * employeeControl.saveEmployee and act only when that succeeds, then dispatch on the tool's Key
 * string to the system, reports or Sage link screens. The show methods toggle the home, employee,
 * attendance, system and reports controls; opening the home or employee screen hides the others,
 * and most of them check the ApplicationData held in the form's Tag for profile restrictions
 * before showing anything. DoShutdownTasks runs once and performs the Sage payroll transfer
 * prompt, the absence event download and the document upload in that order, suppressing each one's
 * errors. The Sage step reloads the shared companyDetails field, which the absence event step then
 * reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using DeployLX.Licensing.v3;
using Calrinix.Ado;
using Calrinix.Configuration;
using Calrinix.Controls;
using Calrinix.Controls.SageForms;
using Calrinix.Data;
using Calrinix.Data.AbsenceEventsService;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.Employee;
using Calrinix.SageLink.Payroll;
using Calrinix.Utils;
using Calrinix.Utils.DefectHandling;
using Calrinix.Utils.ProductUpdate;
using Calrinix.Utils.ProductUpdate.Data;
using Calrinix.Workflow;
using EmployeeSearchControl = Calrinix.Forms.Controls.EmployeeSearchControl;
using ComboBoxDefaults = Calrinix.Utils.ComboBoxDefaults;
using Settings = Calrinix.Configuration.Settings;
using AbsenceEventData = Calrinix.Data.AbsenceEventData;
using Calrinix.Data.DbInformation;

namespace Calrinix
{
	public partial class CalrinixForm : Form, ICalrinixForm
	{
	    #region Constructors


		#endregion
	
		#region Event Handlers

		#region Toolbar Events

		#region System Toolbar Processing

		/// <summary>
		/// Runs for System menu tools. Any open employee is saved first, and if saveEmployee
		/// returns false the click is ignored. The tool's Key is then compared with each known key
		/// in turn, and most branches return as soon as their screen has been shown.
		/// </summary>
		private void processSystemMenu(object sender, ToolEventArgs e) {

			// Save employee details if necessary
			// Abort process if unable to save
			bool save = true;
			if(employeeControl.Visible)
				save = employeeControl.saveEmployee(true); // no validation

			if(save) {

				// get tool pressed
				string key = e.Tool.Key;

				// check for individual tools
				if(key.Equals("systemUserItem")) {
					systemControl.showUserMaintenanceForm();
					return;
				}//if

				if(key.Equals("systemUserProfileItem")) {
					systemControl.showUserProfileMaintenanceForm();
					return;
				}//if

				if(key.Equals("systemOptionItem")) {
					systemControl.showOptionMaintenanceForm();
					return;
				}//if

				if(key.Equals("systemAttendanceItem")) {
					systemControl.showAttendanceMaintenanceForm();
					return;
				}//if
				
				if (key.Equals("systemCompanyItem")) {
					systemControl.showCompanyInformationForm();
					return;
				}//if

				if (key.Equals("systemDocumentItem")) {
					systemControl.showDocumentMaintenanceForm();
					return;
				}//if

				if (key.Equals("systemHolidayItem")) {
					systemControl.showHolidayMaintenanceForm();
					return;
				}//if

				if (key.Equals("systemHolidayYearItem")) {
					systemControl.showHolidayYearMaintenanceForm();
					return;
				}//if

				if (key.Equals("systemLicenceItem")) {
					systemControl.showLicenceForm();
					return;
				}//if

				if (key.Equals("systemHolidayEntitlementItem")) {
					systemControl.showHolidayEntitlementForm();
					return;
				}//if

				if(key.Equals("systemUploadItem")) {
					systemControl.showUploadForm();
					return;
				}

				// No return follows this branch, so the remaining key checks are still evaluated,
				// although none of them equals this key.
				if (key.Equals("systemAbsenceEvents"))
				{
					systemControl.showAbsenceEventsForm();
				}

                // Asks for a Yes/No confirmation. On Yes the stored serial numbers and activation
                // data are cleared and the application restarts, so it starts again without that
                // activation data.
                if (key.Equals("systemResetSerial"))
                {
					MessageDialogue dialog = new MessageDialogue();
					dialog.ShowYesNoInsteadOfOkCancel = true;
					dialog.ShowNegativeResponseButton = true;
					dialog.Message = string.Format(Calrinix.Controls.Properties.Resources.UI_ResetSerialConfirmation, Application.ProductName);
					dialog.MessageSubject = Calrinix.Controls.Properties.Resources.UI_ResetSerialSubject;
					if (dialog.ShowDialog() == DialogResult.Yes)
					{
						_license.ClearSerialNumbersAndActivationData(true);
						System.Windows.Forms.Application.Restart();
					}
				}

				// Needs an ApplicationData in Tag. When getConfigurePayrollLink returns true the
				// user gets a warning and the configuration form is not opened. Without an
				// ApplicationData nothing happens.
				if (key.Equals("sageLinkConfiguration") && this.Tag != null)
				{
					ApplicationData appData = this.Tag as ApplicationData;
					if (appData != null)
					{
						if (appData.getConfigurePayrollLink())
						{
							MessageBox.Show("Your user profile prevents you from accessing this feature.",
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// The form is shown modally, so this handler waits until the user closes
						// it.
						SageLinkConfigurationForm configForm = new SageLinkConfigurationForm(ado, companyDetails, this.Tag as ApplicationData);
						configForm.ShowDialog();
					}
				}
			}
		}//processSystemMenu

		#endregion

		#region Reports Toolbar Processing

		/// <summary>
		/// Follows the same save-then-dispatch flow as processSystemMenu, for the Reports menu. A
		/// key that matches none of the checks does nothing.
		/// </summary>
		private void processReportsMenu(object sender, ToolEventArgs e) {

			// Save employee details if necessary
			// Abort process if unable to save
			bool save = true;
			if(employeeControl.Visible)
				save = employeeControl.saveEmployee(true); // no validation

			if(save) {
				// get tool pressed
				string key = e.Tool.Key;

				// check for individual tools
				if(key.Equals("reportsAbsenceSummaryItem")) {
					reportsControl.showAbsenceSummaryReport();
					return;
				}//if

				if(key.Equals("reportsEmployeeAbsenceItem")) {
					reportsControl.showEmployeeAbsenceReport();
					return;
				}

				if(key.Equals("reportsEqualOpportunitiesItem")) {
					reportsControl.showEqualOpportunitiesReport();
					return;
				}//if

				if(key.Equals("reportsDataProtectionItem")) {
					reportsControl.showDataProtectionReport();
					return;
				}//if

				if(key.Equals("reportsLeaverItem")) {
					reportsControl.showLeaverReport();
					return;
				}//if

				if(key.Equals("reportsNewStarterItem")) {
					reportsControl.showNewStarterReport();
					return;
				}//if

				if(key.Equals("reportsNotesItem")) {
					reportsControl.showNotesReport();
					return;
				}//if

				if(key.Equals("reportsDepartmentItem")) {
					reportsControl.showDepartmentReport();
					return;
				}//if

				if(key.Equals("reportsManagementItem")) {
					reportsControl.showManagementReport();
					return;
				}//if

				if(key.Equals("reportsQualificationItem")) {
					reportsControl.showQualificationReport();
					return;
				}//if

			}
		}//processReportsMenu

		#endregion

		#endregion

		#region Employee Search

		/// <summary>
		/// Applies the search mode to the search control, then brings up the dock pane that hosts
		/// it.
		/// </summary>
		private void showEmployeeSearch(short searchMode) {
			employeeSearchControl.setSearchMode(searchMode);
			showFlyOutPane(ultraDockManager.PaneFromControl(employeeSearchControl));
		}//showEmployeeSearch

		/// <summary>
		/// A closed pane is reopened, docked, unpinned and activated, so it appears as a fly-out
		/// rather than a pinned panel. An open but unpinned pane is simply flown out. A pinned pane
		/// is already on screen and is left alone, and a null pane is ignored.
		/// </summary>
		private void showFlyOutPane(DockableControlPane pane) {
			if(pane != null) {
				if(pane.Closed) {
					pane.Closed = false;
					pane.Dock(true);
					pane.Unpin();
					pane.Activate();
				}
				else {
					if(!pane.Pinned)
						pane.Flyout();
				}
			}//if
		}//showFlyOutPane

		#endregion

		#region Employee Details Screen

		/// <summary>
		/// Convenience overload that opens the employee on the default screen, passing an empty
		/// screen name and no procedure arguments.
		/// </summary>
		private void showEmployeeDetails(object sender, EmployeeData employee) {
			showEmployeeDetails(sender, employee, string.Empty, null);
		}//showEmployeeDetails

		/// <summary>
		/// Saves any open employee, re-reads the employee from the database, checks the user's
		/// profile restrictions, then switches to the employee screen and sets up the navigation
		/// buttons. The wait cursor is set before all of this and reset at the end whatever the
		/// outcome.
		/// </summary>
		private void showEmployeeDetails(object sender, EmployeeData employee, string screen, ProcedureEventArgs e) {
			// Save employee details if necessary
			// Abort process if unable to save
			bool save = true;
			if(employeeControl.Visible)
				save = employeeControl.saveEmployee(true); // no validation

			this.Cursor = Cursors.WaitCursor;

			// get employee details
			if(save && employee != null) {
				// A fresh manager bound to the current connection confirms that the record still
				// exists, because the EmployeeData passed in may refer to an employee that has
				// since been deleted.
				EmployeeManagerData employeeManager = new EmployeeManagerData();
				employeeManager.setEmployeeManagerAdo(getAdoConnectionManager().getEmployeeManagerAdo());

				if(employeeManager.getEmployee(employee.getID()) == null) {
					MessageBox.Show("Unable to display the employee " + employee.getForename() + ' ' + employee.getSurname() + ".\n\nPlease make sure the employee has not been deleted.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else {
					this.SuspendLayout();
					// employeeRestricted starts as true and is set to false only when the profile
					// blocks this employee. The employee screen opens only while it is still true.
					bool employeeRestricted = true;
					ApplicationData appData = null;
					if (this.Tag != null)
					{
						appData = this.Tag as ApplicationData;
						if (appData != null && appData.isEmployeeRestricted(employee.getID()))
						{
							MessageBox.Show("Your user profile restricts you from accessing this employee.",
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							employeeRestricted = false;
						}
					}

					// showEmployeeControl(true) can refuse because of its own profile check, and
					// the other screens are hidden only if it succeeds. It also enables the
					// Previous/Next tools, so setEmployeeNavigationButtons has to run after it to
					// disable whichever has no neighbour.
					if (employeeRestricted && showEmployeeControl(true)) {
						showCalrinixControl(false);
						showAttendanceControl(false);
						showSystemMaintenanceControl(false);
						showReportsControl(false);
						
						// The previous and next lookups receive the user's security level and
						// department/location list. Without an ApplicationData both navigation
						// buttons are disabled.
						if(appData != null) {
							int securityLevel = appData.getSecurityLevel();
							ArrayList department = appData.getDepartmentLocationList();
							setEmployeeNavigationButtons(employeeManager.getPreviousEmployee(employee, securityLevel, department),
								employeeManager.getNextEmployee(employee, securityLevel, department));
						}
						else
							setEmployeeNavigationButtons(null, null);
						
						// showEmployee receives the caller's screen name and procedure arguments.
						// The two-argument overload passes an empty string and null.
						employeeControl.showEmployee(employee, screen, e);
					}

					this.ResumeLayout();
				}//if
			}//if

			this.Cursor = Cursors.Default;
		}//showEmployeeDetails

		/// <summary>
		/// Each tool is enabled only when it has an employee, and that employee is kept on the
		/// tool's Tag. A null neighbour therefore both disables the tool and clears its Tag.
		/// </summary>
		private void setEmployeeNavigationButtons(EmployeeData prev, EmployeeData next) {
			ultraToolbarsManager.Tools["employeePreviousItem"].SharedProps.Enabled = (prev != null);
			ultraToolbarsManager.Tools["employeePreviousItem"].Tag = prev;

			ultraToolbarsManager.Tools["employeeNextItem"].SharedProps.Enabled = (next != null);
			ultraToolbarsManager.Tools["employeeNextItem"].Tag = next;
		}//setEmployeeNavigationButtons

		private void updateEmployeeScreenList(string item) {
			// The handler is detached while the selection is set in code, so
			// ultraToolbarsManager_ToolValueChanged is not raised for this change. It is attached
			// again straight afterwards.
			ultraToolbarsManager.ToolValueChanged -= new ToolEventHandler(ultraToolbarsManager_ToolValueChanged);
			ComboBoxTool box = ultraToolbarsManager.Tools["employeeScreensItem"] as ComboBoxTool;
			box.SelectedItem = box.ValueList.FindByDataValue(item);
			ultraToolbarsManager.ToolValueChanged += new ToolEventHandler(ultraToolbarsManager_ToolValueChanged);
		}//updateScreenList

		#endregion

		#region Show/Hide Controls

		#region Home Page

		/// <summary>
		/// Showing the home page first asks showEmployeeControl(false) to close the employee
		/// screen. If that fails because unsaved changes could not be saved, the home page stays
		/// hidden and the other screens are left as they are.
		/// </summary>
		private void showCalrinixControl(bool show) {
			this.Cursor = Cursors.WaitCursor;

			if(show) {
				if(showEmployeeControl(false)) {
					calrinixControl.Enabled = true;
					calrinixControl.Show();
                    // The warning light is refreshed every time the home page appears.
                    updateWarningLight(this, new EventArgs());
					showAttendanceControl(false);
					showSystemMaintenanceControl(false);
					showReportsControl(false);
				}
			}//if
			else {
				calrinixControl.Hide();
				calrinixControl.Enabled = false;
			}//else

			this.Cursor = Cursors.Default;
		}//showCalrinixForm

		#endregion

		#region Employee

		/// <summary>
		/// All six employee tools are switched together. The Previous/Next tools are then adjusted
		/// by setEmployeeNavigationButtons when an employee is shown.
		/// </summary>
		private void enableEmployeeToolbarButtons(bool enable) {
			ultraToolbarsManager.Tools["employeeItem"].SharedProps.Enabled = enable;
			ultraToolbarsManager.Tools["fileSaveItem"].SharedProps.Enabled = enable;
			ultraToolbarsManager.Tools["fileDeleteItem"].SharedProps.Enabled = enable;
			ultraToolbarsManager.Tools["employeeScreensItem"].SharedProps.Enabled = enable;
			ultraToolbarsManager.Tools["employeePreviousItem"].SharedProps.Enabled = enable;
			ultraToolbarsManager.Tools["employeeNextItem"].SharedProps.Enabled = enable;
		}//enableEmployeeToolbarButtons

		/// <summary>
		/// Returns false when the switch must not happen. On show, that is when the profile
		/// restricts employee details. On hide, it is when the screen has unsaved changes and
		/// saveEmployee(true) fails. The profile's read-only setting is applied before the control
		/// becomes visible.
		/// </summary>
		private bool showEmployeeControl(bool show) {
			if(show) {
				if (this.Tag != null)
				{
					ApplicationData appData = this.Tag as ApplicationData;
					if (appData != null)
					{
						if (appData.getRestrictEmployeeDetails())
						{
							MessageBox.Show("Your user profile restricts you from accessing this feature.",
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}
						employeeControl.setReadOnlyEmployee(appData.getReadOnlyEmployee());
						employeeControl.Enabled = true;
						employeeControl.Show();
						enableEmployeeToolbarButtons(true);
					}
				}
			}//if
			else {
				if(employeeControl.Visible && employeeControl.haveDetailsChanged() && !employeeControl.saveEmployee(true))
					return false;	// abort closure as opened but with changes and user doesn't want to save

				enableEmployeeToolbarButtons(false);
				employeeControl.Hide();
				employeeControl.Enabled = false;
			}//else

			return true;
		}//showEmployeeForm

		#endregion

		#region Reports

		/// <summary>
		/// Determines if this user has been restricted from the reports control.
		/// Displays a message to the user if restricted.
		/// </summary>
		/// <returns>true if the user has been restricted, false otherwise</returns>
		private bool reportsRestricted()
		{
			if (this.Tag != null)
			{
				ApplicationData appData = this.Tag as ApplicationData;
				if (appData != null && appData.getRestrictReports())
				{
					MessageBox.Show("Your user profile restricts you from accessing this feature.", Application.ProductName,
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Determines if this user has been restricted from the system maintenance control.
		/// Displays a message to the user if restricted.
		/// </summary>
		/// <returns>true if the user has been restricted, false otherwise.</returns>
		private bool systemMaintenanceRestricted()
		{
			if (this.Tag != null)
			{
				ApplicationData appData = this.Tag as ApplicationData;
				if (appData != null && appData.getRestrictSystemMaintenance())
				{
					MessageBox.Show("Your user profile restricts you from accessing this feature.", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Hiding always succeeds. Showing fails only when reportsRestricted reports a restriction,
		/// and by then the user has already seen the warning.
		/// </summary>
		private bool showReportsControl(bool show)
		{
			if(show) {
				if(reportsRestricted())
					return false;

				reportsControl.Enabled = true;
				reportsControl.Show();
			}//if
			else {
				reportsControl.Hide();
				reportsControl.Enabled = false;
			}//else

			return true;
		}//showReportsControl

		#endregion

		#region System Mainetance Control

		/// <summary>
		/// Follows the same pattern as showReportsControl, using the system maintenance restriction
		/// instead.
		/// </summary>
		private bool showSystemMaintenanceControl(bool show) {
			if(show) {
				if (systemMaintenanceRestricted())
					return false;
				systemControl.Enabled = true;
				systemControl.Show();
			}//if
			else {
				systemControl.Hide();
				systemControl.Enabled = false;
			}//else

			return true;
		}//showSystemMaintenanceControl

		#endregion

		#region Attendance Recording Control

		/// <summary>
		/// Refuses to show the control when the profile restricts attendance. Hiding never fails.
		/// </summary>
		private bool showAttendanceControl(bool show) {
			if(show) {
				if (this.Tag != null)
				{
					ApplicationData appData = this.Tag as ApplicationData;
					if (appData != null)
					{
						if (appData.getRestrictAttendance())
						{
							MessageBox.Show("Your user profile restricts you from accessing this feature.",
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}
						attendanceControl.Enabled = true;
						attendanceControl.Show();
					}
				}
			}//if
			else {
				attendanceControl.Hide();
				attendanceControl.Enabled = false;
			}//else

			return true;
		}//showAttendanceControl

		#endregion
		#endregion

		#region Help Documentation

		/// <summary>
		/// Builds the path from the entry assembly's folder and the enum value's description text,
		/// then starts that path as a process so the program associated with the file opens it. A
		/// missing file and a failed start each end in a warning box instead of an exception.
		/// </summary>
		private void LaunchPdf(PdfDocument doc)
		{
			string dir = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
			string document = Path.Combine(dir, doc.ToDescription());
			if (File.Exists(document))
			{
				try
				{
					Process process = new Process();
					process.StartInfo.FileName = document;
					process.Start();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}//if
			else
			{
				MessageBox.Show("Failed to open " + document +
				                ".\n\nPlease make sure the file exists and you have permission to access it.",
				                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}//else
		}//LaunchPdf

		#endregion
		#endregion

		#region Methods

        /// <summary>
        /// Do tasks when application is terminating.
        /// </summary>
        private void DoShutdownTasks()
        {
			// guard against running more than once
			if (!ShutdownTasksTakenPlace)
			{
				// The flag is set before any work, so a second call does nothing, even when an
				// earlier task threw.
				ShutdownTasksTakenPlace = true;

				// Each task has its own try block, so a failure in one still lets the later ones
				// run. The Sage step runs first and reloads companyDetails, which
				// DoAbsenceEventUpdate then reads.
				try
				{
					DoSageShutdownTask();
				}
				catch (Exception ex)
				{
					//its operating in the background so we just suppress the error
				}

				try
				{
					DoAbsenceEventUpdate();
				}
				catch (WebException webEx)
				{
					//dont show the user since this could cause a load of error popups
				}
				catch (Exception ex)
				{
					//its operating in the background so we just suppress the error
				}

				try
				{
					uploadDocuments();
				}
				catch (Exception ex)
				{
					//its operating in the background so we just suppress the error
				}
			}
        }

		/// <summary>
		/// Runs only when both absence events and their downloads are enabled for the company. It
		/// downloads the events from the web service and merges them into the local table, matching
		/// on EventGuid. Failures, including timeouts, propagate to DoShutdownTasks.
		/// </summary>
		private void DoAbsenceEventUpdate()
		{
			if (companyDetails.getAbsenceEventsEnabled() && companyDetails.getAbsenceEventsDownloadsEnabled())
			{
				EventService service = new EventService();
				// These parameters identify the calling domain, machine, user, product name and
				// product version to the service.
				UpdateRequestParams eventParams = new UpdateRequestParams();
				eventParams.DomainName = Environment.UserDomainName;
				eventParams.MachineName = Environment.MachineName;
				eventParams.ProductName = Application.ProductName;
				eventParams.SoftwareVersion = Application.ProductVersion;
				eventParams.Username = Environment.UserName;

				//set a web service timeout
				service.Timeout = 10000;
				// The timeout is in milliseconds, so the request gives up after ten seconds. Proxy
				// settings are read from the registry.
				service.Proxy = ProxyOptions.GetCredentialsFromRegistry();

				DownloadedAbsenceEventData[] events =      
					service.GetEventUpdate(new Guid(Properties.Resources.AbsenceEventsReadKey), eventParams);

				// Both managers are rebound to the current connection before they are used.
				absenceEventManager.setAbsenceEventManagerAdo(ado.getAbsenceEventManagerAdo());
				optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

				//we check for any items this company already uses if new items are retrieved to prevent duplicates
				ArrayList checkEvents = absenceEventManager.getAbsenceEventList(); 

				// Each downloaded event is matched against the local list by a linear scan on
				// EventGuid. With n local events and m downloaded events that is up to n×m
				// comparisons.
				foreach (DownloadedAbsenceEventData downloadedEvent in events)
				{
					AbsenceEventData eventData = null;
					//search for duplicate
					foreach (AbsenceEventData localEvent in checkEvents)
					{
						if (localEvent.EventGuid == downloadedEvent.EventGuid)
						{
							eventData = localEvent;
							break;
						}
					}

					// An existing event is rewritten only when its name, event date or expected
					// absence date differs. DateDownloaded is stamped only when such an update
					// happens, and CanDelete and InUse are kept as they are.
					if (eventData != null)
					{
						//only update if they dont match for name, event date or absence date, we dont do any other checks to aid speed
						if (eventData.EventName != downloadedEvent.EventName ||
						    eventData.EventDate != downloadedEvent.EventDate ||
						    eventData.ExpectedAbsenceDate != downloadedEvent.ExpectedAbsenceDate)
						{
							eventData.DateDownloaded = DateTime.Now;
							eventData.EventDate = downloadedEvent.EventDate;
							eventData.EventName = downloadedEvent.EventName;
							eventData.ExpectedAbsenceDate = downloadedEvent.ExpectedAbsenceDate;
							//clearly something has changed so they have potentially modified their version we update it regardless
							//we also do not update  CanDelete, and InUse fields since they may have changed this
							absenceEventManager.update(eventData);
						}
					}
					else
					{
						//we downloaded a new event that has not got us set to update it, so create it
						eventData = new AbsenceEventData();
						//some of the below will be keeping the same values from the webservice
						eventData.AbsenceNoteTemplate = downloadedEvent.AbsenceNoteTemplate;
						// New events start as not deletable and in use.
						eventData.CanDelete = false;

						eventData.CreatedBy = downloadedEvent.CreatedBy;
                        eventData.DateCreated = downloadedEvent.DateCreated;
						eventData.DateDownloaded = DateTime.Now;
						eventData.EventComment = downloadedEvent.EventComment;
						eventData.EventDate = downloadedEvent.EventDate;
						eventData.EventGuid = downloadedEvent.EventGuid;
						eventData.EventName = downloadedEvent.EventName;
						eventData.EventThreshold = downloadedEvent.EventThreshold;

						// The EventTypeID copied here is always replaced below by the ID of the
						// local option whose name matches EventTypeName.
						eventData.EventTypeID = downloadedEvent.EventTypeID;
						eventData.ExpectedAbsenceDate = downloadedEvent.ExpectedAbsenceDate;
						eventData.InUse = true;

						//we need to create an option for the event if we dont already have one
						OptionData eventTypeOption = optionManager.getOptionFromName(downloadedEvent.EventTypeName);

						// Options are matched by name only. A missing name creates a
						// non-deletable, in-use option of the AbsenceEvent type, and its ID is
						// read after save(ref ...) returns.
						if (eventTypeOption != null)
						{
							eventData.EventTypeID = eventTypeOption.getID();
						}
						else
						{
							//we havent got an option code already, so create it
							eventTypeOption = new OptionData();
							eventTypeOption.setCanDelete(false);
							eventTypeOption.setInUse(true);
							eventTypeOption.setName(downloadedEvent.EventTypeName);
							eventTypeOption.setTypeID((short) OptionTypeID.AbsenceEvent);
							optionManager.save(ref eventTypeOption);

							//set this value
							eventData.EventTypeID = eventTypeOption.getID();
						}
						//store the absence event
						absenceEventManager.save(ref eventData);
					}
				}
			}
		}

	    /// <summary>
	    /// Offers a Sage Payroll transfer at shutdown. It returns without asking when transfer on
	    /// shutdown is set, when a transfer is in progress, when this machine is not allowed to
	    /// transfer, or when the payroll link is off. Only a Yes answer continues.
	    /// </summary>
	    private void DoSageShutdownTask()
	    {
            //we grab the latest list, so we match the rest of Esafe.
            ArrayList companyData = companyManager.getCompanyList();
            if (companyData == null || companyData.Count == 0)
                return;

            // Overwrites the shared companyDetails field with the first company, so
            // ShowModalSageTransferForm and the later DoAbsenceEventUpdate see the freshly loaded
            // values.
            companyDetails = (CompanyData)companyData[0];
            if (companyDetails == null)
                return;

            sageAllowedMachinesManager.setSageAllowedMachinesManagerAdo(ado.getSageAllowedMachinesManagerAdo());
            sageErrorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
            bool userMachineCanTransfer = sageAllowedMachinesManager.isSageLinkAllowedForMachine(Environment.MachineName);

            if (companyDetails.getTransferOnShutdown() ||
                companyDetails.getSagePayrollTransferInProgress() ||
				!userMachineCanTransfer)
                return;

            if (!companyDetails.getPayrollLinkEnabled())
                return;

            DialogResult answer = MessageBox.Show("Run Sage Payroll transfer now?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer != DialogResult.Yes)
                return;

            // A null or empty result stops silently. More than one entry is logged as a warning in
            // the Sage errors table under this login, and the transfer is not run.
            List<string> sageInfo = PayrollDLLRegistration.RetrieveSageInformation();
            if (sageInfo == null)
                return;

            if (sageInfo.Count == 0)
                return;

            if (sageInfo.Count > 1)
            {
                SageErrorsData errorsData = new SageErrorsData();
                errorsData.setCalrinixUsername(loginName);
                errorsData.setInformation(Calrinix.Controls.Properties.Resources.UI_SageLink_MultiplePayrollCopiesWarning);
                errorsData.setTimeStamp(DateTime.Now);
                sageErrorsManager.save(ref errorsData);
                return;
            }

            // When the versions do not match and bypassSageChecks comes back true, the method
            // stops silently. Otherwise the expected version is recorded as a Sage error.
            bool bypassSageChecks;
            bool sageIsCompatible = PayrollDLLRegistration.PayrollCompatibleWithESafe(companyDetails, sageInfo, out bypassSageChecks);
            if (!sageIsCompatible)
            {
                if (bypassSageChecks)
                    return;

                SageErrorsData errorsData = new SageErrorsData();
                errorsData.setCalrinixUsername(loginName);
                errorsData.setInformation(
                    string.Format("The version of Sage Payroll that this build of Employersafe targets is not installed.\n\nInstall version {0} of Sage Payroll.",
                                    companyDetails.getInstalledSagePayrollVersion()));
                errorsData.setTimeStamp(DateTime.Now);
                sageErrorsManager.save(ref errorsData);
                return;
            }

            // When PayrollTest succeeds the transfer form opens straight away. A COMException or
            // FileNotFoundException leads to SetupSage, and the form is shown only if SetupSage
            // returns true. Any other exception reaches DoShutdownTasks.
            try
            {
                PayrollDLLRegistration.PayrollTest();
                ShowModalSageTransferForm();
            }
            catch (COMException cex)
            {
                bool payrollDllsRegistered = PayrollDLLRegistration.SetupSage(ado, sageInfo, companyDetails, loginName, false);
                if (payrollDllsRegistered)
                {
                    ShowModalSageTransferForm();
                }
            }
            catch (FileNotFoundException fex)
            {
                bool payrollDllsRegistered = PayrollDLLRegistration.SetupSage(ado, sageInfo, companyDetails, loginName, false);
                if (payrollDllsRegistered)
                {
                    ShowModalSageTransferForm();
                }
            }
	    }

		/// <summary>
		/// Show the SageLink upload form but only when Esafe is in a modal state to prevent any conflicts between the SQL connections.
		/// </summary>
		private void ShowModalSageTransferForm()
		{
			// An exception from the dialog is not shown to the user. It is written to the Sage
			// errors table with the login name and time, after the errors manager has been rebound
			// to the connection.
			SageLinkForm transferForm = new SageLinkForm(ado, companyDetails, loginName);
			try
			{
				transferForm.ShowDialog();
			}
			catch (Exception ex)
			{
				sageErrorsManager.setSageErrorsManagerAdo(ado.getSageErrorsManagerAdo());
				SageErrorsData errorsData = new SageErrorsData();
				errorsData.setCalrinixUsername(loginName);
				errorsData.setInformation("Error running Sage Link: " + ex.Message + ". Please contact the Employersafe helpdesk for assistance.");
				errorsData.setTimeStamp(DateTime.Now);
				sageErrorsManager.save(ref errorsData);
			}
		}

	    /// <summary>
		/// Check if documents can be uploaded to the FTP Server.
		/// </summary>
		private void uploadDocuments() {
			//database connection required to get a client id.
			if(ado != null)	{
				// Passes 0 to getFtpSettings. No upload happens without settings, with an empty
				// client ID or the client ID "1001", when uploads are not allowed, or within 8
				// hours of the last upload.
				FtpSettingsManagerData ftpData = new FtpSettingsManagerData();
				ftpData.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());
				FtpSettingsData ftpSettings = ftpData.getFtpSettings(0);
				if(ftpSettings != null && ftpSettings.getClientID() != "" && ftpSettings.getClientID() != "1001") {
					DateTime lastUploaded = ftpSettings.getLastUpload();
					if(ftpSettings.getAllowUpload()) {
						// DateTime.MinValue means no upload has been recorded. For example, a last
						// upload at 09:00 makes the next upload eligible just after 17:00, so a
						// check at 16:30 skips it.
						if(lastUploaded == DateTime.MinValue || lastUploaded.AddHours(8) < DateTime.Now) {
							DataTransferForm frm = new DataTransferForm { DataTransferType = DataTransferType.Upload, AdoManager = ado };
						    // The last upload time is stamped only when the transfer dialog
						    // returns OK, so a cancelled or failed upload is offered again at the
						    // next check.
						    if (frm.ShowDialog(this) == DialogResult.OK) {
								ftpSettings.setLastUpload(DateTime.Now);
								ftpData.update(ftpSettings);
							}
						}//if
					}//if
				}//if
			}//if
		}//uploadDocuments

		/// <summary>
		/// Run the auto-update application.
		/// </summary>
		private void checkForUpdates() {
			string version = this.ProductVersion;
			int firstDotPos = version.IndexOf('.');
			version = version.Substring(0, version.IndexOf('.', firstDotPos + 1));
			version = version.Remove(firstDotPos, 1);

			// The directory part is the executable path up to and including its last backslash.
			var installerName = string.Format("{0}EsafeUpdate{1}.exe",
				Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf('\\') + 1), version);

			// A start failure, such as a missing installer file, is reported in a warning box.
			try {
				Process process = new Process {StartInfo = {FileName = installerName}};
			    process.Start();
			}
			catch(Exception e) {
				MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}//CheckForUpdates

        /// <summary>
        /// Get latest updates if connected.
        /// </summary>
        private void InitialiseUpdateWorker()
        {
            // The worker is created only when the auto-update state is above zero. Its DoWork
            // handler runs on a thread-pool thread, and RunWorkerCompleted is raised back on the
            // UI thread when this method is called from it.
            if (companyDetails.getAutoUpdateState() > 0)
            {
                updateWorker = new BackgroundWorker();
                updateWorker.DoWork += updateWorker_DoWork;
                updateWorker.RunWorkerCompleted += updateWorker_RunWorkerCompleted;
                updateWorker.RunWorkerAsync();
            }//if
        }

		/// <summary>
		/// Skipped for trial licences. Otherwise the employee count is compared with the licensed
		/// maximum from LicenceLimitChecker, where -1 counts as a failed check. Both a failed check
		/// and an excess (for example 30 employees against a maximum of 25) close the splash screen
		/// so the dialog is visible, clear the serial numbers and activation data, and set
		/// ForceClose.
		/// </summary>
		private void CheckNumEmployees()
		{
			if (!_license.IsTrial)
			{
				MaxEmployees = LicenceLimitChecker.GetMaxEmployees(companyManager, _license);

				employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				int otherStatus = 0;
				// otherStatus is passed by reference as getEmployeeCount requires. Only the
				// returned count is compared.
				var numEmployees = employeeManager.getEmployeeCount(ref otherStatus);
				if (MaxEmployees == -1)
				{
					SplashForm.CloseSplash();
					var dialog = new MessageDialogue
					             	{
					             		Message = Calrinix.Properties.Resources.Licence_MaxEmployeesCheckError
					             	};
					dialog.ShowDialog();

					if (_license != null)
					{
						//reset the serial number
						_license.ClearSerialNumbersAndActivationData(true);
					}
					//close esafe
					ForceClose = true;
				}
				else if (numEmployees > MaxEmployees)
				{
					SplashForm.CloseSplash();
					var dialog = new MessageDialogue
					             	{
					             		Message = string.Format(Calrinix.Controls.Properties.Resources.UI_MaxEmployeesExceeded, MaxEmployees, numEmployees),
					             		MessageSubject = Calrinix.Controls.Properties.Resources.UI_MaxEmployeesExceededSubject
					             	};
					dialog.ShowDialog();

					if (_license != null)
					{
						//reset the serial number
						_license.ClearSerialNumbersAndActivationData(true);
					}
					//close esafe
					ForceClose = true;
				}
			}// else trial ok
		}

		/// <summary>
		/// Show the add employee form and update search results it required.
		/// </summary>
		private void showNewEmployeeForm()
		{
			//check if we are a read-only user - if so we tell them they are not authorised, and prevent them from adding a new employee
			if (this.Tag != null)
			{
				// The profile restriction is checked before anything is saved, so for a restricted
				// user this call never saves the open employee.
				ApplicationData appData = this.Tag as ApplicationData;
				if (appData != null && appData.getRestrictNewEmployee())
				{
					MessageBox.Show("Your user profile restricts you from accessing this feature.", Application.ProductName,
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// first save any employee details

			// Save employee details if necessary
			// Abort process if unable to save
			bool save = true;
			if (employeeControl.Visible)
				save = employeeControl.saveEmployee(true); // no validation

			if (save)
			{
				ApplicationData appData = this.Tag as ApplicationData;
				// CheckLicensedNumEmployees gates the dialog on the licence limit. The new form
				// receives the connection, the user's security level when it is known, and
				// searchResult as the handler for its SearchSelectEmployee event.
				if(CheckLicensedNumEmployees())
				{
					//we have enough available licenses
					AddEmployeeForm addEmployee = new AddEmployeeForm();
					addEmployee.setConnectionManager(getAdoConnectionManager());
					addEmployee.SearchSelectEmployee += searchResult;

					if (appData != null)
						addEmployee.setSecurityLevel(appData.getSecurityLevel());

					//refresh search if required
					if (addEmployee.ShowDialog() == DialogResult.OK)
					{
						// Only an OK result refreshes the warning light, which is done under a
						// wait cursor.
						this.Cursor = Cursors.WaitCursor;

						//increase warning light due to addition of employee
						updateWarningLight(this, new EventArgs());

						this.Cursor = Cursors.Default;
					}
				}
			}
		}
        #endregion
	}
}
