/*
 * A user control that lists an employee's training records in a grid and edits one record at a
 * time in a details panel below it. showEmployee loads the employee's records through the training
 * manager and adds one grid row per record, tagging each row with its EmployeeTrainingData.
 * showDetails copies a record into the editors with alteration detection switched off.
 * saveEmployee copies the editors back into a record, updates or inserts it through the manager,
 * then refreshes that row or reloads the whole list. Deletes and follow-up changes raise
 * UpdateWarningLight.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Calrinix.Forms.ControlUIs;
using Calrinix.Forms.Appearances;
using Calrinix.Forms.Buttons.GridButtons;
using Calrinix.Forms.Grids;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Images;
using Calrinix.Controls;
using Calrinix.Data;
using Calrinix.Ado;
using Calrinix.Data.Enums;
using Calrinix.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Calrinix.Forms.Controls.Employee
{
	/// <summary>
	/// Summary description for EmployeeTrainingControl.
	/// </summary>
	public class EmployeeTrainingControl : Calrinix.Forms.Controls.Employee.EmployeeBaseGridControl
	{
    private System.ComponentModel.Container components = null;
    protected Infragistics.Win.Misc.UltraLabel backLabel;
    protected Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
    private Infragistics.Win.Misc.UltraLabel controlLabel;
    private Infragistics.Win.Misc.UltraLabel courseLabel;
    private Calrinix.Forms.Controls.DropDownLists.DataCourseComboBox course;
    private Infragistics.Win.Misc.UltraLabel startDateLabel;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
    private Infragistics.Win.Misc.UltraLabel endDateLabel;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
    private Infragistics.Win.Misc.UltraLabel durationLabel;
    private Calrinix.Controls.CalrinixNumericEditor duration;
    private Infragistics.Win.Misc.UltraLabel trainingNotesLabel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
    private Infragistics.Win.Misc.UltraLabel followUpDateLabel;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
    private Infragistics.Win.Misc.UltraLabel followUpNotesLabel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor followUpNotes;
    private Infragistics.Win.Misc.UltraLabel courseCostLabel;
    private Calrinix.Controls.CalrinixNumericEditor courseCost;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor passed;
    /// <summary>
    /// Raised after a successful delete, and after a save that changed the follow-up flag or
    /// follow-up date.
    /// </summary>
    public event UpdateWarningLightEventHandler UpdateWarningLight;
    /// <summary>
    /// Reads the employee's training list and performs update, insert and delete; it gets its ADO
    /// object only in setManagers.
    /// </summary>
    private Calrinix.Data.EmployeeTrainingManagerData manager = new EmployeeTrainingManagerData();
    /// <summary>
    /// Used only by duration_Enter, to count the employee's days between two dates.
    /// </summary>
    private Calrinix.Data.EmployeeWorkPatternManagerData workManager = new EmployeeWorkPatternManagerData();
    /// <summary>
    /// Shared with the course combo box, and used by updateGridRow to turn a course ID into its
    /// display name.
    /// </summary>
    private Calrinix.Data.OptionManagerData optionManager = new OptionManagerData();
    #region Events
    // Class constructor
    public EmployeeTrainingControl()
		{
			// Required designer variable.
      InitializeComponent();
      // do 'on' contruction
      selectScreenControl.hideOption(EmployeeMenuOption.Training);
    }
    // Clean up any resources being used.
    protected override void Dispose( bool disposing )
    {
      // Designer components are released only on explicit disposal; the base class then releases
      // the rest.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ResourceManager resources = new ResourceManager(typeof(EmployeeTrainingControl));
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.backLabel = new Infragistics.Win.Misc.UltraLabel();
      this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
      this.courseLabel = new Infragistics.Win.Misc.UltraLabel();
      this.course = new DataCourseComboBox();
      this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
      this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
      this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.durationLabel = new Infragistics.Win.Misc.UltraLabel();
      this.duration = new Calrinix.Controls.CalrinixNumericEditor();
      this.trainingNotesLabel = new Infragistics.Win.Misc.UltraLabel();
      this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
      this.followUpNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.followUpNotesLabel = new Infragistics.Win.Misc.UltraLabel();
      this.courseCostLabel = new Infragistics.Win.Misc.UltraLabel();
      this.courseCost = new Calrinix.Controls.CalrinixNumericEditor();
      this.passed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      ((System.ComponentModel.ISupportInitialize)(this.course)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.duration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.courseCost)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGrid
      // 
      this.dataGrid.Location = new System.Drawing.Point(8, 36);
      this.dataGrid.Size = new System.Drawing.Size(794, 238);
      this.dataGrid.TabIndex = 1;
      // 
      // detailsGroupBox
      // 
      this.detailsGroupBox.Controls.Add(this.courseLabel);
      this.detailsGroupBox.Controls.Add(this.course);
      this.detailsGroupBox.Controls.Add(this.endDateLabel);
      this.detailsGroupBox.Controls.Add(this.endDate);
      this.detailsGroupBox.Controls.Add(this.startDateLabel);
      this.detailsGroupBox.Controls.Add(this.startDate);
      this.detailsGroupBox.Controls.Add(this.durationLabel);
      this.detailsGroupBox.Controls.Add(this.duration);
      this.detailsGroupBox.Controls.Add(this.trainingNotesLabel);
      this.detailsGroupBox.Controls.Add(this.notes);
      this.detailsGroupBox.Controls.Add(this.followUp);
      this.detailsGroupBox.Controls.Add(this.followUpDateLabel);
      this.detailsGroupBox.Controls.Add(this.followUpDate);
      this.detailsGroupBox.Controls.Add(this.followUpNotesLabel);
      this.detailsGroupBox.Controls.Add(this.followUpNotes);
      this.detailsGroupBox.Controls.Add(this.courseCostLabel);
      this.detailsGroupBox.Controls.Add(this.courseCost);
      this.detailsGroupBox.Controls.Add(this.passed);
      this.detailsGroupBox.Location = new System.Drawing.Point(8, 280);
      this.detailsGroupBox.Size = new System.Drawing.Size(794, 276);
      this.detailsGroupBox.TabIndex = 2;
      // 
      // controlLabel
      // 
      appearance1.FontData.SizeInPoints = 14F;
      appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
      this.controlLabel.Appearance = appearance1;
      this.controlLabel.BackColor = System.Drawing.Color.Transparent;
      this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.controlLabel.Location = new System.Drawing.Point(8, 8);
      this.controlLabel.Name = "controlLabel";
      this.controlLabel.Size = new System.Drawing.Size(535, 24);
      this.controlLabel.TabIndex = 0;
      this.controlLabel.Text = "Employee Training";
      // 
      // addButton
      // 
      this.addButton.Location = new System.Drawing.Point(8, 20);
      this.addButton.TabIndex = 0;
      // 
      // updateButton
      // 
      this.updateButton.Location = new System.Drawing.Point(87, 20);
      this.updateButton.TabIndex = 1;
      // 
      // deleteButton
      // 
      this.deleteButton.Location = new System.Drawing.Point(166, 20);
      this.deleteButton.TabIndex = 2;
      // 
      // saveButton
      // 
      this.saveButton.Location = new System.Drawing.Point(632, 245);
      this.saveButton.TabIndex = 33;
      // 
      // cancelButton
      // 
      this.cancelButton.Location = new System.Drawing.Point(711, 245);
      this.cancelButton.TabIndex = 34;
      // 
      // courseLabel
      // 
      this.courseLabel.Location = new System.Drawing.Point(8, 58);
      this.courseLabel.Name = "courseLabel";
      this.courseLabel.Size = new System.Drawing.Size(100, 16);
      this.courseLabel.TabIndex = 3;
      this.courseLabel.Text = "Course:";
      // 
      // course
      // 
      this.course.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.course.Location = new System.Drawing.Point(112, 56);
      this.course.Name = "course";
      this.course.ReadOnly = true;
      this.course.Size = new System.Drawing.Size(271, 21);
      this.course.TabIndex = 4;
      this.course.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // startDateLabel
      // 
      this.startDateLabel.Location = new System.Drawing.Point(8, 84);
      this.startDateLabel.Name = "startDateLabel";
      this.startDateLabel.Size = new System.Drawing.Size(100, 16);
      this.startDateLabel.TabIndex = 5;
      this.startDateLabel.Text = "Start Date:";
      // 
      // startDate
      // 
      this.startDate.BackColor = System.Drawing.SystemColors.Window;
      dateButton1.Caption = "Today";
      this.startDate.DateButtons.Add(dateButton1);
      this.startDate.Location = new System.Drawing.Point(112, 82);
      this.startDate.Name = "startDate";
      this.startDate.NonAutoSizeHeight = 20;
      this.startDate.AllowNull = false;
      this.startDate.ReadOnly = true;
      this.startDate.Size = new System.Drawing.Size(88, 21);
      this.startDate.TabIndex = 6;
      this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
      // 
      // endDateLabel
      // 
      this.endDateLabel.Location = new System.Drawing.Point(8, 110);
      this.endDateLabel.Name = "endDateLabel";
      this.endDateLabel.Size = new System.Drawing.Size(100, 16);
      this.endDateLabel.TabIndex = 7;
      this.endDateLabel.Text = "End Date:";
      // 
      // endDate
      // 
      this.endDate.BackColor = System.Drawing.SystemColors.Window;
      dateButton1.Caption = "Today";
      this.endDate.DateButtons.Add(dateButton1);
      this.endDate.Location = new System.Drawing.Point(112, 108);
      this.endDate.Name = "endDate";
      this.endDate.NonAutoSizeHeight = 20;
      this.endDate.ReadOnly = true;
      this.endDate.Size = new System.Drawing.Size(88, 21);
      this.endDate.TabIndex = 8;
      this.endDate.Value = resources.GetObject("endDate.Value");
      this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
      // 
      // durationLabel
      // 
      this.durationLabel.BackColor = System.Drawing.Color.Transparent;
      this.durationLabel.Location = new System.Drawing.Point(8, 136);
      this.durationLabel.Name = "durationLabel";
      this.durationLabel.Size = new System.Drawing.Size(100, 16);
      this.durationLabel.TabIndex = 9;
      this.durationLabel.Text = "Duration:";
      // 
      // duration
      // 
      this.duration.Location = new System.Drawing.Point(112, 134);
      this.duration.MaskInput = "{LOC}-nnnnnnnnnn.nn";
      this.duration.MaxValue = ((Object)(2000));
      this.duration.MinValue = ((Object)(0));
      this.duration.PromptChar = ' ';
      this.duration.Name = "duration";
      this.duration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.duration.ReadOnly = true;
      this.duration.Size = new System.Drawing.Size(110, 21);
      this.duration.TabIndex = 10;
      this.duration.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
      this.duration.Value = ((Object)(0.0));
      this.duration.Enter += new System.EventHandler(this.duration_Enter);
      this.duration.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // trainingNotesLabel
      // 
      this.trainingNotesLabel.Location = new System.Drawing.Point(8, 162);
      this.trainingNotesLabel.Name = "trainingNotesLabel";
      this.trainingNotesLabel.Size = new System.Drawing.Size(100, 16);
      this.trainingNotesLabel.TabIndex = 11;
      this.trainingNotesLabel.Text = "Notes:";
      // 
      // notes
      // 
      this.notes.AcceptsReturn = true;
      this.notes.AcceptsTab = true;
      this.notes.Location = new System.Drawing.Point(112, 160);
      this.notes.Multiline = true;
      this.notes.Name = "notes";
      this.notes.ReadOnly = true;
      this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.notes.Size = new System.Drawing.Size(271, 73);
      this.notes.TabIndex = 12;
      this.notes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // followUp
      // 
      this.followUp.Enabled = false;
      this.followUp.Location = new System.Drawing.Point(501, 56);
      this.followUp.Name = "followUp";
      this.followUp.TabIndex = 13;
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
      this.followUpDateLabel.TabIndex = 14;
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
      this.followUpDate.TabIndex = 15;
      this.followUpDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // followUpNotesLabel
      // 
      this.followUpNotesLabel.BackColor = System.Drawing.Color.Transparent;
      this.followUpNotesLabel.Enabled = false;
      this.followUpNotesLabel.Location = new System.Drawing.Point(397, 110);
      this.followUpNotesLabel.Name = "followUpNotesLabel";
      this.followUpNotesLabel.Size = new System.Drawing.Size(100, 16);
      this.followUpNotesLabel.TabIndex = 16;
      this.followUpNotesLabel.Text = "Follow Up Notes:";
      // 
      // followUpNotes
      // 
      this.followUpNotes.AcceptsReturn = true;
      this.followUpNotes.AcceptsTab = true;
      this.followUpNotes.Enabled = false;
      this.followUpNotes.Location = new System.Drawing.Point(501, 108);
      this.followUpNotes.Multiline = true;
      this.followUpNotes.Name = "followUpNotes";
      this.followUpNotes.ReadOnly = true;
      this.followUpNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
      this.followUpNotes.Size = new System.Drawing.Size(285, 73);
      this.followUpNotes.TabIndex = 17;
      this.followUpNotes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // courseCostLabel
      // 
      this.courseCostLabel.BackColor = System.Drawing.Color.Transparent;
      this.courseCostLabel.Location = new System.Drawing.Point(397, 188);
      this.courseCostLabel.Name = "courseCostLabel";
      this.courseCostLabel.Size = new System.Drawing.Size(100, 16);
      this.courseCostLabel.TabIndex = 18;
      this.courseCostLabel.Text = "Course Cost:";
      // 
      // courseCost
      // 
      this.courseCost.Location = new System.Drawing.Point(501, 186);
      this.courseCost.MaskInput = "{LOC}-nnnnnnnnnn.nn";
      this.courseCost.MaxValue = ((Object)(999999));
      this.courseCost.MinValue = ((Object)(0));
      this.courseCost.PromptChar = ' ';
      this.courseCost.Name = "courseCost";
      this.courseCost.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.courseCost.ReadOnly = true;
      this.courseCost.Size = new System.Drawing.Size(110, 21);
      this.courseCost.TabIndex = 19;
      this.courseCost.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
      this.courseCost.Value = ((Object)(0.0));
      this.courseCost.ValueChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // passed
      // 
      this.passed.Enabled = false;
      this.passed.Location = new System.Drawing.Point(501, 212);
      this.passed.Name = "passed";
      this.passed.TabIndex = 20;
      this.passed.Text = "Passed";
      this.passed.CheckedChanged += new System.EventHandler(this.details_ValueChanged);
      // 
      // backLabel
      // 
      this.backLabel.BackColor = System.Drawing.Color.Transparent;
      this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.backLabel.Location = new System.Drawing.Point(872, 524);
      this.backLabel.Name = "backLabel";
      this.backLabel.Size = new System.Drawing.Size(96, 16);
      this.backLabel.TabIndex = 52;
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
      this.backPicture.TabIndex = 51;
      this.backPicture.Click += new System.EventHandler(this.back_Click);
      // 
      // EmployeeTrainingControl
      // 
      this.Controls.Add(this.backPicture);
      this.Controls.Add(this.backLabel);
      this.Controls.Add(this.selectScreenControl);
      this.Controls.Add(this.controlLabel);
      this.Name = "EmployeeTrainingControl";
      this.Load += new System.EventHandler(this.EmployeeTrainingControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.course)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.duration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.courseCost)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Override - retreive the menu item name identifier
    /// </summary>
    /// <returns>name identifier</returns>
    public override string getMenuItemName() { return "employeeTrainingItem"; }
    // Control has loaded - so conduct control initialisation
    private void EmployeeTrainingControl_Load(object sender, System.EventArgs e)
    {
      // Wait cursor stays up while the grid columns are built and the course list is filled.
      this.Cursor = Cursors.WaitCursor;
      initialiseGrid();
      getOptions();
      this.Cursor = Cursors.Default;
    }
    #region getOptions
    /// <summary>
    /// Populate course combo box list.
    /// </summary>
    private void getOptions()
    {
      // Fills the course drop-down from the option manager handed over in setManagers.
      course.getOptions(false, false);
    }
    #endregion
    #region initialiseGrid
    // Add grid columns cells
    private void initialiseGrid()
    {
      // AutoFitStyle None keeps each column at its own width; showEmployee later sizes them to the
      // visible rows.
      dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
      // Column order must match the item array in updateGridRow (0 course through 9 passed),
      // because rows are filled by position.
      dataGrid.addColumn("Course", "System.String");
      dataGrid.addColumn("Start Date", "System.DateTime");
      dataGrid.addColumn("End Date", "System.DateTime");
      dataGrid.addColumn("Duration", "System.Double");
      dataGrid.addColumn("Notes", "System.String");
      dataGrid.addColumn("Follow Up", "System.Boolean");
      dataGrid.addColumn("Follow Up Date", "System.DateTime");
      dataGrid.addColumn("Follow Up Notes", "System.String");
      dataGrid.addColumn("Course Cost", "System.Double");
      dataGrid.addColumn("Passed", "System.Boolean");
      // Binding first makes the columns exist in Bands[0], so they can be formatted below.
      dataGrid.DataBind();
      UltraGridColumn column = dataGrid.DisplayLayout.Bands[0].Columns["Duration"];
      // Duration shows two decimals (2.5 shows as 2.50); Course Cost below uses the current
      // culture's currency format.
      column.Format = "0.00";
      column.CellAppearance.TextHAlign = HAlign.Center;
      column = dataGrid.DisplayLayout.Bands[0].Columns["Course Cost"];
      column.Format = "C";
      column.CellAppearance.TextHAlign = HAlign.Right;
    }
    #endregion
    #region setManagers
    /// <summary>
    /// Stores the connection and application data, then gives each data manager its ADO object and
    /// the course combo its option manager.
    /// </summary>
    public void setManagers(AdoConnectionManager ado, Calrinix.Data.ApplicationData ad)
    {
      this.ado = ado;
      this.appData = ad;
      manager.setEmployeeTrainingManagerAdo(ado.getEmployeeTrainingManagerAdo());
      optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
      workManager.setEmployeeWorkPatternManagerAdo(ado.getEmployeeWorkPatternManagerAdo());
      course.setOptionManager(optionManager);
    }
    #endregion

    #region updateGridRow
    // Update heading grid row
    private void updateGridRow(EmployeeTrainingData data, UltraGridRow gridRow)
    {
      // One slot per grid column, in the order the columns were added in initialiseGrid.
      object[] items = new object[10];
      OptionData option = null;
      option = optionManager.getOption(data.getCourseID());
      // A course ID with no matching option shows as an empty course name rather than failing.
      if (option != null) { items[0] = option.getName(); }
      else { items[0] = String.Empty; }
      items[1] = data.getStartDate();
      // DateTime.MinValue marks "no date"; it goes into the grid as DBNull so the cell shows
      // blank.
      if (data.getEndDate() == DateTime.MinValue) { items[2] = DBNull.Value; }
      else { items[2] = data.getEndDate(); }
      items[3] = data.getDuration();
      items[4] = data.getNotes();
      items[5] = data.getFollowUp();
      if (data.getFollowUpDate() == DateTime.MinValue) { items[6] = DBNull.Value; }
      else { items[6] = data.getFollowUpDate(); }
      items[7] = data.getFollowUpNotes();
      items[8] = data.getCourseCost();
      items[9] = data.getPassed();
      UltraGridRow row = gridRow;
      // A null row means a new record: it is appended and then taken as the last row, so its Tag
      // can be set.
      if (row == null)
      {
        // If no grid row add a new one
        dataGrid.addRow(items);
        row = dataGrid.getRow(dataGrid.getRowCount() - 1);
      }
      else
        // Otherwise just update current grid row
        dataGrid.updateRow(row.ListIndex, items);
      // The row carries its data object, which saveEmployee reads back as the record to update.
      row.Tag = data;

    }
    #endregion

    #region showDetails
    // Populate details with data
    protected override void showDetails(BaseData baseData)
    {
      EmployeeTrainingData data = baseData as EmployeeTrainingData;
      // Switched off so the editor assignments below do not fire details_ValueChanged and mark the
      // record as edited.
      setAlterationDetection(false);
      dataChanged = false;
      if (data != null)
      {
        course.setSelectedItem(data.getCourseID());
        startDate.Value = data.getStartDate();
        // A MinValue end date is shown as an empty editor rather than the minimum date.
        if (data.getEndDate() == DateTime.MinValue) { endDate.Value = string.Empty; }
        else { endDate.Value = data.getEndDate(); }
        double durationValue = data.getDuration();
        // Clamps to the editor's range, so 2500 shows as 2000 and -1 shows as 0.
        duration.Value = (durationValue > (int)duration.MaxValue)?duration.MaxValue : ((durationValue < (int)duration.MinValue)?duration.MinValue:durationValue);
        notes.Text = data.getNotes();
        followUp.Checked = data.getFollowUp();
        if (data.getFollowUpDate() == DateTime.MinValue) { followUpDate.Value = string.Empty; }
        else { followUpDate.Value = data.getFollowUpDate(); }
        followUpNotes.Text = data.getFollowUpNotes();
        courseCost.Value = data.getCourseCost();
        passed.Checked = data.getPassed();
      }
      else
      {
        // No record means blank defaults: first course, today as start, no end or follow-up date,
        // zero cost, and Passed ticked.
        course.setSelectedItem(0);
        startDate.Value = DateTime.Today;
        endDate.Value = null;
        duration.Value = 0.0;
        notes.Clear();
        followUp.Checked = false;
        followUpDate.Value = null;
        followUpNotes.Clear();
        courseCost.Value = 0.0;
        passed.Checked = true;
      }
      // Turned back on only after all editors hold the new values.
      setAlterationDetection(true);
    }
    /// <summary>
    /// Maps an ArgumentException's ParamName, case-insensitively, to the editor to focus; any other
    /// name leaves focus where it is.
    /// </summary>
    private void validateControls(String control)
    {
      if (control.ToLower().CompareTo("course") == 0)
      {
        course.Focus();
      }
      else if (control.ToLower().CompareTo("start date") == 0)
      {
        startDate.Focus();
      }
      else if (control.ToLower().CompareTo("end date") == 0)
      {
        endDate.Focus();
      }
      else if (control.ToLower().CompareTo("follow up date") == 0)
      {
        followUpDate.Focus();
      }
    }
    #endregion

    #region deleteData
    protected override bool deleteData(long id)
    {
      bool deleted = true;
      if (manager != null)
      {
        // Only a successful delete raises the warning light.
        deleted = manager.delete(id);
        if (deleted)
        {
          UpdateWarningLight(this, new EventArgs());
        }
      }
      return deleted;
    }
    #endregion
    #region showEmployee
    /// Show details for an employee
    public override void showEmployee(long id)
    {
      // Tag keeps the employee id; saveEmployee and duration_Enter read it back as a long.
      Tag = id;
      // Leaves edit mode and empties the grid before it is refilled from the manager.
      exitEditMode();
      dataGrid.removeAllRows();
      ArrayList items = manager.getEmployeeTrainingList(id);
      if (items != null)
      {
        foreach (EmployeeTrainingData data in items)
        {
          updateGridRow(data, null);
        }
        // Columns are sized to the loaded rows, and the first row is selected, so its details are
        // shown.
        dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
        dataGrid.setSelectedRowIndex(0);
        enableButtons(true);
      }
      // With no records, whether the list was empty or null, the details panel shows blank
      // defaults.
      if (dataGrid.getRowCount() == 0) { showDetails(null); }
      if (this.appData != null)
      {
        // Editing is allowed only when the user holds write permission for Employee.Training.
        setProfileRestrictions((RestrictionType.write == appData.GetPermission("Employee.Training")));
      }
    }
    #endregion

    #region saveEmployee
    // Save details to database
    public override bool saveEmployee()
    {
      // Not editing counts as a successful save.
      if (editMode == EditMode.None) { return true; }
      long id;
      bool update = editMode == EditMode.Update;
      // Starts true when nothing changed, so an unchanged record returns success without a write.
      bool saved = !haveDetailsChanged();
      // With no employee id in Tag, the record is saved against id 0.
      if (Tag == null) id = 0;
      else id = (long)Tag;
      // A follow-up flag with no date asks for confirmation; No abandons the save and returns
      // false.
      if (followUp.Checked && followUpDate.Value == DBNull.Value)
      {
        if (MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_Training_NoFollowUpDate, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return false; }
      }
      if (dataChanged && manager != null)
      {
        EmployeeTrainingData data = null;
        // Snapshot of the record before editing, used to roll back an update that fails.
        EmployeeTrainingData autoData = new EmployeeTrainingData();
        UltraGridRow row=null;
        if (update)
        {
          // So only need to locate existing data if we are going to potentially change or update it
          row = dataGrid.getSelectedRow();
          if (row != null)
          {
            data = row.Tag as EmployeeTrainingData;
          }
        }
        // An update with no selected row, or a row without data, falls back to inserting a new
        // record.
        if (data == null)
        {
          update = false;
          data = new EmployeeTrainingData();
        }
        data.CopyTo(autoData);
        // Determine if we have any reason to flag up the warning on the panel
        bool warning = followUp.Checked != data.getFollowUp();
        data.setCalrinixID(id);
        data.setCourseID(course.getSelectedItem());
        // A non-date start value leaves the record's previous start date in place.
        if (startDate.Value is DateTime) { data.setStartDate((DateTime)startDate.Value); }
        if (!(endDate.Value is DateTime)) { data.setEndDate(DateTime.MinValue); }
        else { data.setEndDate((DateTime)endDate.Value); }
        data.setDuration((double)duration.Value);
        data.setNotes(notes.Text);
        data.setFollowUp(followUp.Checked);
        data.setFollowUpNotes(followUpNotes.Text);
        data.setCourseCost((double)courseCost.Value);
        data.setPassed(passed.Checked);
        // An empty follow-up date is stored as MinValue; either branch sets the warning only when
        // the stored date really changes.
        if (followUpDate.Value == DBNull.Value) { if (data.getFollowUpDate() != DateTime.MinValue) { data.setFollowUpDate(DateTime.MinValue); warning = true; } }
        else { if(data.getFollowUpDate() != (DateTime)followUpDate.Value) { data.setFollowUpDate((DateTime)followUpDate.Value); warning = true; } }
        try
        {
          if (update)
          {
            saved = manager.update(data);
          }
          else
          {
            // Passed by ref, so the manager can hand back the object that was stored.
            saved = manager.save(ref data);
          }
          // Update data changed flag
          dataChanged = !saved;
          if (update)
          {
            // An update refreshes only its own row; an insert reloads the whole list so the new
            // record gets a row.
            updateGridRow(data, row);
          }
          else
          {
            // Simply fetch all the employee training records
            showEmployee(id);
          }
          // If the follow up details have changed, show the warning light
          if (warning) { UpdateWarningLight(this, new EventArgs()); }
        }
        catch (ArgumentException error)
        {
          MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          // The exception's ParamName names the field, and its editor gets focus.
          validateControls(error.ParamName);
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        // Only updates are rolled back, since they edited the row's own object; an insert used a
        // fresh object.
        if (!saved)
        {
          //Restore the training record that's being displayed
          if (update) { autoData.CopyTo(data); }
        }
      }
      return saved;
    }
    #endregion
    #region start date
    // Start date changed

    private void startDate_ValueChanged(object sender, System.EventArgs e)
    {
      // Marks the record as changed before the dates are adjusted.
      details_ValueChanged(sender, e);
      // Check end date greater than start date
      if (this.endDate.Value is System.DateTime && this.startDate.Value is System.DateTime)
      {
        DateTime start = (DateTime)this.startDate.Value;
        DateTime end = (DateTime)this.endDate.Value;
        // A start after the end pushes the end up to match: start 10 March and end 5 March make
        // the end 10 March, which also fires endDate_ValueChanged.
        if (start.CompareTo(end) > 0)
        {
          this.endDate.Value = start;
        }
      }
      // Update duration based upon the week days between the dates
      int number;
      // Duration follows the weekday count only when WeekDaysBetween reports success, clamped to
      // the editor's 0 to 2000 range.
      if (DateTimeUtils.WeekDaysBetween(startDate.Value, endDate.Value, out number))
      {
        duration.Value = (number > (int)duration.MaxValue) ? duration.MaxValue : ((number < (int)duration.MinValue) ? duration.MinValue : number);
      }

    }
    // End date changed

    private void endDate_ValueChanged(object sender, System.EventArgs e)
    {
      details_ValueChanged(sender, e);
      // Check start date not after end date
      if (this.endDate.Value is System.DateTime && this.startDate.Value is System.DateTime)
      {
        DateTime start = (DateTime)this.startDate.Value;
        DateTime end = (DateTime)this.endDate.Value;
        // An end before the start pulls the start back to the end date, so the range is never
        // reversed.
        if (end.CompareTo(start) < 0)
        {
          this.startDate.Value = end;
        }
      }
      // Update duration based upon the week days between the dates
      int number;
      if (DateTimeUtils.WeekDaysBetween(startDate.Value, endDate.Value, out number))
      {
        duration.Value = (number > (int)duration.MaxValue) ? duration.MaxValue : ((number < (int)duration.MinValue) ? duration.MinValue : number);
      }
    }
    #endregion
    #region duration
    // Duration must be entered
    // If duration displayed is zero
    // get end date, if null then use today and calculate working days in between
    // if duration not null then do not update duration

    private void duration_Enter(object sender, System.EventArgs e)
    {
      // Acts only while alteration detection is on and the field is editable, so loading a record
      // or a read-only view never changes the duration.
      if (getAlterationDetection() && duration.ReadOnly == false)
      {
        DateTime endDateValue = DateTime.Today;
        // An empty end date counts up to today.
        bool empty = !(endDate.Value is DateTime);
        if (!empty) { endDateValue = (DateTime)endDate.Value; }
        double current = System.Convert.ToDouble(duration.Value);
        // With an end date, only a zero duration is recalculated; with no end date it is
        // recalculated on every entry.
        if ((current == 0 && !empty) || empty) // Only update if duration is zero, and end is not null or if end date is null
        {
          if (startDate.Value is DateTime)
          {
            // Counts days from the employee's work pattern (employee id from Tag), unlike the
            // plain weekday count used by the date handlers.
            double days = workManager.getNumberOfDays((long)Tag, (DateTime)startDate.Value, endDateValue);
            duration.Value = (days > (int)duration.MaxValue) ? duration.MaxValue : ((days < (int)duration.MinValue) ? duration.MinValue : days);
          }
        }
      }
    }
    #endregion

    #region follow up
    // Follow up has changed
    private void followUp_CheckedChanged(object sender, System.EventArgs e)
    {
      // Counts as an edit, then turns the follow-up date and notes editors on or off.
      details_ValueChanged(sender, e);
      enableFollowUp(followUp.Checked);
    }

    // Enable follow up information
    private void enableFollowUp(bool enable)
    {
      // Only enables or disables the follow-up editors; their values are kept, and saveEmployee
      // still stores them.
      followUpNotesLabel.Enabled = enable;
      followUpDateLabel.Enabled = enable;
      followUpDate.Enabled = enable;
      followUpNotes.Enabled = enable;
    }
    #endregion


    #endregion
  }
}
