/*
 * Shows one employee's attendance and absence records in a grid and edits the selected record in a
 * details panel. The panel works out the duration from the start and end dates, and the grid works
 * out each absence's cost from the job the employee held when it started. An absence event match
 * adds warning text to the notes and flags a follow-up. Saving asks a series of confirmations
 * before it adds or updates a record, and may then add a Bradford factor follow-up and run an
 * absence event threshold check. setManagers must give every manager its data access before Load
 * or showEmployee read anything, and showEmployee stores the employee ID in Tag, which the
 * duration and save code unbox.
 */
namespace Calrinix.Forms.Controls.Employee
{
    using Ado;
    using Base;
    using Data;
    using Data.Enums;
    using Utils;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections;
    using System.Resources;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinEditors;
    using Calrinix.Forms.Controls.DropDownLists;
    using Calrinix.Controls;
    using Calrinix.Utils.Enums;

    /// <summary>
    /// Attendance page built on the shared employee grid base, which supplies the grid, the details
    /// group box, the add, update, delete, save and cancel buttons, and edit-mode tracking.
    /// </summary>
    public class EmployeeAttendanceControl : EmployeeBaseGridControl
    {
        #region Delegates and Events
        /// <summary>
        /// Raised after a successful delete, after a save that changes the follow-up flag or date,
        /// after a Bradford factor note is added, and when the absence event threshold check
        /// returns true.
        /// </summary>
        public event UpdateWarningLightEventHandler UpdateWarningLight;
        #endregion

        #region Data Instance Variables
        /// <summary>
        /// Each manager is created empty here and can reach no data until setManagers hands it its
        /// ado object.
        /// </summary>
        private EmployeeWorkPatternManagerData workManager = new EmployeeWorkPatternManagerData();
        private EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();
        private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
        private EmployeeHolidayYearManagerData holidayYearManager = new EmployeeHolidayYearManagerData();
        private OptionManagerData optionManager = new OptionManagerData();
        private AbsenceEventManagerData absenceEventManager = new AbsenceEventManagerData();
        private OptionPropertiesManagerData propertiesManager = new OptionPropertiesManagerData();
        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private CompanyManagerData companyManager = new CompanyManagerData();

        /// <summary>
        /// Reason options cached by getOptions; updateGridRow looks up each record's reason name in
        /// this list.
        /// </summary>
        private System.Collections.ArrayList reasonList;
        /// <summary>
        /// Category options cached by getOptions, used the same way as the reason list to fill the
        /// Category column.
        /// </summary>
        private System.Collections.ArrayList categoryList;
        /// <summary>
        /// Category ID that updateGridRow treats as holiday, so rows in this category get a cost of
        /// zero.
        /// </summary>
        private long holidayCategoryID;
        /// <summary>
        /// Set only by setManagerMode; while true, enableButtons hides and disables every edit
        /// button.
        /// </summary>
        private bool managerMode;
        /// <summary>
        /// True while the warning text for AppendAbsenceEventMatchData sits at the top of the
        /// notes. It stops the warning from being added twice and lets it be removed once the
        /// conflict clears.
        /// </summary>
        private bool AppendAbsenceEventMatchMessage;
        /// <summary>
        /// The match from the last conflict check that inserted a warning, kept so that removal
        /// rebuilds exactly the same text.
        /// </summary>
        private AbsenceEventData AppendAbsenceEventMatchData;
        #endregion

