using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;

using Ade = Calrinix.Ado;
using Data = Calrinix.Data;
using Common = Calrinix.Utils;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.Employee
{
	/// <summary>
	/// Abstract base class for all the Employee Data controls
	/// </summary>
	public abstract class EmployeeBaseControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Control on the right of the pane to navigate through employee screens
		/// </summary>
		protected EmployeeScreenControl selectScreenControl;
		/// <summary>
		/// When true, the Load handler locks every editable child control.
		/// </summary>
		protected bool readOnlyEmployee = false;
		/// <summary>
		/// This flag is only stored and read through getAlterationDetection and
		/// setAlterationDetection. Derived screens decide how to use it.
		/// </summary>
		protected bool detectAlteration = true;
		/// <summary>
		/// The database connection and application data are left unset here. Derived screens assign
		/// them, and permission checks are skipped while appData is null.
		/// </summary>
		protected Ade.AdoConnectionManager ado;
		protected Data.ApplicationData appData;
		#region Handlers to controls navigation
		/// <summary>
		/// Event responsible to show employee main details
		/// </summary>
		public event ShowMainDetailsEventHandler ShowMainDetails;
		/// <summary>
		/// Event responsible to show a blank screen
		/// </summary>
		public event ShowBlankScreenEventHandler ShowBlankScreen;
		/// <summary>
		/// Event responsible to show employee attendance record
		/// </summary>
		public event ShowAttendanceEventHandler ShowAttendance;
		/// <summary>
		/// Event responsible to show attendance summary screen
		/// </summary>
		public event ShowAttendanceSummaryEventHandler ShowAttendanceSummary;
		/// <summary>
		/// Event responsible to show employee benefits
		/// </summary>
		public event ShowBenefitEventHandler ShowBenefit;
		/// <summary>
		/// Event responsible to show employee disciplinary grievance details
		/// </summary>
		public event ShowDisciplinaryEventHandler ShowDisciplinary;
		/// <summary>
		/// Event responsible to show employee documents
		/// </summary>
		public event ShowDocumentsEventHandler ShowDocuments;
		/// <summary>
		/// Event responsible to show employee emergency contacts
		/// </summary>
		public event ShowEmergencyContactsEventHandler ShowEmergencyContacts;
		/// <summary>
		/// Event responsible to show employee jobs
		/// </summary>
		public event ShowJobEventHandler ShowJob;
		/// <summary>
		/// Event responsible to show employee notes and reminders
		/// </summary>
		public event ShowNotesEventHandler ShowNotes;
		/// <summary>
		/// Event responsible to show employee other details
		/// </summary>
		public event ShowOtherDetailsEventHandler ShowOtherDetails;
		/// <summary>
		/// Event responsible to show employee other procedures
		/// </summary>
		public event ShowOtherProcedureEventHandler ShowOtherProcedure;
		/// <summary>
		/// Event responsible to show employee vqualifications
		/// </summary>
		public event ShowQualificationEventHandler ShowQualification;
		/// <summary>
		/// Event responsible to show employee training
		/// </summary>
		public event ShowTrainingEventHandler ShowTraining;
		/// <summary>
		/// Event responsible to show employee training needs
		/// </summary>
		public event ShowTrainingNeedsEventHandler ShowTrainingNeeds;
		/// <summary>
		/// Event responsible to show employee vehicle details
		/// </summary>
		public event ShowVehicleDetailsEventHandler ShowVehicleDetails;
		public event BackEventHandler NavigateBack;
		#endregion

		#region Constructors and Dispose

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public EmployeeBaseControl()
		{
			// InitializeComponent must run first because it creates selectScreenControl, which the
			// subscriptions below use.
			InitializeComponent();

			// The side menu's navigation events are forwarded to the protected show* handlers.
			// Each handler repeats the permission check and the save before re-raising the event
			// from this control, with this control as the sender.
			this.selectScreenControl.ShowMainDetails += new Calrinix.ShowMainDetailsEventHandler(this.showMainDetails);
			this.selectScreenControl.ShowAttendance += new Calrinix.ShowAttendanceEventHandler(this.showAttendance);
			this.selectScreenControl.ShowAttendanceSummary += new Calrinix.ShowAttendanceSummaryEventHandler(this.showAttendanceSummary);
			this.selectScreenControl.ShowBenefit += new Calrinix.ShowBenefitEventHandler(this.showBenefits);
			this.selectScreenControl.ShowDisciplinary += new Calrinix.ShowDisciplinaryEventHandler(this.showDisciplinary);
			this.selectScreenControl.ShowDocuments += new Calrinix.ShowDocumentsEventHandler(this.showDocuments);
			this.selectScreenControl.ShowEmergencyContacts += new Calrinix.ShowEmergencyContactsEventHandler(this.showEmergencyContacts);
			this.selectScreenControl.ShowJob += new Calrinix.ShowJobEventHandler(this.showJob);
			this.selectScreenControl.ShowNotes += new Calrinix.ShowNotesEventHandler(this.showNotes);
			this.selectScreenControl.ShowOtherDetails += new Calrinix.ShowOtherDetailsEventHandler(this.showOtherDetails);
			this.selectScreenControl.ShowOtherProcedure += new Calrinix.ShowOtherProcedureEventHandler(this.showOtherProcedure);
			this.selectScreenControl.ShowQualification += new Calrinix.ShowQualificationEventHandler(this.showQualifications);
			this.selectScreenControl.ShowTraining += new Calrinix.ShowTrainingEventHandler(this.showTraining);
			this.selectScreenControl.ShowVehicleDetails += new Calrinix.ShowVehicleDetailsEventHandler(this.showVehicleDetails);
		}
		/// <summary>
		/// Overridden Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Show a message box about not permission
		/// </summary>
		protected void ShowAccessDenied()
		{
			// The caption is the application's product name, so the message matches the host
			// program.
			MessageBox.Show("Your user profile restricts you from accessing this section.",
				System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, 
				MessageBoxIcon.Exclamation);
		}

        /// <summary>
        /// This works on a flat list the caller supplies and does not recurse into children. Unlike
        /// setChildControlsReadOnly, it also disables UltraLabel instances and does not match group
        /// boxes or CRBControl. Editors with a ReadOnly property stay enabled, so their values can
        /// still be read. The other listed types are disabled instead. An empty list does nothing.
        /// </summary>
        protected static void SetProfileRestrictionStateForControls(Boolean readOnly, List<System.Windows.Forms.Control> controls)
        {
            var textBoxControl = typeof(Infragistics.Win.UltraWinEditors.TextEditorControlBase);
            var maskedEditBoxControl = typeof(Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase);
            var dateControl = typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarCombo);
            var checkEditControl = typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor);
            var label = typeof(Infragistics.Win.Misc.UltraLabel);
            var optionSet = typeof(Infragistics.Win.UltraWinEditors.UltraOptionSet);
            var button = typeof(Infragistics.Win.Misc.UltraButton);
            var comboBox = typeof(System.Windows.Forms.ComboBox);
            var textBox = typeof(System.Windows.Forms.TextBox);
            var maskedEdit = typeof(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit);

            foreach (var control in controls)
            {
                // The test order matters: the base-class tests run before the exact-type tests. An
                // editor that derives from one of the two bases is therefore handled by ReadOnly,
                // never by Enabled.
                if (control.GetType().IsSubclassOf(textBoxControl))
                {
                    ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)control).ReadOnly = readOnly;
                }
                else if (control.GetType().IsSubclassOf(maskedEditBoxControl))
                {
                    ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)control).ReadOnly = readOnly;
                }
                else if (control.GetType() == dateControl)
                {
                    ((Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)control).ReadOnly = readOnly;
                }
                else if (control.GetType() == checkEditControl)
                {
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == label)
                {
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == optionSet)
                {
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == button)
                {
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == comboBox)
                {
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == textBox)
                {
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == maskedEdit)
                {
                    control.Enabled = !readOnly;
                }
            }
        }

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.selectScreenControl = new EmployeeScreenControl();
			// 
			// selectScreenControl
			// 
			this.selectScreenControl.AutoScroll = true;
			this.selectScreenControl.Location = new System.Drawing.Point(812, 16);
			this.selectScreenControl.Name = "selectScreenControl";
			this.selectScreenControl.Size = new System.Drawing.Size(160, 480);
			this.selectScreenControl.TabIndex = 20;
			// 
			// EmployeeBaseControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.Name = "EmployeeBaseControl";
			this.Size = new System.Drawing.Size(982, 564);
			this.Load += new System.EventHandler(this.EmployeeBaseControl_Load);
		}

		/// <summary>
		/// On load hide some select screen menu options
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EmployeeBaseControl_Load(object sender, EventArgs e)
		{
			// These teaser entries in the side menu are hidden on every screen derived from this
			// base.
			this.selectScreenControl.hideOption(EmployeeMenuOption.TeaserTitle);
			this.selectScreenControl.hideOption(EmployeeMenuOption.TeaserDocuments);
			this.selectScreenControl.hideOption(EmployeeMenuOption.TeaserTraining);
			this.selectScreenControl.hideOption(EmployeeMenuOption.TeaserAttendanceSummary);
			this.selectScreenControl.hideOption(EmployeeMenuOption.TeaserDisciplinaryGrievance);
			this.selectScreenControl.hideOption(EmployeeMenuOption.TeaserBradfordFactor);
			
			// Read-only locking is applied only here, once, when the control loads. For it to take
			// effect, setReadOnlyEmployee must be called before Load. Setting the flag later does
			// not relock or unlock fields.
			if (this.readOnlyEmployee) {
				setChildControlsReadOnly(this, this.readOnlyEmployee);
			}
		}

        /// <summary>
        /// Method which will set the ReadOnly property of all child controls of a parent control to 
        /// the value which is passed as a parameter to this method.
        /// </summary>
        /// <param name="parentControl">
        /// The parent control whose child controls will have their ReadOnly property set
        /// </param>
        /// <param name="readOnly">
        /// Boolean value to indicate whether the controls in the parentControl should be read only or not.
        /// </param>
        protected virtual void setChildControlsReadOnly(System.Windows.Forms.Control parentControl, Boolean readOnly)
        {
            // Subclasses of the two Infragistics editor bases are matched with IsSubclassOf, so
            // any derived editor is caught. The remaining types are compared with ==, so only
            // those exact classes match and a derived ComboBox or TextBox is left untouched.
            var textBoxControl = typeof(Infragistics.Win.UltraWinEditors.TextEditorControlBase);
            var maskedEditBoxControl1 = typeof(Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase);
            var maskedEditBoxControl2 = typeof(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit);
            var dateControl = typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarCombo);
            var checkEditControl = typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor);
            var groupBox = typeof(Infragistics.Win.Misc.UltraGroupBox);
            var button = typeof(Infragistics.Win.Misc.UltraButton);
            var optionSet = typeof(Infragistics.Win.UltraWinEditors.UltraOptionSet);
            var crbControl = typeof(Calrinix.Controls.CRBControl);
            var comboBox = typeof(System.Windows.Forms.ComboBox);
            var textBox = typeof(System.Windows.Forms.TextBox);

            foreach (System.Windows.Forms.Control control in parentControl.Controls)
            {
                var controlType = control.GetType();

                // Group boxes are tested first because they are containers. Their children are
                // processed recursively with the same flag, so fields nested inside a group box
                // are locked too. Other containers are not descended into, so fields inside them
                // keep their state.
                if (controlType == groupBox || controlType.IsSubclassOf(groupBox))
                {
                    setChildControlsReadOnly(control, readOnly);
                }
                else if (controlType.IsSubclassOf(textBoxControl))
                {
                    ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)control).ReadOnly = readOnly;
                }
                else if (controlType.IsSubclassOf(maskedEditBoxControl1))
                {
                    ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)control).ReadOnly = readOnly;
                }
                else if (controlType == maskedEditBoxControl2)
                {
                    ((Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)control).ReadOnly = readOnly;
                }
                else if (controlType == dateControl)
                {
                    ((Infragistics.Win.UltraWinSchedule.UltraCalendarCombo)control).ReadOnly = readOnly;
                }
                else if (
                           controlType == checkEditControl ||
                           controlType == button ||
                           controlType == optionSet ||
                           controlType == comboBox ||
                           controlType == textBox
                        )
                {
                    // These controls are disabled rather than set read-only. Enabled is always the
                    // inverse of the flag, so calling with false re-enables them.
                    control.Enabled = !readOnly;
                }
                else if (controlType == crbControl)
                {
                    // A CRBControl is treated as a container, and its children get the same
                    // read-only treatment.
                    setChildControlsReadOnly(control, readOnly);
                }
            }
        }

		/// <summary>
		/// Get the state of the detectAlteration variable
		/// </summary>
		/// <returns></returns>
		protected bool getAlterationDetection()
		{
			return this.detectAlteration;
		}
		/// <summary>
		/// Set the state of the detectAlteration variable
		/// </summary>
		/// <param name="b"></param>
		public void setAlterationDetection(bool b)
		{
			this.detectAlteration = b;
		}

		public void setReadOnlyEmployee(bool readOnly)
		{
			this.readOnlyEmployee = readOnly;
		}


		/// <summary>
		/// This method is virtual so derived screens can apply their own profile restrictions.
		/// </summary>
		protected virtual void setProfileRestrictions(bool readOnly)
		{
			this.appData.getReadOnlyEmployee();
		}

		public bool getReadOnlyEmployee()
		{
			return this.readOnlyEmployee;
		}

		/// <summary>
		/// Occurs when the user clicks the Main Details option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void mainDetails_Click(object sender, System.EventArgs e) {
			// When appData is null, the permission check is skipped and navigation proceeds. The
			// click handler checks the permission and onShowMainDetails checks it again. Because
			// the first check returns early, a denied user sees the message only once.
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.MainDetails") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowMainDetails(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Attendance option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void attendance_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Attendance") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}
			// The attendance screen is opened with EmployeeAttendanceEventArgs built from null
			// rather than with the click arguments.
			this.onShowAttendance(new Calrinix.Data.EmployeeAttendanceEventArgs(null));
		}

		/// <summary>
		/// Occurs when the user clicks the AttendanceSummary option in
		/// this user control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void attendanceSummary_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.AttendanceSummary") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowAttendanceSummary(e);

		}

		/// <summary>
		/// Occurs when the user clicks the EmergencyContacts option in
		/// this user control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void emergencyContacts_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.EmergencyContacts") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowEmergencyContacts(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Documents option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void documents_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Documents") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowDocuments(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Job option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void job_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.JobSalary") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowJob(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Notes option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void notes_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.NotesReminders") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowNotes(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Disciplinary option in this
		/// user control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void disciplinary_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.DisciplinaryGrievance") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowDisciplinary(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Other Procedure option in this
		/// user control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void otherProcedure_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.OtherProcedures") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowOtherProcedure(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Other Details option in this
		/// user control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void otherDetails_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.OtherDetails") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowOtherDetails(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Training option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void training_Click(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Training") == RestrictionType.Noaccess)
				{
					ShowAccessDenied();
					return;
				}

			this.onShowTraining(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Training Needs option in this
		/// user control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void trainingNeeds_Click(object sender, System.EventArgs e) {
			// Training Needs has no permission check, either here or in onShowTrainingNeeds.
			// Leaving the screen still saves any pending changes first.
			this.onShowTrainingNeeds(e);
		}

		/// <summary>
		/// Occurs when the user clicks the Back option in this user
		/// control.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">The arguments that correspond with this event.</param>
		protected void back_Click(object sender, System.EventArgs e) {
			onNavigateBack(e);
		}

		/// <summary>
		/// Raise the ShowMainDetails event. This method fires every time method
		/// showMainDetails is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowMainDetails(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.MainDetails") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			// The permission check comes before the save, so unsaved changes are not written when
			// access to the target section is denied. The event is raised only after a successful
			// save, so the destination always loads data that has already been stored.
			if (this.saveIfChanged()) {
				this.ShowMainDetails(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowAttendance event. This method fires every time method
		/// showAttendance is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowAttendance(Calrinix.Data.EmployeeAttendanceEventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Attendance") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowAttendance(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowBlankScreen event. This method fires every time method
		/// showBlankScreen is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowBlankScreen(System.EventArgs e) {
			// The blank screen needs no permission, but unsaved changes are still saved before
			// leaving.
			if (this.saveIfChanged()) {
				this.ShowBlankScreen(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowAttendanceSummary event. This method fires every time method
		/// showAttendanceSummary is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowAttendanceSummary(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.AttendanceSummary") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowAttendanceSummary(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowEmergencyContacts event. This method fires every time method
		/// showEmergencyContacts is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowEmergencyContacts(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.EmergencyContacts") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowEmergencyContacts(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowDocuments event. This method fires every time method
		/// showDocuments is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowDocuments(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Documents") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowDocuments(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowJob event. This method fires every time method
		/// showJob is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowJob(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.JobSalary") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowJob(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowNotes event. This method fires every time method
		/// showNotes is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowNotes(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.NotesReminders") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowNotes(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowDisciplinary event. This method fires every time method
		/// showDisciplinary is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowDisciplinary(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.DisciplinaryGrievance") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				// The incoming arguments are not passed on. Subscribers receive a new
				// ProcedureEventArgs with that type's default DisciplinaryMode.
				Data.ProcedureEventArgs ev = new Data.ProcedureEventArgs(); 
				this.ShowDisciplinary(this, ev);

			}			
		}

		/// <summary>
		/// Raise the ShowOtherProcedures event. This method fires every time method
		/// showOtherProcedures is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowOtherProcedure(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.OtherProcedures") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				Data.ProcedureEventArgs ev = new Data.ProcedureEventArgs();
				// Other procedures share the ProcedureEventArgs type with disciplinary procedures.
				// DisciplinaryMode is set to false explicitly so that subscribers can tell the two
				// apart.
				ev.DisciplinaryMode = false;
				this.ShowOtherProcedure(this, ev);

			}	
	
		}

		/// <summary>
		/// Raise the ShowOtherDetails event. This method fires every time method
		/// showOtherDetails is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowOtherDetails(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.OtherDetails") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowOtherDetails(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowTraining event. This method fires every time method
		/// showTraining is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowTraining(System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Training") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowTraining(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowTrainingNeeds event.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowTrainingNeeds(System.EventArgs e) {
			if (this.saveIfChanged()) {
				this.ShowTrainingNeeds(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowVehicleDetails event. This method fires every time method
		/// showVehicleDetails is called.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onShowVehicleDetails(System.EventArgs e) {
			// Vehicle Details is not permission-checked on this path. The showVehicleDetails menu
			// handler does check Employee.VehicleDetails.
			if (this.saveIfChanged()) {
				this.ShowVehicleDetails(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowMainDetails event. This method fires every time method
		/// showMainDetails is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showMainDetails(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.MainDetails") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowMainDetails(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowAttendance event. This method fires every time method
		/// showAttendance is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showAttendance(object sender, Data.EmployeeAttendanceEventArgs e) {
			// The attendance arguments from the menu are passed through unchanged to subscribers.
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Attendance") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowAttendance(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowBlankScreen event. This method fires every time method
		/// showMainBlankScreen is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showBlankScreen(object sender, System.EventArgs e) {
			if (this.saveIfChanged()) {
				this.ShowBlankScreen(this, e);
			}			
		}


		/// <summary>
		/// Raise the ShowAttendanceSummary event. This method fires every time method
		/// showAttendanceSummary is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showAttendanceSummary(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.AttendanceSummary") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowAttendanceSummary(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowBenefit event. This method fires every time method
		/// showBenefit is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showBenefits(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Benefits") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowBenefit(this, e);
			}			
}

		/// <summary>
		/// Raise the ShowDisciplinary event. This method fires every time method
		/// showDisciplinary is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showDisciplinary(object sender, Data.ProcedureEventArgs e) {
			// Unlike onShowDisciplinary, this handler forwards the ProcedureEventArgs it received.
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.DisciplinaryGrievance") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowDisciplinary(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowDocuments event. This method fires every time method
		/// showDocuments is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showDocuments(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Documents") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowDocuments(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowEmergencyContacts event. This method fires every time method
		/// showEmergencyContacts is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showEmergencyContacts(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.EmergencyContacts") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowEmergencyContacts(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowJob event. This method fires every time method
		/// showJob is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showJob(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.JobSalary") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowJob(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowNotes event. This method fires every time method
		/// showNotes is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showNotes(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.NotesReminders") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowNotes(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowOtherDetails event. This method fires every time method
		/// showOtherDetails is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showOtherDetails(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.OtherDetails") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowOtherDetails(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowOtherProcedure event. This method fires every time method
		/// showOtherProcedure is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showOtherProcedure(object sender, Data.ProcedureEventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.OtherProcedures") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowOtherProcedure(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowQualifications event. This method fires every time method
		/// showQualifications is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showQualifications(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Qualifications") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowQualification(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowTraining event. This method fires every time method
		/// showTraining is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showTraining(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.Training") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowTraining(this, e);
			}			
		}

		/// <summary>
		/// Raise the ShowVehicleDetails event. This methos fires everytime method
		/// showVehicleDetails is called.
		/// </summary>
		/// <param name="sender">Object that the event originated from</param>
		/// <param name="e">Data contained in this event</param>
		protected void showVehicleDetails(object sender, System.EventArgs e) {
			if (this.appData != null)
				if(this.appData.GetPermission("Employee.VehicleDetails") == RestrictionType.Noaccess)
			{
				ShowAccessDenied();
				return;
			}
			if (this.saveIfChanged()) {
				this.ShowVehicleDetails(this, e);
			}			
		}


		/// <summary>
		/// Raise the NavigateBack event.
		/// </summary>
		/// <param name="e">Data contained in this event</param>
		protected void onNavigateBack(System.EventArgs e) {
			// Going back also saves pending changes first. A failed save keeps the user on the
			// current screen.
			if (this.saveIfChanged()) {
				this.NavigateBack(this, e);
			}			
		}

		/// <summary>
		/// Save the employee data when it is changed
		/// </summary>
		/// <returns></returns>
		protected bool saveIfChanged() {
			// Defaulting to true means an unchanged screen always allows navigation.
			bool success = true;
			if (haveDetailsChanged())
				success = this.saveEmployee();
			return success;
		}
		/// <summary>
		/// Gets the menu item name for the current user control
		/// </summary>
		/// <returns></returns>
		public abstract string getMenuItemName();
		/// <summary>
		/// Show one employee record
		/// </summary>
		/// <param name="id"></param>
		public abstract void showEmployee(long id);
		/// <summary>
		/// Save the current employee data
		/// </summary>
		/// <returns></returns>
		public abstract bool saveEmployee();
		/// <summary>
		/// Check if the current employee data have changed
		/// </summary>
		/// <returns></returns>
		public abstract bool haveDetailsChanged();

		/// <summary>
		/// Set the changed the flag of the data containers
		/// </summary>
		/// <param name="changed"></param>
		public abstract void setChangedFlags(bool changed); 
		#endregion
	}
}
