/*
 * Shows one employee's job history in a grid and lets the user edit the selected job in the
 * details group below it. setManagers gives the job manager, the shared option manager and the
 * reports-to list their data access, and showEmployee then loads the employee's jobs into grid
 * rows, each row's Tag holding its EmployeeJobData. showDetails copies one record into the
 * editors, or resets them to defaults when given null. saveEmployee reads the editors back through
 * SaveJob into a record and writes it with the manager, after a follow-up or overlap check.
 * optionManager is shared by the five option combos and by updateGridRow, which uses it to turn
 * stored ids into display names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls.Employee;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Controls.Layout;

namespace Calrinix.Forms.Controls.Employee
{
	/// <summary>
	/// Summary description for EmployeeJobControl.
	/// </summary>
	public class EmployeeJobControl : EmployeeBaseGridControl
	{
		#region Fields

		private Infragistics.Win.Misc.UltraLabel controlLabel;
		private Infragistics.Win.Misc.UltraLabel positionLabel;
		private Forms.Controls.DropDownLists.DataPositionComboBox position;
		private Infragistics.Win.Misc.UltraLabel startDateLabel;
		private Infragistics.Win.Misc.UltraLabel endDateLabel;
		private Infragistics.Win.Misc.UltraLabel reasonLabel;
		private Infragistics.Win.Misc.UltraLabel normalHoursLabel;
		private Infragistics.Win.Misc.UltraLabel basicPayLabel;
		private Infragistics.Win.Misc.UltraLabel absenceCostLabel;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Infragistics.Win.Misc.UltraLabel jobNotesLabel;
		private Infragistics.Win.Misc.UltraLabel reportsToLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
		private Forms.Controls.DropDownLists.ReportsToComboBox reportsTo;
		private Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor basicPay;
		private Forms.Controls.DropDownLists.DataPeriodComboBox payPeriod;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor absenceCost;
		private Forms.Controls.DropDownLists.DataJobReasonComboBox reason;
		private Calrinix.Controls.CalrinixNumericEditor normalHours;
		private Infragistics.Win.Misc.UltraLabel backLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Loads, checks, saves, updates and deletes job records; it gets its data access object in
		/// setManagers.
		/// </summary>
		private EmployeeJobManagerData manager = new EmployeeJobManagerData();
		/// <summary>
		/// The one instance given to all five option combos in setManagers and used by
		/// updateGridRow to look up option names by id.
		/// </summary>
		private OptionManagerData optionManager = new OptionManagerData();
		#endregion

		#region Construction and Destruction

		public EmployeeJobControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			selectScreenControl.hideOption(EmployeeMenuOption.JobSalary);
			// Runs after InitializeComponent because it configures the inherited dataGrid's
			// columns.
			initialiseGrid();
		}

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
			base.Dispose(disposing);
		}
		#endregion

		#region Designer Generated Code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Calrinix.Forms.Controls.Employee.EmployeeJobControl));
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.positionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.position = new Calrinix.Forms.Controls.DropDownLists.DataPositionComboBox();
			this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
			this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
			this.reasonLabel = new Infragistics.Win.Misc.UltraLabel();
			this.normalHoursLabel = new Infragistics.Win.Misc.UltraLabel();
			this.basicPayLabel = new Infragistics.Win.Misc.UltraLabel();
			this.absenceCostLabel = new Infragistics.Win.Misc.UltraLabel();
			this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
			this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.jobNotesLabel = new Infragistics.Win.Misc.UltraLabel();
			this.reportsToLabel = new Infragistics.Win.Misc.UltraLabel();
			this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.reportsTo = new Calrinix.Forms.Controls.DropDownLists.ReportsToComboBox();
			this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
			this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
			this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.basicPay = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.payPeriod = new Calrinix.Forms.Controls.DropDownLists.DataPeriodComboBox();
			this.absenceCost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.reason = new Calrinix.Forms.Controls.DropDownLists.DataJobReasonComboBox();
			this.normalHours = new Calrinix.Controls.CalrinixNumericEditor();
			this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
			this.backLabel = new Infragistics.Win.Misc.UltraLabel();
			this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.position)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportsTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicPay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.payPeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.absenceCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reason)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.normalHours)).BeginInit();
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
			this.detailsGroupBox.Controls.Add(this.normalHours);
			this.detailsGroupBox.Controls.Add(this.reason);
			this.detailsGroupBox.Controls.Add(this.basicPay);
			this.detailsGroupBox.Controls.Add(this.payPeriod);
			this.detailsGroupBox.Controls.Add(this.absenceCost);
			this.detailsGroupBox.Controls.Add(this.notes);
			this.detailsGroupBox.Controls.Add(this.location);
			this.detailsGroupBox.Controls.Add(this.department);
			this.detailsGroupBox.Controls.Add(this.reportsTo);
			this.detailsGroupBox.Controls.Add(this.endDate);
			this.detailsGroupBox.Controls.Add(this.startDate);
			this.detailsGroupBox.Controls.Add(this.reportsToLabel);
			this.detailsGroupBox.Controls.Add(this.jobNotesLabel);
			this.detailsGroupBox.Controls.Add(this.locationLabel);
			this.detailsGroupBox.Controls.Add(this.departmentLabel);
			this.detailsGroupBox.Controls.Add(this.basicPayLabel);
			this.detailsGroupBox.Controls.Add(this.absenceCostLabel);
			this.detailsGroupBox.Controls.Add(this.normalHoursLabel);
			this.detailsGroupBox.Controls.Add(this.reasonLabel);
			this.detailsGroupBox.Controls.Add(this.endDateLabel);
			this.detailsGroupBox.Controls.Add(this.startDateLabel);
			this.detailsGroupBox.Controls.Add(this.position);
			this.detailsGroupBox.Controls.Add(this.positionLabel);
			this.detailsGroupBox.Location = new System.Drawing.Point(8, 280);
			this.detailsGroupBox.Size = new System.Drawing.Size(794, 276);
			this.detailsGroupBox.TabIndex = 2;
			// 
			// controlLabel
			// 
			appearance3.FontData.SizeInPoints = 14F;
			appearance3.ForeColor = System.Drawing.Color.RoyalBlue;
			this.controlLabel.Appearance = appearance3;
			this.controlLabel.BackColor = System.Drawing.Color.Transparent;
			this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.controlLabel.Location = new System.Drawing.Point(8, 8);
			this.controlLabel.Name = "controlLabel";
			this.controlLabel.Size = new System.Drawing.Size(535, 24);
			this.controlLabel.TabIndex = 0;
			this.controlLabel.Text = "Employee Job History";
			// 
			// positionLabel
			// 
			this.positionLabel.Location = new System.Drawing.Point(8, 58);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(100, 16);
			this.positionLabel.TabIndex = 3;
			this.positionLabel.Text = "Position:";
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
			this.saveButton.TabIndex = 26;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(711, 245);
			this.cancelButton.TabIndex = 27;
			// 
			// position
			// 
			this.position.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.position.Location = new System.Drawing.Point(112, 56);
			this.position.Name = "position";
			this.position.ReadOnly = true;
			this.position.Size = new System.Drawing.Size(196, 21);
			this.position.TabIndex = 4;
			this.position.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// startDateLabel
			// 
			this.startDateLabel.Location = new System.Drawing.Point(8, 84);
			this.startDateLabel.Name = "startDateLabel";
			this.startDateLabel.Size = new System.Drawing.Size(100, 16);
			this.startDateLabel.TabIndex = 5;
			this.startDateLabel.Text = "Start Date:";
			// 
			// endDateLabel
			// 
			this.endDateLabel.Location = new System.Drawing.Point(8, 110);
			this.endDateLabel.Name = "endDateLabel";
			this.endDateLabel.Size = new System.Drawing.Size(100, 16);
			this.endDateLabel.TabIndex = 7;
			this.endDateLabel.Text = "End Date:";
			// 
			// reasonLabel
			// 
			this.reasonLabel.Location = new System.Drawing.Point(397, 58);
			this.reasonLabel.Name = "reasonLabel";
			this.reasonLabel.Size = new System.Drawing.Size(100, 16);
			this.reasonLabel.TabIndex = 14;
			this.reasonLabel.Text = "Reason:";
			// 
			// normalHoursLabel
			// 
			this.normalHoursLabel.Location = new System.Drawing.Point(8, 136);
			this.normalHoursLabel.Name = "normalHoursLabel";
			this.normalHoursLabel.Size = new System.Drawing.Size(100, 16);
			this.normalHoursLabel.TabIndex = 9;
			this.normalHoursLabel.Text = "Normal Hours:";
			// 
			// basicPayLabel
			// 
			this.basicPayLabel.Location = new System.Drawing.Point(8, 162);
			this.basicPayLabel.Name = "basicPayLabel";
			this.basicPayLabel.Size = new System.Drawing.Size(100, 16);
			this.basicPayLabel.TabIndex = 11;
			this.basicPayLabel.Text = "Basic Pay / Period:";
			// 
			// absenceCostLabel
			// 
			this.absenceCostLabel.Location = new System.Drawing.Point(397, 156);
			this.absenceCostLabel.Name = "absenceCostLabel";
			this.absenceCostLabel.Size = new System.Drawing.Size(100, 28);
			this.absenceCostLabel.TabIndex = 22;
			this.absenceCostLabel.Text = "Absence Cost Per Day:";
			// 
			// departmentLabel
			// 
			this.departmentLabel.Location = new System.Drawing.Point(397, 110);
			this.departmentLabel.Name = "departmentLabel";
			this.departmentLabel.Size = new System.Drawing.Size(100, 16);
			this.departmentLabel.TabIndex = 18;
			this.departmentLabel.Text = "Department:";
			// 
			// locationLabel
			// 
			this.locationLabel.Location = new System.Drawing.Point(397, 136);
			this.locationLabel.Name = "locationLabel";
			this.locationLabel.Size = new System.Drawing.Size(100, 16);
			this.locationLabel.TabIndex = 20;
			this.locationLabel.Text = "Location:";
			// 
			// jobNotesLabel
			// 
			this.jobNotesLabel.Location = new System.Drawing.Point(8, 188);
			this.jobNotesLabel.Name = "jobNotesLabel";
			this.jobNotesLabel.Size = new System.Drawing.Size(100, 16);
			this.jobNotesLabel.TabIndex = 24;
			this.jobNotesLabel.Text = "Notes:";
			// 
			// reportsToLabel
			// 
			this.reportsToLabel.Location = new System.Drawing.Point(397, 84);
			this.reportsToLabel.Name = "reportsToLabel";
			this.reportsToLabel.Size = new System.Drawing.Size(100, 16);
			this.reportsToLabel.TabIndex = 16;
			this.reportsToLabel.Text = "Reports To:";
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
			this.endDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// reportsTo
			// 
			this.reportsTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.reportsTo.Location = new System.Drawing.Point(501, 82);
			this.reportsTo.Name = "reportsTo";
			this.reportsTo.ReadOnly = true;
			this.reportsTo.Size = new System.Drawing.Size(196, 21);
			this.reportsTo.TabIndex = 17;
			this.reportsTo.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// department
			// 
			this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.department.Location = new System.Drawing.Point(501, 108);
			this.department.Name = "department";
			this.department.ReadOnly = true;
			this.department.Size = new System.Drawing.Size(196, 21);
			this.department.TabIndex = 19;
			this.department.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// location
			// 
			this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.location.Location = new System.Drawing.Point(501, 134);
			this.location.Name = "location";
			this.location.ReadOnly = true;
			this.location.Size = new System.Drawing.Size(196, 21);
			this.location.TabIndex = 21;
			this.location.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// notes
			// 
			this.notes.AcceptsReturn = true;
			this.notes.AcceptsTab = true;
			this.notes.Location = new System.Drawing.Point(112, 186);
			this.notes.Multiline = true;
			this.notes.Name = "notes";
			this.notes.ReadOnly = true;
			this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.notes.Size = new System.Drawing.Size(674, 47);
			this.notes.TabIndex = 25;
			this.notes.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// basicPay
			// 
			this.basicPay.Location = new System.Drawing.Point(112, 160);
			this.basicPay.MinValue = new decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			this.basicPay.Name = "basicPay";
			this.basicPay.PromptChar = ' ';
			this.basicPay.ReadOnly = true;
			this.basicPay.Size = new System.Drawing.Size(110, 21);
			this.basicPay.TabIndex = 12;
			this.basicPay.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.basicPay.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// payPeriod
			// 
			this.payPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.payPeriod.Location = new System.Drawing.Point(230, 160);
			this.payPeriod.Name = "payPeriod";
			this.payPeriod.ReadOnly = true;
			this.payPeriod.Size = new System.Drawing.Size(78, 21);
			this.payPeriod.TabIndex = 13;
			this.payPeriod.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// absenceCost
			// 
			this.absenceCost.Location = new System.Drawing.Point(501, 160);
			this.absenceCost.MinValue = new decimal(new int[] {
																  0,
																  0,
																  0,
																  0});
			this.absenceCost.Name = "absenceCost";
			this.absenceCost.PromptChar = ' ';
			this.absenceCost.ReadOnly = true;
			this.absenceCost.Size = new System.Drawing.Size(110, 21);
			this.absenceCost.TabIndex = 23;
			this.absenceCost.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.absenceCost.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// reason
			// 
			this.reason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.reason.Location = new System.Drawing.Point(501, 56);
			this.reason.Name = "reason";
			this.reason.ReadOnly = true;
			this.reason.Size = new System.Drawing.Size(196, 21);
			this.reason.TabIndex = 15;
			this.reason.ValueChanged += new System.EventHandler(this.details_ValueChanged);

			// 
			// normalHours
			// 
			this.normalHours.Location = new System.Drawing.Point(112, 134);
			this.normalHours.MaxValue = 168;
			this.normalHours.MinValue = 0;
			this.normalHours.Name = "normalHours";
			this.normalHours.PromptChar = ' ';
			this.normalHours.ReadOnly = true;
			this.normalHours.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.normalHours.Size = new System.Drawing.Size(110, 21);
			this.normalHours.TabIndex = 10;
			this.normalHours.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.normalHours.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// backLabel
			// 
			this.backLabel.BackColor = System.Drawing.Color.Transparent;
			this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backLabel.Location = new System.Drawing.Point(872, 524);
			this.backLabel.Name = "backLabel";
			this.backLabel.Size = new System.Drawing.Size(96, 16);
			this.backLabel.TabIndex = 26;
			this.backLabel.Text = "Back";
			this.backLabel.Click += new System.EventHandler(this.back_Click);
			// 
			// backPicture
			// 
			this.backPicture.BackColor = System.Drawing.Color.Transparent;
			this.backPicture.BorderShadowColor = System.Drawing.Color.Empty;
			this.backPicture.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backPicture.Image = resources.GetObject("backPicture.Image");
			this.backPicture.Location = new System.Drawing.Point(816, 508);
			this.backPicture.Name = "backPicture";
			this.backPicture.Size = new System.Drawing.Size(48, 48);
			this.backPicture.TabIndex = 25;
			this.backPicture.Click += new System.EventHandler(this.back_Click);
			// 
			// EmployeeJobControl
			// 
			this.Controls.Add(this.backPicture);
			this.Controls.Add(this.backLabel);
			this.Controls.Add(this.selectScreenControl);
			this.Controls.Add(this.controlLabel);
			this.Name = "EmployeeJobControl";
			this.Load += new System.EventHandler(this.EmployeeJobControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.position)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportsTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.payPeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.absenceCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reason)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.normalHours)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override string getMenuItemName()
		{
			return "employeeJobItem";
		}

		private void EmployeeJobControl_Load(object sender, System.EventArgs e)
		{
			// Keeps the wait cursor up while the combos load their option lists.
			Cursor = Cursors.WaitCursor;
			getOptions();
			Cursor = Cursors.Default;
		}

		private void getOptions()
		{
			// These combos were handed optionManager in setManagers.
			position.getOptions(false, true);
			payPeriod.getOptions(false, true);
			reason.getOptions(false, true);
			department.getOptions(false, true);
			location.getOptions(false, true);
		}
		#region Data Grid View

		private void initialiseGrid()
		{
			// The twelve columns below, in this order, match cell indices 0 to 11 in
			// updateGridRow: Position is cell 0 and Notes is cell 11.
			dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

			dataGrid.addColumn("Position", "System.String");
			dataGrid.addColumn("Start Date", "System.DateTime");
			dataGrid.addColumn("End Date", "System.DateTime");
			dataGrid.addColumn("Hours", "System.Double");
			dataGrid.addColumn("Pay", "System.Double");
			dataGrid.addColumn("Period", "System.String");
			dataGrid.addColumn("Absence Cost", "System.Double");
			dataGrid.addColumn("Reason", "System.String");
			dataGrid.addColumn("Reports To", "System.String");
			dataGrid.addColumn("Department", "System.String");
			dataGrid.addColumn("Location", "System.String");
			dataGrid.addColumn("Notes", "System.String");
			dataGrid.DataBind();
			// Columns are looked up by the captions added above, so renaming a caption means
			// changing these lookups too.
			Infragistics.Win.UltraWinGrid.UltraGridColumn column = dataGrid.DisplayLayout.Bands[0].Columns["Hours"];
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			// Shows 37.5 hours as 37.50; the "C" format below shows pay and absence cost as
			// currency of the current culture.
			column.Format = "0.00";
			column = dataGrid.DisplayLayout.Bands[0].Columns["Pay"];
			column.Format = "C";
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			column = dataGrid.DisplayLayout.Bands[0].Columns["Absence Cost"];
			column.Format = "C";
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
		}
		#endregion

		#region Set Up
		/// <summary>
		/// The same connection manager feeds the job manager, the option manager and the reports-to
		/// list; appData is kept for the permission check in showEmployee.
		/// </summary>
		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			this.ado = ado;
			appData = ad;
			manager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			reportsTo.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			position.setOptionManager(optionManager);
			payPeriod.setOptionManager(optionManager);
			reason.setOptionManager(optionManager);
			department.setOptionManager(optionManager);
			location.setOptionManager(optionManager);
		}

		/// <summary>
		/// Fills the reports-to list for the employee being shown, before any rows are built, since
		/// updateGridRow asks reportsTo for names.
		/// </summary>
		private void fillReportsToList(long id)
		{
			reportsTo.fillList(id);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Builds one cell array in grid column order, resolving position, period, reason,
		/// department and location ids to names and using an empty string when the option manager
		/// has no entry for the id. A null gridRow appends a new row; otherwise the given row is
		/// updated in place.
		/// </summary>
		private void updateGridRow(EmployeeJobData data, UltraGridRow gridRow)
		{
			object[] cells = new object[12];
			OptionData optionData = optionManager.getOption(data.getJobID());
			if(optionData == null)
			{
				cells[0] = string.Empty;
			}
			else
			{
				cells[0] = optionData.getName();
			}
			cells[1] = data.getStartDate();
			// DateTime.MinValue marks a job with no end date, which is shown as an empty cell.
			if(data.getEndDate() == DateTime.MinValue)
			{
				cells[2] = DBNull.Value;
			}
			else
			{
				cells[2] = data.getEndDate();
			}
			cells[3] = data.getNormalHours();
			cells[4] = data.getBasicPay();
			optionData = optionManager.getOption(data.getPayPeriodID());
			if(optionData != null)
			{
				cells[5] = optionData.getName();
			}
			else
			{
				cells[5] = string.Empty;
			}
			cells[6] = data.getAbsenceCostPerDay();
			optionData = optionManager.getOption(data.getReasonID());
			if(optionData != null)
			{
				cells[7] = optionData.getName();
			}
			else
			{
				cells[7] = string.Empty;
			}
			cells[8] = reportsTo.getEmployeeName(data.getReportsTo());
			optionData = optionManager.getOption(data.getDepartmentID());
			if(optionData != null)
			{
				cells[9] = optionData.getName();
			}
			else
			{
				cells[9] = string.Empty;
			}
			optionData = optionManager.getOption(data.getLocationID());
			if(optionData != null)
			{
				cells[10] = optionData.getName();
			}
			else
			{
				cells[10] = string.Empty;
			}
			cells[11] = data.getNotes();

			UltraGridRow row = gridRow;
			if(row != null)
			{
				dataGrid.updateRow(row.ListIndex, cells);
			}
			else
			{
				dataGrid.addRow(cells);
				// The row just added is taken to be the last one.
				row = dataGrid.getRow(dataGrid.getRowCount() - 1);
			}
			// saveEmployee reads the record back from this Tag on the selected row.
			row.Tag = data;
		}
		#endregion

		#region Methods to Display Employee Details from the Controls

		#region implement abstract method to display details
		/// <summary>
		/// Show the job details for the selected grid row
		/// </summary>
		/// <param name="baseData">Base data for the selected employee job.</param>
		protected override void showDetails(BaseData baseData)
		{
			EmployeeJobData data = baseData as EmployeeJobData;
			// Alteration detection is off and dataChanged is cleared while the editors are loaded,
			// then detection is switched back on at the end.
			setAlterationDetection(false);
			dataChanged = false;
			if(data != null)
			{
				position.setSelectedItem(data.getJobID());
				startDate.Value = data.getStartDate();
				if(data.getEndDate() == DateTime.MinValue)
				{
					// A MinValue end date is the no-end-date marker, so the editor is left blank.
					endDate.Value = string.Empty;
				}
				else
				{
					endDate.Value = data.getEndDate();
				}
				normalHours.Value = data.getNormalHours();
				basicPay.Value = data.getBasicPay();
				payPeriod.setSelectedItem(data.getPayPeriodID());
				absenceCost.Value = data.getAbsenceCostPerDay();
				reason.setSelectedItem(data.getReasonID());
				reportsTo.setSelectedEmployee(data.getReportsTo());
				department.setSelectedItem(data.getDepartmentID());
				location.setSelectedItem(data.getLocationID());
				notes.Text = data.getNotes();
			}
			else
			{
				// With no record, every selection goes to id 0, the start date to today, the end
				// date to blank and the amounts to zero.
				position.setSelectedItem(0);
				startDate.Value = DateTime.Today;
				endDate.Value = null;
				normalHours.Value = (double)0;
				basicPay.Value = 0.0m;
				payPeriod.setSelectedItem(0);
				absenceCost.Value = 0.0m;
				reason.setSelectedItem(0);
				reportsTo.setSelectedEmployee(0);
				department.setSelectedItem(0);
				location.setSelectedItem(0);
				notes.Clear();
			}
			setAlterationDetection(true);
		}
		#endregion

		private void validateControls(string control)
		{
			// Matches an ArgumentException ParamName case-insensitively, so "Start Date" focuses
			// startDate; any other name focuses nothing.
			if(control.ToLower().CompareTo("start date") == 0)
			{
				startDate.Focus();
			}
			else if(control.ToLower().CompareTo("end date") == 0)
			{
				endDate.Focus();
			}
		}
		#endregion

		#region Abstract Override To handle EmployeeJob Specific Tasks
		/// <summary>
		/// Delete an employee job
		/// </summary>
		/// <param name="id">Id of the employee job to delete</param>
		/// <returns>true if deleted ok</returns>
		protected override bool deleteData(long id)
		{
			bool deleted = true;
			// Without a manager nothing is deleted and true is returned.
			if(manager != null)
			{
				deleted = manager.delete(id);
			}
			return deleted;
		}

		/// <summary>
		/// Get all the jobs for the employee.
		/// </summary>
		/// <param name="id">id of the selected employee</param>
		public override void showEmployee(long id)
		{
			// The employee id is kept in Tag as a boxed long; saveEmployee and addButton_Click
			// unbox it.
			Tag = id;
			exitEditMode();
			fillReportsToList(id);
			dataGrid.removeAllRows();
			// A null list leaves the grid empty and the buttons unchanged.
			ArrayList array = manager.getEmployeeJobList(id);
			if(array != null)
			{
				foreach(EmployeeJobData data in array)
				{
					updateGridRow(data, null);
				}
				dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
				dataGrid.setSelectedRowIndex(0);
				enableButtons(true);
			}
			// An employee with no jobs gets blank default details.
			if(dataGrid.getRowCount() == 0)
			{
				showDetails(null);
			}
			if(appData != null)
			{
				// The details become read-only when the user's Employee.JobSalary permission is
				// Readonly.
				setProfileRestrictions(RestrictionType.Readonly == appData.GetPermission("Employee.JobSalary"));
			}
		}

		/// <summary>
		/// Save any changes to the employee job.
		/// </summary>
		/// <returns>true if no changes to save or the employee job was saved ok.</returns>
		public override bool saveEmployee()
		{
			// Not editing means there is nothing to save, which counts as success.
			if(editMode == EditMode.None)
			{
				return true;
			}
			long employeeID;
			bool update = (editMode == EditMode.Update);
			// With no changes saved starts true; it is only changed further when dataChanged is
			// set.
			bool saved = !haveDetailsChanged();
			if(Tag != null)
			{
				employeeID = (long)Tag;
			}
			else
			{
				employeeID = 0;
			}
			if(dataChanged && manager != null)
			{
				// save / update details
				EmployeeJobData data = null;
				EmployeeJobData oldData = new EmployeeJobData();
				UltraGridRow row = null;
				// An update edits the record in the selected row's Tag; if there is none, the save
				// falls back to inserting a new record.
				if(update)
				{
					row = dataGrid.getSelectedRow();
					if(row != null)
					{
						data = row.Tag as EmployeeJobData;
					}
				}
				if(data == null)
				{
					update = false;
					data = new EmployeeJobData();
				}
				// Snapshot used by SaveJob to restore the record if an update fails.
				data.CopyTo(oldData);
				DateTime selectedEndDate;

				// A blank end date is treated as ending now for the follow-up check.
				if(endDate.Value == null || endDate.Value == DBNull.Value)
				{
					selectedEndDate = DateTime.Now;
				}
				else
				{
					selectedEndDate = (DateTime)endDate.Value;
					Console.WriteLine(endDate.Value.GetType());
				}

				// Only a new job takes this branch; it is saved without the overlap check and the
				// user is then told about the follow-up. An update always goes to the overlap
				// check.
				if (manager.CheckForFollowups(employeeID, selectedEndDate) && !update)
				{	
					// This is to check if any absence have been marked followup 
					SaveJob(employeeID, update, ref saved, ref data, oldData, row);
					if(saved)
					{
						MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_EmployeeJob_AttendanceMarkedForFollowUp, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else if(JobOverlaps(employeeID))
				{
					// Answering No skips the save, so saved keeps the value set from
					// haveDetailsChanged.
					if(MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_EmployeeJob_OverlapWarning, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						SaveJob(employeeID, update, ref saved, ref data, oldData, row);
					}
				}
				else
				{
					//Save - no overlap
					SaveJob(employeeID, update, ref saved, ref data, oldData, row);
				}
			}
			return saved;
		}

		private bool JobOverlaps(long employeeID)
		{
			bool overlaps = false;
			DateTime selectedEndDate;

			// An open-ended job is checked as if it ended now.
			if(	endDate.Value == null || endDate.Value == DBNull.Value)
			{
				 selectedEndDate = DateTime.Now;
			}
			else
			{
				selectedEndDate = (DateTime)endDate.Value;
				Console.WriteLine(endDate.Value.GetType());
			}

			// startDate disallows null, so the cast holds; the manager decides whether the range
			// clashes with an existing job.
			if(manager.checkForExistingJob(employeeID, (DateTime)startDate.Value, selectedEndDate))
			{
				overlaps = true;
			}
			return overlaps;
		}

		/// <summary>
		/// data is passed by ref because manager.save takes it by ref, and saved is written back to
		/// the caller.
		/// </summary>
		private void SaveJob(long employeeID, bool update, ref bool saved, ref EmployeeJobData data, EmployeeJobData oldData, UltraGridRow row)
		{
			data.setCalrinixID(employeeID);
			data.setJobID(position.getSelectedItem());
			data.setStartDate((DateTime)startDate.Value);
			if(endDate.Value == null || endDate.Value == DBNull.Value)
			{
				// Stores the no-end-date marker that updateGridRow and showDetails read back as
				// blank.
				data.setEndDate(DateTime.MinValue);
			}
			else
			{
				data.setEndDate((DateTime)endDate.Value);
			}
			// The numeric editors' values are converted to decimal by parsing their text.
			data.setNormalHours(decimal.Parse(normalHours.Value.ToString()));
			data.setBasicPay(decimal.Parse(basicPay.Value.ToString()));
			data.setPayPeriodID(payPeriod.getSelectedItem());
			data.setAbsenceCostPerDay(decimal.Parse(absenceCost.Value.ToString()));
			data.setReasonID(reason.getSelectedItem());
			data.setReportsTo(reportsTo.getSelectedEmployee());
			data.setDepartmentID(department.getSelectedItem());
			data.setLocationID(location.getSelectedItem());
			data.setNotes(notes.Text);
			try
			{
				if(update)
				{
					saved = manager.update(data);
				}
				else
				{
					saved = manager.save(ref data);
				}
				// A failed save leaves dataChanged set, so the edits stay pending.
				dataChanged = !saved;
				
				if(saved && update)
				{
					// An update refreshes only its row; an insert reloads the whole employee so
					// the new job appears as a row with its Tag.
					updateGridRow(data, row);
				}
				else if(saved)
				{
					showEmployee(employeeID);
				}
			}
			catch(ArgumentException ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// The exception's ParamName is used to focus the date editor it names.
				validateControls(ex.ParamName == null ? string.Empty : ex.ParamName);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			if(!saved)
			{
				if(update)
				{
					// A failed update restores the row's record, so its Tag does not keep values
					// that were never stored.
					oldData.CopyTo(data);
				}
			}
		}
		#endregion

		#region Event Handlers

		private void startDate_ValueChanged(object sender, System.EventArgs e)
		{
			// Marks the details as changed, then keeps the end date from falling before the start
			// date.
			details_ValueChanged(sender, e);
			if(endDate.Value != null && endDate.Value != DBNull.Value)
			{
				DateTime start = (DateTime)startDate.Value;
				DateTime end = (DateTime)endDate.Value;
				// For example, start 10 March with end 1 March moves the end to 10 March, which
				// fires endDate's ValueChanged as well.
				if(start.CompareTo(end) > 0)
				{
					endDate.Value = start;
				}
			}
		}

		protected override void addButton_Click(object sender, System.EventArgs e)
		{
			base.addButton_Click (sender, e);

			// Tag must already hold the employee id set by showEmployee; unboxing a null Tag to
			// long throws.
			if (!manager.CheckForPreviousEndDate((long)Tag))
			{
				MessageBox.Show ("A previous job role does not have an End Date entered.\n\n" +
					"If you know the End Date of the job role, you can enter it later.", Application.ProductName, MessageBoxButtons.OK);	
			}
		}
		#endregion
	}
}