        #region Control Variables
        /// <summary>
        /// Record shown in the details panel, or null when the panel holds blank defaults.
        /// </summary>
        private EmployeeAttendanceData data = null;
        private Infragistics.Win.Misc.UltraLabel backLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
        private Infragistics.Win.Misc.UltraLabel controlLabel;
        private Infragistics.Win.Misc.UltraLabel startDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private Infragistics.Win.Misc.UltraLabel endDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
        private Infragistics.Win.Misc.UltraLabel durationLabel;
        private CalrinixNumericEditor duration;
        private Infragistics.Win.Misc.UltraLabel categoryLabel;
        private DataAttendanceComboBox attendanceCategory;
        private Infragistics.Win.Misc.UltraLabel reasonLabel;
        private DataAbsenceReasonComboBox absenceReason;
        private Infragistics.Win.Misc.UltraLabel notifiedLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor notified;
        private Infragistics.Win.Misc.UltraLabel attendanceNotesLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
        private Infragistics.Win.Misc.UltraLabel followUpDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
        private Infragistics.Win.Misc.UltraLabel absenceCostLabel;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor absenceCost;
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// InitializeComponent must run first, because AddInclusiveLabels reads the date combos'
        /// positions. The grid columns are created here so that the ten-value rows built in
        /// updateGridRow line up with them.
        /// </summary>
        public EmployeeAttendanceControl()
        {
            InitializeComponent();
            this.AddInclusiveLabels();
            this.selectScreenControl.hideOption(EmployeeMenuOption.Attendance);
            this.initialiseGrid();
        }
        /// <summary>
        /// Adds small labels indicating that the start and end dates are inclusive
        /// </summary>
        private void AddInclusiveLabels()
        {
            // Each label sits 6 pixels right of its date combo and 3 pixels lower so the text
            // lines up. The labels are not kept in fields, so nothing changes them later.
            Infragistics.Win.Misc.UltraLabel startDateInclusive = new Infragistics.Win.Misc.UltraLabel();
            startDateInclusive.Text = "(inclusive)";
            startDateInclusive.Top = this.startDate.Top + 3;
            startDateInclusive.Left = this.startDate.Right + 6;
            startDateInclusive.AutoSize = true;
            this.detailsGroupBox.Controls.Add(startDateInclusive);
            Infragistics.Win.Misc.UltraLabel endDateInclusive = new Infragistics.Win.Misc.UltraLabel();
            endDateInclusive.Text = "(inclusive)";
            endDateInclusive.Top = this.endDate.Top + 3;
            endDateInclusive.Left = this.endDate.Right + 6;
            endDateInclusive.AutoSize = true;
            this.detailsGroupBox.Controls.Add(endDateInclusive);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeAttendanceControl));
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.durationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.duration = new Calrinix.Controls.CalrinixNumericEditor();
            this.categoryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendanceCategory = new Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox();
            this.reasonLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absenceReason = new Calrinix.Forms.Controls.DropDownLists.DataAbsenceReasonComboBox();
            this.notifiedLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notified = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.attendanceNotesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absenceCostLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absenceCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attendanceCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceCost)).BeginInit();
            this.SuspendLayout();
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backLabel.Location = new System.Drawing.Point(872, 524);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(96, 16);
            this.backLabel.TabIndex = 36;
            this.backLabel.Text = "Back";
            this.backLabel.Click += new System.EventHandler(this.back_Click);
            // 
            // backPicture
            // 
            this.backPicture.BackColor = System.Drawing.Color.Transparent;
            this.backPicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.backPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backPicture.Image = ((object)(resources.GetObject("backPicture.Image")));
            this.backPicture.Location = new System.Drawing.Point(816, 508);
            this.backPicture.Name = "backPicture";
            this.backPicture.Size = new System.Drawing.Size(48, 48);
            this.backPicture.TabIndex = 35;
            this.backPicture.Click += new System.EventHandler(this.back_Click);
            // 
            // controlLabel
            // 
            appearance18.FontData.SizeInPoints = 14F;
            appearance18.ForeColor = System.Drawing.Color.RoyalBlue;
            this.controlLabel.Appearance = appearance18;
            this.controlLabel.BackColor = System.Drawing.Color.Transparent;
            this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlLabel.Location = new System.Drawing.Point(8, 8);
            this.controlLabel.Name = "controlLabel";
            this.controlLabel.Size = new System.Drawing.Size(535, 24);
            this.controlLabel.TabIndex = 0;
            this.controlLabel.Text = "Employee Attendance";
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.Location = new System.Drawing.Point(8, 36);
            this.dataGrid.Size = new System.Drawing.Size(794, 238);
            this.dataGrid.TabIndex = 1;
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.absenceCostLabel);
            this.detailsGroupBox.Controls.Add(this.absenceCost);
            this.detailsGroupBox.Controls.Add(this.followUp);
            this.detailsGroupBox.Controls.Add(this.followUpDateLabel);
            this.detailsGroupBox.Controls.Add(this.followUpDate);
            this.detailsGroupBox.Controls.Add(this.startDateLabel);
            this.detailsGroupBox.Controls.Add(this.startDate);
            this.detailsGroupBox.Controls.Add(this.endDateLabel);
            this.detailsGroupBox.Controls.Add(this.endDate);
            this.detailsGroupBox.Controls.Add(this.durationLabel);
            this.detailsGroupBox.Controls.Add(this.duration);
            this.detailsGroupBox.Controls.Add(this.categoryLabel);
            this.detailsGroupBox.Controls.Add(this.attendanceCategory);
            this.detailsGroupBox.Controls.Add(this.reasonLabel);
            this.detailsGroupBox.Controls.Add(this.absenceReason);
            this.detailsGroupBox.Controls.Add(this.notifiedLabel);
            this.detailsGroupBox.Controls.Add(this.notified);
            this.detailsGroupBox.Controls.Add(this.attendanceNotesLabel);
            this.detailsGroupBox.Controls.Add(this.notes);
            this.detailsGroupBox.Location = new System.Drawing.Point(8, 280);
            this.detailsGroupBox.Size = new System.Drawing.Size(794, 276);
            this.detailsGroupBox.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(711, 245);
            this.cancelButton.TabIndex = 25;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(632, 245);
            this.saveButton.TabIndex = 24;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(166, 20);
            this.deleteButton.TabIndex = 2;
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(87, 20);
            this.updateButton.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(8, 20);
            this.addButton.TabIndex = 0;
            // 
            // startDateLabel
            // 
            this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.startDateLabel.Location = new System.Drawing.Point(8, 58);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 5;
            this.startDateLabel.Text = "Start:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.startDate.DateButtons.Add(dateButton1);
            this.startDate.Location = new System.Drawing.Point(112, 56);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 20;
            this.startDate.ReadOnly = true;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 6;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // endDateLabel
            // 
            this.endDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.endDateLabel.Location = new System.Drawing.Point(8, 84);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(100, 16);
            this.endDateLabel.TabIndex = 7;
            this.endDateLabel.Text = "End Date:";
            // 
            // endDate
            // 
            this.endDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton2.Caption = "Today";
            this.endDate.DateButtons.Add(dateButton2);
            this.endDate.Location = new System.Drawing.Point(112, 82);
            this.endDate.Name = "endDate";
            this.endDate.NonAutoSizeHeight = 20;
            this.endDate.ReadOnly = true;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 8;
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
            // 
            // durationLabel
            // 
            this.durationLabel.BackColor = System.Drawing.Color.Transparent;
            this.durationLabel.Location = new System.Drawing.Point(8, 110);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(100, 16);
            this.durationLabel.TabIndex = 9;
            this.durationLabel.Text = "Duration:";
            // 
            // duration
            // 
            this.duration.Location = new System.Drawing.Point(112, 108);
            this.duration.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.duration.MaxValue = 366;
            this.duration.MinValue = 0;
            this.duration.PromptChar = ' ';
            this.duration.Name = "duration";
            this.duration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.duration.ReadOnly = true;
            this.duration.Size = new System.Drawing.Size(110, 21);
            this.duration.TabIndex = 10;
            this.duration.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.duration.Value = ((double)(0));
            this.duration.Enter += new System.EventHandler(this.duration_Enter);
            this.duration.ValueChanged += new System.EventHandler(this.duration_ValueChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.categoryLabel.Location = new System.Drawing.Point(8, 136);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(100, 16);
            this.categoryLabel.TabIndex = 11;
            this.categoryLabel.Text = "Category:";
            // 
            // attendanceCategory
            // 
            this.attendanceCategory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.attendanceCategory.Location = new System.Drawing.Point(112, 134);
            this.attendanceCategory.MaxLength = 50;
            this.attendanceCategory.Name = "noteCategory";
            this.attendanceCategory.ReadOnly = true;
            this.attendanceCategory.Size = new System.Drawing.Size(196, 21);
            this.attendanceCategory.TabIndex = 12;
            this.attendanceCategory.ValueChanged += new System.EventHandler(this.attendanceCategory_ValueChanged);
            // 
            // reasonLabel
            // 
            this.reasonLabel.BackColor = System.Drawing.Color.Transparent;
            this.reasonLabel.Location = new System.Drawing.Point(8, 162);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(100, 16);
            this.reasonLabel.TabIndex = 13;
            this.reasonLabel.Text = "Reason:";
            // 
            // absenceReason
            // 
            this.absenceReason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.absenceReason.Location = new System.Drawing.Point(112, 160);
            this.absenceReason.MaxLength = 50;
            this.absenceReason.Name = "noteCategory";
            this.absenceReason.ReadOnly = true;
            this.absenceReason.Size = new System.Drawing.Size(196, 21);
            this.absenceReason.TabIndex = 14;
            this.absenceReason.ValueChanged += new System.EventHandler(this.absenceReason_ValueChanged);
            // 
            // notifiedLabel
            // 
            this.notifiedLabel.Location = new System.Drawing.Point(8, 188);
            this.notifiedLabel.Name = "notifiedLabel";
            this.notifiedLabel.Size = new System.Drawing.Size(100, 16);
            this.notifiedLabel.TabIndex = 15;
            this.notifiedLabel.Text = "Notified:";
            // 
            // notified
            // 
            this.notified.Location = new System.Drawing.Point(112, 186);
            this.notified.Name = "notified";
            this.notified.ReadOnly = true;
            this.notified.Size = new System.Drawing.Size(196, 21);
            this.notified.TabIndex = 16;
            this.notified.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // attendanceNotesLabel
            // 
            this.attendanceNotesLabel.Location = new System.Drawing.Point(397, 110);
            this.attendanceNotesLabel.Name = "attendanceNotesLabel";
            this.attendanceNotesLabel.Size = new System.Drawing.Size(100, 16);
            this.attendanceNotesLabel.TabIndex = 22;
            this.attendanceNotesLabel.Text = "Notes:";
            // 
            // notes
            // 
            this.notes.AcceptsReturn = true;
            this.notes.AcceptsTab = true;
            this.notes.Location = new System.Drawing.Point(501, 108);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.ReadOnly = true;
            this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes.Size = new System.Drawing.Size(285, 125);
            this.notes.TabIndex = 23;
            this.notes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // followUp
            // 
            this.followUp.Enabled = false;
            this.followUp.Location = new System.Drawing.Point(501, 56);
            this.followUp.Name = "followUp";
            this.followUp.TabIndex = 19;
            this.followUp.Text = "Flag For Follow Up";
            this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
            // 
            // followUpDateLabel
            // 
            this.followUpDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.followUpDateLabel.Enabled = false;
            this.followUpDateLabel.Location = new System.Drawing.Point(397, 84);
            this.followUpDateLabel.Name = "followUpDateLabel";
            this.followUpDateLabel.Size = new System.Drawing.Size(100, 16);
            this.followUpDateLabel.TabIndex = 20;
            this.followUpDateLabel.Text = "Follow Up Date:";
            // 
            // followUpDate
            // 
            this.followUpDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.followUpDate.DateButtons.Add(dateButton1);
            this.followUpDate.Enabled = false;
            this.followUpDate.Location = new System.Drawing.Point(501, 82);
            this.followUpDate.Name = "followUpDate";
            this.followUpDate.NonAutoSizeHeight = 20;
            this.followUpDate.ReadOnly = true;
            this.followUpDate.Size = new System.Drawing.Size(88, 21);
            this.followUpDate.TabIndex = 21;
            this.followUpDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // absenceCostLabel
            // 
            this.absenceCostLabel.Location = new System.Drawing.Point(8, 214);
            this.absenceCostLabel.Name = "absenceCostLabel";
            this.absenceCostLabel.Size = new System.Drawing.Size(100, 21);
            this.absenceCostLabel.TabIndex = 17;
            this.absenceCostLabel.Text = "Absence Cost:";
            // 
            // absenceCost
            // 
            this.absenceCost.Location = new System.Drawing.Point(112, 212);
            this.absenceCost.Name = "absenceCost";
            this.absenceCost.PromptChar = ' ';
            this.absenceCost.ReadOnly = true;
            this.absenceCost.Size = new System.Drawing.Size(110, 21);
            this.absenceCost.TabIndex = 18;
            // 
            // EmployeeAttendanceControl
            // 
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.controlLabel);
            this.Name = "EmployeeAttendance";
            this.Load += new System.EventHandler(this.EmployeeAttendanceControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.absenceCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attendanceCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absenceReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs the absence event check only when all five input controls exist. It then loads
        /// option properties for the chosen reason and marks the details as changed.
        /// </summary>
        private void absenceReason_ValueChanged(object sender, EventArgs e)
        {
            if (this.absenceReason != null &&
                this.attendanceCategory != null &&
                this.duration != null &&
                this.endDate != null &&
                this.startDate != null)
            {
                DetectAbsenceEventConflictChange(this.startDate.Value, this.endDate.Value, this.duration.Value, this.attendanceCategory.Value, this.absenceReason.Value);
            }
            OptionData option = null;
            if (this.absenceReason != null)
            {
                option = this.absenceReason.getSelectedItemData();
            }
            if (this.propertiesManager != null && option != null)
            {
                this.propertiesManager.getPropertiesForOption(option.getID());
            }
            this.details_ValueChanged(sender, e);
        }

        /// <summary>
        /// Loading a record through showDetails also fires the change handlers, and editMode is
        /// NONE then, so the check stops before it reaches the absence event manager.
        /// </summary>
        private void DetectAbsenceEventConflictChange(object startDate, object endDate, object absenceDuration, object attendanceCategory, object attendanceReason)
        {
            // Need to avoid prematurely creating an AbsenceEvent
            if (this.editMode == EditMode.NONE)
            {
                return;
            }

            // Only the first company's setting is read. A null or empty company list does not skip
            // the check.
            ArrayList companies = companyManager.getCompanyList();
            if (companies != null && companies.Count > 0 && !((CompanyData)companies[0]).getAbsenceEventsEnabled())
            {
                return; //skip if feature is disabled
            }

            AbsenceEventData match;
            // Acts only when the state flips. A new match while a warning is already shown changes
            // nothing, and the warning is removed only when no match remains.
            if (this.absenceEventManager.DetectAbsenceEventConflictState(startDate, endDate, absenceDuration, attendanceCategory, attendanceReason, this.propertiesManager, out match))
            {
                if (!this.AppendAbsenceEventMatchMessage)
                {
                    this.AppendAbsenceEventMatchData = match;
                    this.HandleAbsenceEventWarning(true);
                    this.AppendAbsenceEventMatchMessage = true;
                }
            }
            else
            {
                if (this.AppendAbsenceEventMatchMessage)
                {
                    this.HandleAbsenceEventWarning(false);
                    this.AppendAbsenceEventMatchMessage = false;
                }
            }
        }

        /// <summary>
        /// Builds the warning from the match's note template, with the event name formatted in and
        /// two line breaks after it. Inserting puts the text before the existing notes and flags a
        /// follow-up. Removing strips the text and clears the flag.
        /// </summary>
        private void HandleAbsenceEventWarning(bool ShouldBeInserted)
        {
            // The follow-up date is the later of today and the start date. If today is the 10th
            // and the start is the 15th, the follow-up is the 15th; if the start is the 5th, it is
            // the 10th.
            DateTime warningDate = DateTime.Today;
            // The date combo can hold null or DBNull, so the value is type-checked before the
            // cast.
            if (this.startDate.Value != null && this.startDate.Value is DateTime && warningDate < (DateTime)this.startDate.Value)
            {
                warningDate = (DateTime)this.startDate.Value;
            }
            string warningText = string.Format(this.AppendAbsenceEventMatchData.AbsenceNoteTemplate + Environment.NewLine + Environment.NewLine, this.AppendAbsenceEventMatchData.EventName);
            if (ShouldBeInserted)
            {
                this.notes.Text = warningText + this.notes.Text;
                this.followUp.Checked = true;
                this.followUpDate.Value = warningDate;
            }
            else
            {
                // The exact text is searched for first. The second branch searches for the text
                // with every line break taken out, for notes where the breaks were lost. The
                // follow-up is cleared only when one of the two is found.
                if (this.notes.Text.Contains(warningText))
                {
                    this.notes.Text = this.notes.Text.Replace(warningText, string.Empty);
                    this.followUp.Checked = false;
                    this.followUpDate.Value = null;
                }
                else if (this.notes.Text.Contains(warningText.Replace(Environment.NewLine, string.Empty)))
                {
                    this.notes.Text = this.notes.Text.Replace(warningText.Replace(Environment.NewLine, string.Empty), string.Empty);
                    this.followUp.Checked = false;
                    this.followUpDate.Value = null;
                }
            }
        }

        /// <summary>
        /// Same order as the other input handlers: conflict check first, then change tracking.
        /// </summary>
        private void duration_ValueChanged(object sender, EventArgs e)
        {
            DetectAbsenceEventConflictChange(this.startDate.Value, this.endDate.Value, this.duration.Value, this.attendanceCategory.Value, this.absenceReason.Value);
            this.details_ValueChanged(sender, e);
        }

        public override string getMenuItemName()
        {
            return "employeeAttendanceItem";
        }

        /// <summary>
        /// The wait cursor covers the option queries in getOptions.
        /// </summary>
        private void EmployeeAttendanceControl_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.getOptions();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the category combo and caches the category list, the reason list and the holiday
        /// category ID that updateGridRow uses to fill names and costs.
        /// </summary>
        private void getOptions()
        {
            this.attendanceCategory.getOptions(false, false);
            this.categoryList = this.optionManager.getOptionList(DataOptionType.ATTRIBUTE_ATTENDANCE, true);
            this.reasonList = this.optionManager.getOptionList(DataOptionType.ATTRIBUTE_ABSENCE_REASON, true);
            this.holidayCategoryID = this.manager.getHolidayCategoryID();
        }

        /// <summary>
        /// Columns are added in the order of the rowData indexes 0 to 9 in updateGridRow, so
        /// reordering one requires reordering the other.
        /// </summary>
        private void initialiseGrid()
        {
            // Auto-fit is off so that autoResizeColumns in showEmployee sets widths from content.
            // The Notes column is capped at 400 pixels, and AutoFree row sizing lets multi-line
            // notes grow their rows.
            this.dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            dataGrid.addColumn("Start Date", "System.DateTime");
            dataGrid.addColumn("End Date", "System.DateTime");
            dataGrid.addColumn("Duration", "System.Double");
            dataGrid.addColumn("Category", "System.String");
            dataGrid.addColumn("Reason", "System.String");
            dataGrid.addColumn("Notified", "System.String");
            dataGrid.addColumn("Cost", "System.Decimal");
            dataGrid.addColumn("Follow Up", "System.Boolean");
            dataGrid.addColumn("Follow Up Date", "System.DateTime");
            dataGrid.addColumn("Notes", "System.String");
            dataGrid.DataBind();
            UltraGridColumn ugc = this.dataGrid.DisplayLayout.Bands[0].Columns["Duration"];
            ugc.Format = "0.00";
            ugc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ugc = this.dataGrid.DisplayLayout.Bands[0].Columns["Notes"];
            ugc.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ugc.MaxWidth = 400;
            ugc = this.dataGrid.DisplayLayout.Bands[0].Columns["Cost"];
            ugc.Format = "c";
            ugc.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            this.dataGrid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
        }

        /// <summary>
        /// Gives each manager the matching ado object from the connection manager. Both combo boxes
        /// share optionManager, so their option queries use this same connection.
        /// </summary>
        public void setManagers(AdoConnectionManager ado, ApplicationData ad)
        {
            this.ado = ado;
            this.appData = ad;
            this.manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
            this.absenceEventManager.setAbsenceEventManagerAdo(ado.getAbsenceEventManagerAdo());
            this.jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
            this.holidayYearManager.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
            this.workManager.setEmployeeWorkPatternManagerAdo(ado.getEmployeeWorkPatternManagerAdo());
            this.optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            this.propertiesManager.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
            this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            this.companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
            this.attendanceCategory.setOptionManager(this.optionManager);
            this.absenceReason.setOptionManager(this.optionManager);
        }

        /// <summary>
        /// Acts only when alteration detection is on and the duration is editable. It then fills
        /// the duration from the employee's work pattern (employee ID in Tag) over the start date
        /// up to the end date, or up to today when the end is empty.
        /// </summary>
        private void duration_Enter(object sender, EventArgs e)
        {
            if (this.getAlterationDetection() && !this.duration.ReadOnly)
            {
                DateTime end = DateTime.Today;
                bool endIsNull = this.endDate.Value == DBNull.Value;
                if (!endIsNull)
                {
                    end = (DateTime)this.endDate.Value;
                }
                double val = Convert.ToDouble(duration.Value);
                // The condition comes down to "duration is zero or end is empty". An empty end
                // always triggers a recalculation. A set end triggers one only when the duration
                // is 0, so a duration of 2 with a set end is kept.
                if ((val == 0 && !endIsNull) || endIsNull)
                {
                    this.duration.Value = this.workManager.getNumberOfDays((long)this.Tag, (DateTime)this.startDate.Value, end);
                }
            }
        }

        /// <summary>
        /// Returns true without deleting anything when there is no manager. The warning light is
        /// refreshed only after a successful delete.
        /// </summary>
        protected override bool deleteData(long id)
        {
            bool deleted = true;
            if (this.manager != null)
            {
                deleted = this.manager.delete(id);
                if (deleted)
                {
                    this.UpdateWarningLight(this, new EventArgs());
                }
            }
            return deleted;
        }

        /// <summary>
        /// Builds one grid row in column order. A passed row is overwritten in place; with null, a
        /// row is appended and the new last row is used. The record object is stored in the row's
        /// Tag, and saveEmployee reads it back from there.
        /// </summary>
        private void updateGridRow(EmployeeAttendanceData data, EmployeeJobData job, UltraGridRow gridRow)
        {
            object[] rowData = new object[10];
            rowData[0] = data.getStartDate();
            // DateTime.MinValue marks an empty date, and it goes into the grid as DBNull so the
            // cell shows blank.
            if (data.getEndDate() == DateTime.MinValue)
            {
                rowData[1] = DBNull.Value;
            }
            else
            {
                rowData[1] = data.getEndDate();
            }
            rowData[2] = data.getDurationDays();
            // Names come from the lists cached in getOptions. An ID not in the list gives an empty
            // cell rather than an error.
            OptionData value = this.optionManager.getOption(data.getCategoryID(), this.categoryList);
            if (value != null)
            {
                rowData[3] = value.getName();
            }
            else
            {
                rowData[3] = string.Empty;
            }
            value = this.optionManager.getOption(data.getReasonID(), this.reasonList);
            if (value != null)
            {
                rowData[4] = value.getName();
            }
            else
            {
                rowData[4] = string.Empty;
            }
            rowData[5] = data.getPersonNotified();
            if (job != null && data.getCategoryID() != this.holidayCategoryID)
            {
                // Cost is the cost per day times the duration, plus 0.005, rounded to two places.
                // For example, 33.333 per day for 1 day gives 33.338, shown as 33.34, and 12.501
                // gives 12.506, shown as 12.51.
                rowData[6] = Math.Round((job.getAbsenceCostPerDay() * (decimal)data.getDurationDays()) + 0.005M, 2); // make sure to round up large enough values
            }
            else
            {
                // Rows with no job, or in the holiday category, show zero cost.
                rowData[6] = 0.0;
            }
            rowData[7] = data.getFollowUp();
            if (data.getFollowUpDate() == DateTime.MinValue)
            {
                rowData[8] = DBNull.Value;
            }
            else
            {
                rowData[8] = data.getFollowUpDate();
            }
            rowData[9] = data.getNotes();
            UltraGridRow aRow = gridRow;
            if (aRow != null)
            {
                this.dataGrid.updateRow(aRow.ListIndex, rowData);
            }
            else
            {
                this.dataGrid.addRow(rowData);
                aRow = this.dataGrid.getRow(this.dataGrid.getRowCount() - 1);
            }
            aRow.Tag = data;
        }

        /// <summary>
        /// Reloads the grid for an employee. The ID is kept in Tag, edit mode is left, and every
        /// row is rebuilt from the stored attendance records.
        /// </summary>
        public override void showEmployee(long id)
        {
            this.SuspendLayout();
            this.Tag = id;
            this.exitEditMode();
            this.dataGrid.removeAllRows();
            ArrayList jobs = this.jobManager.getEmployeeJobList(id);
            ArrayList attendances = this.manager.getEmployeeAttendanceList(id);
            if (attendances != null)
            {
                EmployeeJobData job = null;
                foreach (EmployeeAttendanceData data in attendances)
                {
                    // get the job the employee was doing when having this attendance
                    if (job == null || data.getStartDate() < job.getStartDate() || (job.getEndDate() != DateTime.MinValue && data.getStartDate() > job.getEndDate()))
                    {
                        // Takes the first job that started on or before the attendance start and
                        // had not ended by then, or has no end. For example, a job that ended the
                        // month before and an open job that began since: only the open job passes.
                        // A copy is kept so the list entry is not changed.
                        foreach (EmployeeJobData tempJob in jobs)
                        {
                            if (tempJob.getStartDate() <= data.getStartDate())
                            {
                                if (tempJob.getEndDate() >= data.getStartDate() || tempJob.getEndDate() == DateTime.MinValue)
                                {
                                    job = new EmployeeJobData();
                                    tempJob.CopyTo(job);
                                    break;
                                }
                            }
                        }
                    }
                    this.updateGridRow(data, job, null);
                }
                // Columns are sized to the visible rows, then the first row is selected and the
                // buttons enabled.
                this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
                this.dataGrid.setSelectedRowIndex(0);
                this.enableButtons(true);
            }
            // With no rows, the details panel is cleared to the blank defaults.
            if (this.dataGrid.getRowCount() == 0)
            {
                this.showDetails(null);
            }
            this.ResumeLayout();
            if (appData != null)
            {
                // Editing is allowed only when the "Employee.Attendance" permission is ALLOW.
                setProfileRestrictions((RestrictionType.ALLOW == appData.GetPermission("Employee.Attendance")));
            }
        }

        /// <summary>
        /// Copies a record into the panel, or blank defaults when it is null. Alteration detection
        /// is off while the values are set and dataChanged is cleared first, so the load does not
        /// count as a user edit.
        /// </summary>
        protected override void showDetails(BaseData baseData)
        {
            this.data = baseData as EmployeeAttendanceData;
            this.setAlterationDetection(false);
            this.dataChanged = false;
            if (this.data != null)
            {
                this.startDate.Value = this.data.getStartDate();
                if (this.data.getEndDate() == DateTime.MinValue)
                {
                    // An empty end or follow-up date is stored as DateTime.MinValue and shown as
                    // an empty combo.
                    this.endDate.Value = string.Empty;
                }
                else
                {
                    this.endDate.Value = this.data.getEndDate();
                }
                this.duration.Value = this.data.getDurationDays();
                this.attendanceCategory.setSelectedItem(this.data.getCategoryID());
                this.absenceReason.setSelectedItem(this.data.getReasonID());
                this.notified.Text = this.data.getPersonNotified();
                this.notes.Text = this.data.getNotes();
                this.followUp.Checked = this.data.getFollowUp();
                if (this.data.getFollowUpDate() == DateTime.MinValue)
                {
                    this.followUpDate.Value = string.Empty;
                }
                else
                {
                    this.followUpDate.Value = this.data.getFollowUpDate();
                }
                // Cost is not stored on the record. It is read from the selected grid row's Cost
                // cell, so the selected row must be the one holding this record.
                this.absenceCost.Value = (decimal)this.dataGrid.getCellValue(this.dataGrid.getSelectedRowIndex(), "Cost");
            }
            else
            {
                this.startDate.Value = DateTime.Today;
                this.endDate.Value = null;
                this.duration.Value = (double)0;
                this.attendanceCategory.setSelectedItem(0);
                this.absenceReason.setSelectedItem(0);
                this.notified.Clear();
                this.notes.Clear();
                this.followUp.Checked = false;
                this.followUpDate.Value = null;
            }
            // The follow-up date is enabled to match the checkbox as it was loaded.
            enableFollowUp(this.followUp.Checked);
            this.setAlterationDetection(true);
        }

        /// <summary>
        /// Saves the panel's record. It returns true right away when not editing; otherwise it
        /// returns false whenever the user declines a prompt or a check fails. success starts as
        /// "nothing changed", so an edit session with no changes reports success.
        /// </summary>
        public override bool saveEmployee()
        {
            if (this.editMode == EditMode.NONE)
            {
                return true;
            }

            long employeeid;
            bool update = (this.editMode == EditMode.UPDATE);
            bool success = !this.haveDetailsChanged();
            if (this.Tag == null)
            {
                employeeid = 0;
            }
            else
            {
                employeeid = (long)this.Tag;
            }
            EmployeeAttendanceData updated = null;
            if (this.dataChanged && this.manager != null)
            {
                // Each prompt below ends the save when the user answers No: follow-up with no
                // date, duration at the 366-day maximum, and zero duration.
                if (this.followUp.Checked && this.followUpDate.Value == DBNull.Value &&
                    MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_NoFollowUpDate, Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
                if (Convert.ToDouble(this.duration.Value) == Convert.ToDouble(this.duration.MaxValue) &&
                    MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_DurationMaximumExceeded, Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
                if (Convert.ToDouble(this.duration.Value) == 0 &&
                    MessageBox.Show("The duration is currently zero. Do you wish to continue?", Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
                // An absence that starts before the employee's start date is refused outright,
                // with no option to continue.
                EmployeeData employee = employeeManager.getEmployee(employeeid);
                if (employee != null)
                {
                    DateTime newEmployeeStartDate = employee.getStartDate();
                    if (newEmployeeStartDate.CompareTo(this.startDate.Value) > 0)
                    {
                        MessageBox.Show(
                            string.Format(Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_StartDateInvalid,
                                employee.getStartDate().ToShortDateString()),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                EmployeeAttendanceData oldData = new EmployeeAttendanceData();
                UltraGridRow gridRow = null;
                // In update mode the record comes from the selected row's Tag. With no row or no
                // record, the save falls back to adding a new one.
                if (update)
                {
                    gridRow = this.dataGrid.getSelectedRow();
                    if (gridRow != null)
                    {
                        updated = gridRow.Tag as EmployeeAttendanceData;
                    }
                }
                if (updated == null)
                {
                    update = false;
                    updated = new EmployeeAttendanceData();
                }
                // The record is changed in place (it is the same object as the grid row's Tag), so
                // its prior state is copied out first and put back on any failure in update mode.
                updated.CopyTo(oldData);
                // followUp is true when the follow-up checkbox or date differs from the stored
                // record. It decides whether the warning light is refreshed after saving.
                bool followUp = !(this.followUp.Checked == updated.getFollowUp());
                updated.setCalrinixID(employeeid);
                updated.setStartDate((DateTime)this.startDate.Value);
                if (this.endDate.Value == DBNull.Value)
                {
                    updated.setEndDate(DateTime.MinValue);
                }
                else
                {
                    updated.setEndDate((DateTime)this.endDate.Value);
                }
                updated.setDurationDays(Convert.ToDouble(this.duration.Value));
                updated.setCategoryID(this.attendanceCategory.getSelectedItem());
                updated.setReasonID(this.absenceReason.getSelectedItem());
                updated.setPersonNotified(this.notified.Text);
                updated.setNotes(this.notes.Text);
                updated.setFollowUp(this.followUp.Checked);

                if (this.followUpDate.Value == DBNull.Value)
                {
                    if (updated.getFollowUpDate() != DateTime.MinValue)
                    {
                        updated.setFollowUpDate(DateTime.MinValue);
                        followUp = true;
                    }
                }
                else if (updated.getFollowUpDate() != (DateTime)this.followUpDate.Value)
                {
                    updated.setFollowUpDate((DateTime)this.followUpDate.Value);
                    followUp = true;
                }
                // Only holidays are checked against the entitlement. Declining there restores the
                // old values when updating.
                bool isHoliday = this.manager.isHoliday(updated);

                // check the entitlement
                if (isHoliday && this.entitlementExceeded(employeeid, updated.getCategoryID(), updated.getDurationDays(), updated.getStartDate()))
                {
                    if (update)
                    {
                        oldData.CopyTo(updated);
                    }
                    return false;
                }
                try
                {
                    bool proceed = true;
                    // An overlapping attendance record only prompts; answering No skips saving and
                    // leaves success as it started.
                    if (manager.absenceConflict(updated) &&
                        MessageBox.Show("There is already an attendance record during this date range. Do you still wish to save this record?", Application.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        proceed = false;
                    }
                    if (proceed)
                    {
                        if (update)
                        {
                            success = this.manager.update(updated);
                        }
                        else
                        {
                            success = this.manager.save(ref updated);
                            // Bradford factor follow-up is added only for new records that are not
                            // holidays and not already flagged, and only when the reason's
                            // properties have the Bradford factor turned on.
                            if (!updated.getFollowUp() && !isHoliday)
                            {
                                // Should we follow up this one, we need to note that if its a bradford factor absence,
                                // we must update that qualifying absence follow up rather than this one 
                                // because to compare reasons, we need the absence rather than the new attendance record
                                bool activated = false;
                                OptionPropertiesData properties = propertiesManager.getPropertiesForOption(updated.getReasonID());
                                if (properties != null)
                                {
                                    activated = properties.getBradfordFactor();
                                }
                                DateTime curDate = DateTime.Today;
                                // The window runs from one year ago plus one day through today, so
                                // if today is the 10th the window starts on the 11th of the same
                                // month a year back. The new record qualifies if its start or end
                                // falls inside.
                                DateTime start = curDate.AddYears(-1);
                                start = start.AddDays(1); // we don't use the whole year, only until today
                                if (activated)
                                {
                                    if ((updated.getStartDate() <= curDate && updated.getStartDate() >= start) ||
                                        (updated.getEndDate() <= curDate && updated.getEndDate() >= start))
                                    {
                                        double value = this.manager.getEmployeeBradfordFactor(employeeid);
                                        BradfordFactor bf = new BradfordFactor(ado.getDSN());
                                        // Walks the limits from the highest down to index 1 and
                                        // stops at the first limit the score reaches, so only the
                                        // highest band's text is added. Index 0 is never tested.
                                        // The note goes on a new line after any existing notes,
                                        // the record is flagged for follow-up today and saved
                                        // again.
                                        for (int i = bf.BRADFORD_FACTOR_LIMITS.Length - 1; i > 0; i--)
                                        {
                                            if (value >= bf.BRADFORD_FACTOR_LIMITS[i])
                                            {
                                                string newNotes = this.notes.Text;
                                                if (newNotes.Length > 0)
                                                {
                                                    newNotes += "\n";
                                                }
                                                newNotes = newNotes + bf.BRADFORD_FACTOR_TEXT[i];
                                                updated.setFollowUp(true);
                                                updated.setFollowUpDate(DateTime.Today);
                                                updated.setNotes(newNotes);
                                                manager.update(updated);
                                                this.UpdateWarningLight(this, new EventArgs());
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // After an update only the edited row is rebuilt, using the job held at
                        // the record's start date. After an add the whole grid is reloaded through
                        // showEmployee.
                        this.dataChanged = !success;
                        if (update)
                        {
                            this.updateGridRow(updated, this.jobManager.getEmployeeJob(employeeid, updated.getStartDate()), gridRow);
                        }
                        else
                        {
                            this.showEmployee(employeeid);
                        }
                        if (followUp)
                        {
                            this.UpdateWarningLight(this, new EventArgs());
                        }
                    }
                }
                catch (ArgumentException e)
                {
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.validateControls(e.ParamName);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // On failure the record object shared with the grid row gets its old values back,
                // so the grid never shows unsaved data.
                if (!success)
                {
                    if (update)
                    {
                        oldData.CopyTo(updated);
                    }
                }
            }

            //do this last
            CompanyData companyOptions = (CompanyData)this.companyManager.getCompanyList()[0];
            if (companyOptions.getAbsenceEventsEnabled() && this.absenceEventManager.DoAbsenceEventThresholdCheck(updated, this.manager, this.propertiesManager, this.employeeManager))
            {
                this.UpdateWarningLight(this, EventArgs.Empty);
            }

            return success;
        }

        /// <summary>
        /// Returns true only when the user declines to go over the entitlement, and zero or
        /// negative durations are never checked. Days taken are counted for the same category over
        /// the calendar year of the start date, 1 January to 31 December. For example, 25 allowed
        /// and 20 taken with a new 6 gives 26, which prompts.
        /// </summary>
        private bool entitlementExceeded(long employeeID, long categoryID, double durationDays, DateTime startDate)
        {
            if (durationDays > 0)
            {
                double daysAllowed = this.holidayYearManager.getHolidayEntitlement(employeeID, startDate);
                double daysTaken = this.manager.getDaysTaken(employeeID, categoryID, new DateTime(startDate.Year, 1, 1), new DateTime(startDate.Year, 12, 31));
                if ((durationDays + daysTaken) > daysAllowed)
                {
                    if (MessageBox.Show("The employee's entitlement will be exceeded. Do you wish to continue?", Application.ProductName,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches the parameter name without regard to case. Names other than the five listed
        /// leave focus where it is.
        /// </summary>
        private void validateControls(string control)
        {
            if (control.ToLower().CompareTo("start date") == 0)
            {
                this.startDate.Focus();
            }
            else if (control.ToLower().CompareTo("end date") == 0)
            {
                this.endDate.Focus();
            }
            else if (control.ToLower().CompareTo("category") == 0)
            {
                this.attendanceCategory.Focus();
            }
            else if (control.ToLower().CompareTo("reason") == 0)
            {
                this.absenceReason.Focus();
            }
            else if (control.ToLower().CompareTo("follow up date") == 0)
            {
                this.followUpDate.Focus();
            }
        }

        /// <summary>
        /// The conflict check and change tracking run with the values as they were before the end
        /// date or duration is adjusted below.
        /// </summary>
        private void startDate_ValueChanged(object sender, EventArgs e)
        {
            DetectAbsenceEventConflictChange(this.startDate.Value, this.endDate.Value, this.duration.Value, this.attendanceCategory.Value, this.absenceReason.Value);
            this.details_ValueChanged(sender, e);
            int days;
            bool accepted;
            if (this.endDate.Value != DBNull.Value)
            {
                DateTime start = (DateTime)this.startDate.Value;
                DateTime end = (DateTime)this.endDate.Value;
                // A start after the end moves the end to the start, which makes the entry a
                // one-day span until the end is picked again.
                if (start.CompareTo(end) > 0)
                {
                    // Setting the end date also fires endDate_ValueChanged, which recomputes the
                    // duration before this handler does so again below.
                    this.endDate.Value = start;
                }
            }
            if (this.startDate.Value is DateTime && this.endDate.Value is DateTime &&
                (((DateTime)this.startDate.Value).DayOfWeek == DayOfWeek.Saturday || ((DateTime)this.startDate.Value).DayOfWeek == DayOfWeek.Sunday))
            {
                // need to include the weekends if the start date is a weekend
                days = ((DateTime)this.endDate.Value - (DateTime)this.startDate.Value).Days + 1;
                duration.Value = days > (int)duration.MaxValue ? duration.MaxValue : days < (int)duration.MinValue ? duration.MinValue : days;
            }
            else
            {
                // get the number of weekdays between the dates if not a weekend date
                accepted = DateTimeUtils.WeekDaysBetween(this.startDate.Value, this.endDate.Value, out days);
                // A failed weekday count, or one over 366, sets the duration to the 366 maximum,
                // and saveEmployee then asks for confirmation.
                if (accepted && days <= (int)duration.MaxValue)
                {
                    this.duration.Value = days > (int)duration.MaxValue ? duration.MaxValue : (days < (int)duration.MinValue ? duration.MinValue : (object)days);
                }
                else
                {
                    this.duration.Value = this.duration.MaxValue;
                }
            }
        }

        /// <summary>
        /// After the base starts a new record, the end is set to the start for a one-day absence.
        /// The duration is assigned last, so it stays 1 whatever the end-date handler worked out.
        /// </summary>
        protected override void addButton_Click(object sender, EventArgs e)
        {
            base.addButton_Click(sender, e);
            this.endDate.Value = this.startDate.Value;
            this.duration.Value = 1;
        }

        /// <summary>
        /// The mirror of startDate_ValueChanged: an end before the start pulls the start back to
        /// the end, which fires the start handler. Weekend starts count calendar days inclusive,
        /// without the clamping the start handler applies.
        /// </summary>
        private void endDate_ValueChanged(object sender, EventArgs e)
        {
            DetectAbsenceEventConflictChange(this.startDate.Value, this.endDate.Value, this.duration.Value, this.attendanceCategory.Value, this.absenceReason.Value);
            this.details_ValueChanged(sender, e);
            if (this.endDate.Value != DBNull.Value)
            {
                DateTime start = (DateTime)this.startDate.Value;
                DateTime end = (DateTime)this.endDate.Value;
                if (end.CompareTo(start) < 0)
                {
                    this.startDate.Value = end;
                }
            }
            if (this.startDate.Value is DateTime && this.endDate.Value is DateTime &&
                (((DateTime)this.startDate.Value).DayOfWeek == DayOfWeek.Saturday || ((DateTime)this.startDate.Value).DayOfWeek == DayOfWeek.Sunday))
            {
                this.duration.Value = ((DateTime)this.endDate.Value - (DateTime)this.startDate.Value).Days + 1;
            }
            else
            {
                // get the number of weekdays between the dates if not a weekend date
                if (this.endDate.Value != DBNull.Value)
                {
                    int days;
                    bool accepted = DateTimeUtils.WeekDaysBetween(this.startDate.Value, this.endDate.Value, out days);
                    if (accepted && days <= (int)duration.MaxValue)
                    {
                        this.duration.Value = days;
                    }
                    else
                    {
                        this.duration.Value = this.duration.MaxValue;
                    }
                }
            }
        }

        /// <summary>
        /// The conflict check runs with the reason as it was before the reason list is reloaded.
        /// </summary>
        private void attendanceCategory_ValueChanged(object sender, EventArgs e)
        {
            DetectAbsenceEventConflictChange(this.startDate.Value, this.endDate.Value, this.duration.Value, this.attendanceCategory.Value, this.absenceReason.Value);
            this.details_ValueChanged(sender, e);
            OptionData option = this.attendanceCategory.getSelectedItemData();
            this.absenceReason.ResetItems();
            if (option != null)
            {
                // Only a category named exactly "Holiday" (case-sensitive) loads holiday reasons;
                // any other category loads absence reasons. With nothing selected, the reason list
                // stays empty.
                if (option.getName().CompareTo("Holiday") == 0)
                {
                    this.absenceReason.getHolidayOptions(false, false);
                }
                else
                {
                    this.absenceReason.getAbsenceOptions(false, false);
                }
            }
            if (this.absenceReason.Items.Count > 0)
            {
                // Selecting the first reason fires absenceReason_ValueChanged, which repeats the
                // conflict check with the new reason.
                this.absenceReason.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Marks the details changed and enables the follow-up date only while the box is checked.
        /// </summary>
        private void followUp_CheckedChanged(object sender, EventArgs e)
        {
            this.details_ValueChanged(sender, e);
            enableFollowUp(this.followUp.Checked);
        }

        private void enableFollowUp(bool enable)
        {
            this.followUpDateLabel.Enabled = enable;
            this.followUpDate.Enabled = enable;
        }

        /// <summary>
        /// In manager mode all five buttons are hidden and disabled whatever enable is, so the page
        /// can only be viewed.
        /// </summary>
        protected override void enableButtons(bool enable)
        {
            if (this.managerMode)
            {
                this.addButton.Enabled = false;
                this.updateButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.saveButton.Enabled = false;
                this.cancelButton.Enabled = false;
                this.addButton.Visible = false;
                this.updateButton.Visible = false;
                this.deleteButton.Visible = false;
                this.saveButton.Visible = false;
                this.cancelButton.Visible = false;
            }
            else
            {
                base.enableButtons(enable);
            }
        }

        /// <summary>
        /// Cost is worked out in the grid and is never typed in, so it stays read-only even when
        /// the rest of the panel becomes editable.
        /// </summary>
        protected override void setReadOnly(bool readOnly)
        {
            base.setReadOnly(readOnly);
            this.absenceCost.ReadOnly = true;
        }

        /// <summary>
        /// Hides the screen selector at once. The edit buttons are hidden the next time
        /// enableButtons runs, for example when showEmployee loads records.
        /// </summary>
        public void setManagerMode()
        {
            this.managerMode = true;
            this.selectScreenControl.Visible = false;
            this.selectScreenControl.Enabled = false;
        }

    }
}
