/*
 * Shows one employee's qualifications as rows in a grid, with a details panel for editing the
 * selected record. showEmployee fetches the list from the manager and turns each record into a
 * grid row through updateGridRow, tagging the row with its data object. showDetails copies a
 * record into the editors. saveEmployee writes the editors back into the tagged object, or into a
 * new one, then asks the manager to update or save it. A missing passed or follow-up date is held
 * as DateTime.MinValue, a missing expiry date as MSAccessMinValue, and both appear empty on
 * screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;
using Calrinix.Workflow;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Calrinix.Forms.Controls.Employee
{
	/// <summary>
	/// dataGrid, detailsGroupBox, the buttons, selectScreenControl, editMode, dataChanged, ado and
	/// appData all come from EmployeeBaseGridControl.
	/// </summary>
	public class EmployeeQualificationsControl : EmployeeBaseGridControl 
	{
		private System.ComponentModel.Container components = null;

		#region Class Variables

		protected Infragistics.Win.Misc.UltraLabel backLabel;
		protected Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;

		private Infragistics.Win.Misc.UltraLabel controlLabel;
		private Infragistics.Win.Misc.UltraLabel qualificationLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor qualification;
		private Infragistics.Win.Misc.UltraLabel subjectLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor subject;
		private Infragistics.Win.Misc.UltraLabel gradeLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor grade;
		private Infragistics.Win.Misc.UltraLabel datePassedLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo datePassed;
		private Infragistics.Win.Misc.UltraLabel qualificationNotesLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
		private Infragistics.Win.Misc.UltraLabel followUpDateLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
		private Infragistics.Win.Misc.UltraLabel followUpNotesLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor followUpNotes;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo expiryDate;
		private Infragistics.Win.Misc.UltraLabel expiryDateLabel;
		private Infragistics.Win.Misc.UltraLabel establishmentLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor establishment;

		#endregion

		#region Class Managers

		/// <summary>
		/// Gets its data access object only when setManagers runs.
		/// </summary>
		private EmployeeQualificationManagerData manager = new EmployeeQualificationManagerData();

		#endregion

		#region Class Events

		/// <summary>
		/// Raised after a successful delete, and after a save that changes the follow-up flag or
		/// follow-up date.
		/// </summary>
		public event UpdateWarningLightEventHandler UpdateWarningLight;

		#endregion

		public EmployeeQualificationsControl()
		{
			InitializeComponent();

			// Removes this screen's own entry from the screen selector.
			selectScreenControl.hideOption(EmployeeMenuOption.Qualifications);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every detail editor starts read-only with its label disabled, and each editor's
		/// ValueChanged goes to details_ValueChanged so edits set the inherited change tracking.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeQualificationsControl));
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.backLabel = new Infragistics.Win.Misc.UltraLabel();
			this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
			this.qualificationLabel = new Infragistics.Win.Misc.UltraLabel();
			this.qualification = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.subjectLabel = new Infragistics.Win.Misc.UltraLabel();
			this.subject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.establishmentLabel = new Infragistics.Win.Misc.UltraLabel();
			this.establishment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.gradeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.grade = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.datePassedLabel = new Infragistics.Win.Misc.UltraLabel();
			this.datePassed = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.qualificationNotesLabel = new Infragistics.Win.Misc.UltraLabel();
			this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
			this.followUpNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.followUpNotesLabel = new Infragistics.Win.Misc.UltraLabel();
			this.expiryDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.expiryDateLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.qualification)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.subject)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.establishment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datePassed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expiryDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).BeginInit();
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
			this.detailsGroupBox.Controls.Add(this.qualificationLabel);
			this.detailsGroupBox.Controls.Add(this.qualification);
			this.detailsGroupBox.Controls.Add(this.subjectLabel);
			this.detailsGroupBox.Controls.Add(this.subject);
			this.detailsGroupBox.Controls.Add(this.establishment);
			this.detailsGroupBox.Controls.Add(this.establishmentLabel);
			this.detailsGroupBox.Controls.Add(this.gradeLabel);
			this.detailsGroupBox.Controls.Add(this.grade);
			this.detailsGroupBox.Controls.Add(this.datePassedLabel);
			this.detailsGroupBox.Controls.Add(this.expiryDate);
			this.detailsGroupBox.Controls.Add(this.expiryDateLabel);
			this.detailsGroupBox.Controls.Add(this.datePassed);
			this.detailsGroupBox.Controls.Add(this.qualificationNotesLabel);
			this.detailsGroupBox.Controls.Add(this.notes);
			this.detailsGroupBox.Controls.Add(this.followUp);
			this.detailsGroupBox.Controls.Add(this.followUpDateLabel);
			this.detailsGroupBox.Controls.Add(this.followUpDate);
			this.detailsGroupBox.Controls.Add(this.followUpNotesLabel);
			this.detailsGroupBox.Controls.Add(this.followUpNotes);
			this.detailsGroupBox.Location = new System.Drawing.Point(8, 280);
			this.detailsGroupBox.Size = new System.Drawing.Size(794, 276);
			this.detailsGroupBox.TabIndex = 2;
			// 
			// controlLabel
			// 
			appearance16.FontData.SizeInPoints = 14F;
			appearance16.ForeColor = System.Drawing.Color.RoyalBlue;
			this.controlLabel.Appearance = appearance16;
			this.controlLabel.BackColor = System.Drawing.Color.Transparent;
			this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.controlLabel.Location = new System.Drawing.Point(8, 8);
			this.controlLabel.Name = "controlLabel";
			this.controlLabel.Size = new System.Drawing.Size(535, 24);
			this.controlLabel.TabIndex = 0;
			this.controlLabel.Text = "Employee Qualifications";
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
			// qualificationLabel
			// 
			this.qualificationLabel.Location = new System.Drawing.Point(8, 58);
			this.qualificationLabel.Name = "qualificationLabel";
			this.qualificationLabel.Size = new System.Drawing.Size(100, 16);
			this.qualificationLabel.TabIndex = 3;
			this.qualificationLabel.Text = "Qualification:";
			this.qualificationLabel.Enabled = false;
			// 
			// qualification
			// 
			this.qualification.Location = new System.Drawing.Point(112, 56);
			this.qualification.MaxLength = 50;
			this.qualification.Name = "qualification";
			this.qualification.ReadOnly = true;
			this.qualification.Size = new System.Drawing.Size(271, 21);
			this.qualification.TabIndex = 4;
			this.qualification.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// subjectLabel
			// 
			this.subjectLabel.Location = new System.Drawing.Point(8, 84);
			this.subjectLabel.Name = "subjectLabel";
			this.subjectLabel.Size = new System.Drawing.Size(100, 16);
			this.subjectLabel.TabIndex = 5;
			this.subjectLabel.Text = "Subject:";
			this.subjectLabel.Enabled = false;
			// 
			// subject
			// 
			this.subject.Location = new System.Drawing.Point(112, 82);
			this.subject.MaxLength = 50;
			this.subject.Name = "subject";
			this.subject.ReadOnly = true;
			this.subject.Size = new System.Drawing.Size(271, 21);
			this.subject.TabIndex = 6;
			this.subject.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// establishmentLabel
			// 
			this.establishmentLabel.Location = new System.Drawing.Point(397, 58);
			this.establishmentLabel.Name = "establishmentLabel";
			this.establishmentLabel.Size = new System.Drawing.Size(100, 16);
			this.establishmentLabel.TabIndex = 5;
			this.establishmentLabel.Text = "Establishment:";
			this.establishmentLabel.Enabled = false;
			// 
			// establishment
			// 
			this.establishment.Location = new System.Drawing.Point(501, 56);
			this.establishment.MaxLength = 255;
			this.establishment.Name = "establishment";
			this.establishment.ReadOnly = true;
			this.establishment.Size = new System.Drawing.Size(271, 21);
			this.establishment.TabIndex = 6;
			this.establishment.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// gradeLabel
			// 
			this.gradeLabel.Location = new System.Drawing.Point(8, 110);
			this.gradeLabel.Name = "gradeLabel";
			this.gradeLabel.Size = new System.Drawing.Size(100, 16);
			this.subjectLabel.TabIndex = 7;
			this.gradeLabel.Text = "Grade:";
			this.gradeLabel.Enabled = false;
			// 
			// grade
			// 
			this.grade.Location = new System.Drawing.Point(112, 108);
			this.grade.MaxLength = 50;
			this.grade.Name = "grade";
			this.grade.ReadOnly = true;
			this.grade.Size = new System.Drawing.Size(271, 21);
			this.grade.TabIndex = 8;
			this.grade.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// datePassedLabel
			// 
			this.datePassedLabel.Location = new System.Drawing.Point(8, 136);
			this.datePassedLabel.Name = "datePassedLabel";
			this.datePassedLabel.Size = new System.Drawing.Size(100, 16);
			this.datePassedLabel.TabIndex = 9;
			this.datePassedLabel.Text = "Date Passed:";
			this.datePassedLabel.Enabled = false;
			// 
			// datePassed
			// 
			this.datePassed.BackColor = System.Drawing.SystemColors.Window;
			dateButton1.Caption = "Today";
			this.datePassed.DateButtons.Add(dateButton1);
			this.datePassed.Location = new System.Drawing.Point(112, 134);
			this.datePassed.Name = "datePassed";
			this.datePassed.NonAutoSizeHeight = 20;
			this.datePassed.ReadOnly = true;
			this.datePassed.Size = new System.Drawing.Size(88, 21);
			this.datePassed.TabIndex = 10;
			this.datePassed.Value = resources.GetObject("datePassed.Value");
            this.datePassed.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
            // expiryDate
            // 
            this.expiryDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.expiryDate.DateButtons.Add(dateButton1);
            this.expiryDate.Location = new System.Drawing.Point(501, 82);
            this.expiryDate.Name = "expiryDate";
            this.expiryDate.NonAutoSizeHeight = 20;
            this.expiryDate.ReadOnly = true;
            this.expiryDate.Size = new System.Drawing.Size(88, 21);
            this.expiryDate.TabIndex = 10;
            this.expiryDate.Value = resources.GetObject("expiryDate.Value");
            this.expiryDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
			// qualificationNotesLabel
			// 
			this.qualificationNotesLabel.Location = new System.Drawing.Point(8, 162);
			this.qualificationNotesLabel.Name = "qualificationNotesLabel";
			this.qualificationNotesLabel.Size = new System.Drawing.Size(100, 16);
			this.qualificationNotesLabel.TabIndex = 11;
			this.qualificationNotesLabel.Text = "Notes:";
			this.qualificationNotesLabel.Enabled = false;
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
			this.followUp.Location = new System.Drawing.Point(600, 110);
			this.followUp.Name = "followUp";
			this.followUp.TabIndex = 13;
			this.followUp.Text = "Flag For Follow Up";
			this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
			// 
			// expiryDateLabel
			// 
			this.expiryDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.expiryDateLabel.Enabled = false;
			this.expiryDateLabel.Location = new System.Drawing.Point(397, 82);
			this.expiryDateLabel.Name = "expiryDateLabel";
			this.expiryDateLabel.Size = new System.Drawing.Size(100, 16);
			this.expiryDateLabel.TabIndex = 14;
			this.expiryDateLabel.Text = "Expiry Date:";
			// 
			// followUpDateLabel
			// 
			this.followUpDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.followUpDateLabel.Enabled = false;
			this.followUpDateLabel.Location = new System.Drawing.Point(397, 110);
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
			this.followUpDate.Location = new System.Drawing.Point(501, 108);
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
			this.followUpNotesLabel.Location = new System.Drawing.Point(397, 136);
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
			this.followUpNotes.Location = new System.Drawing.Point(501, 134);
			this.followUpNotes.Multiline = true;
			this.followUpNotes.Name = "followUpNotes";
			this.followUpNotes.ReadOnly = true;
			this.followUpNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.followUpNotes.Size = new System.Drawing.Size(285, 73);
			this.followUpNotes.TabIndex = 17;
			this.followUpNotes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
			// 
			// backLabel
			// 
			this.backLabel.BackColor = System.Drawing.Color.Transparent;
			this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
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
			this.backPicture.Image = ((System.Drawing.Image)(resources.GetObject("backPicture.Image")));
			this.backPicture.Location = new System.Drawing.Point(816, 508);
			this.backPicture.Name = "backPicture";
			this.backPicture.Size = new System.Drawing.Size(48, 48);
			this.backPicture.TabIndex = 51;
			this.backPicture.Click += new System.EventHandler(this.back_Click);
			// 
			// EmployeeQualificationsControl
			// 
			this.Controls.Add(this.backPicture);
			this.Controls.Add(this.backLabel);
			this.Controls.Add(this.selectScreenControl);
			this.Controls.Add(this.controlLabel);
			this.Name = "EmployeeQualificationsControl";
			this.Load += new System.EventHandler(this.EmployeeQualificationsControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.qualification)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.subject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.establishment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datePassed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expiryDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).EndInit();
			this.ResumeLayout(false);

		}

		public override string getMenuItemName()
		{
			return "employeeQualificationsItem";
		}

		#region Event Handling

		private void EmployeeQualificationsControl_Load(object sender, System.EventArgs e)
		{
			// Shows a wait cursor while the grid columns are built.
			this.Cursor = Cursors.WaitCursor;

			initialiseGrid();

			this.Cursor = Cursors.Default;
		}

		#endregion

		/// <summary>
		/// The column order here must match the indices updateGridRow fills, 0 to 8. Establishment
		/// has no column and is shown only in the details panel.
		/// </summary>
		private void initialiseGrid()
		{
			dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;

			dataGrid.addColumn("Qualification", "System.String");
			dataGrid.addColumn("Subject", "System.String");
			dataGrid.addColumn("Grade", "System.String");
			dataGrid.addColumn("Date Passed", "System.DateTime");
			dataGrid.addColumn("Notes", "System.String");
			dataGrid.addColumn("Follow Up", "System.Boolean");
			dataGrid.addColumn("Follow Up Date", "System.DateTime");
			dataGrid.addColumn("Follow Up Notes", "System.String");
			dataGrid.addColumn("Expires", "System.DateTime");

			dataGrid.DataBind();
		}

		/// <summary>
		/// Keeps ado and appData for the base class, and appData for the permission check in
		/// showEmployee.
		/// </summary>
		public void setManagers(AdoConnectionManager ado, ApplicationData ad)
		{
			this.ado = ado;
			appData = ad;

			manager.setEmployeeQualificationManagerAdo(ado.getEmployeeQualificationManagerAdo());
		}

		#region Class Methods

		/// <summary>
		/// A date holding its "no date" value becomes DBNull so the cell shows empty. For example,
		/// a follow-up date of MinValue puts DBNull in values[6]. A null gridRow appends a new row
		/// and fetches it back as the last row. The Tag lets saveEmployee recover the data object
		/// later.
		/// </summary>
		private void updateGridRow(EmployeeQualificationData data, UltraGridRow gridRow)
		{
			object[] values = new object[9];

			values[0] = data.getQualification();
			values[1] = data.getSubject();
			values[2] = data.getGrade();
			if (data.getDatePassed() == DateTime.MinValue)
			{
				values[3] = DBNull.Value;
			}
			else
			{
				values[3] = data.getDatePassed();
			}
			values[4] = data.getNotes();
			values[5] = data.getFollowUp();
			if (data.getFollowUpDate() == DateTime.MinValue)
			{
				values[6] = DBNull.Value;
			}
			else
			{
				values[6] = data.getFollowUpDate();
			}
			values[7] = data.getFollowUpNotes();
			values[8] = data.getExpiryDate() == default(DateTime).MSAccessMinValue() ? DBNull.Value : (object)data.getExpiryDate();

			UltraGridRow gr = gridRow;

			if (gr != null)
			{
				dataGrid.updateRow(gr.ListIndex, values);
			}
			else
			{
				dataGrid.addRow(values);
				gr = dataGrid.getRow(dataGrid.getRowCount() - 1);
			}

			gr.Tag = data;
		}

		/// <summary>
		/// Change detection is off while the fields are filled so these assignments do not count as
		/// user edits. Setting followUp.Checked also raises followUp_CheckedChanged, which enables
		/// or disables the follow-up inputs.
		/// </summary>
		protected override void showDetails(BaseData baseData)
		{
			EmployeeQualificationData data = baseData as EmployeeQualificationData;

			setAlterationDetection(false);
			dataChanged = false;

			if (data != null)
			{
				qualification.Text = data.getQualification();
				subject.Text = data.getSubject();
				grade.Text = data.getGrade();

				if (data.getDatePassed() == DateTime.MinValue)
				{
					datePassed.Value = string.Empty;
				}
				else
				{
					datePassed.Value = data.getDatePassed();
				}

				establishment.Text = data.getEstablishment();
				expiryDate.Value = data.getExpiryDate() == default(DateTime).MSAccessMinValue() ? string.Empty : (object)data.getExpiryDate();
				notes.Text = data.getNotes();
				followUp.Checked = data.getFollowUp();

				if (data.getFollowUpDate() == DateTime.MinValue)
				{
					followUpDate.Value = string.Empty;
				}
				else
				{
					followUpDate.Value = data.getFollowUpDate();
				}

				followUpNotes.Text = data.getFollowUpNotes();
			}
			else
			{
				qualification.Clear();
				subject.Clear();
				establishment.Clear();
				grade.Clear();
				datePassed.Value = null;
				notes.Clear();
				followUp.Checked = false;
				followUpDate.Value = null;
				followUpNotes.Clear();
				expiryDate.Value = null;
			}

			setAlterationDetection(true);
		}

		/// <summary>
		/// Moves focus to the editor named by an ArgumentException's ParamName, matched without
		/// regard to case. Other names are ignored.
		/// </summary>
		private void validateControls(string control)
		{
			if (control.ToLower().CompareTo("qualification") == 0)
			{
				qualification.Focus();
			} 
			
			else
			{
				if (control.ToLower().CompareTo("follow up date") == 0)
				{
					followUpDate.Focus();
				}
			}
		}

		/// <summary>
		/// With no manager, nothing is deleted and the method still reports success.
		/// </summary>
		protected override bool deleteData(long id)
		{
			bool result = true;

			if (manager != null)
			{
				result = manager.delete(id);

				if (result)
				{
					UpdateWarningLight(this, new System.EventArgs());
				}
			}

			return result;
		}

		/// <summary>
		/// Tag keeps the employee id for saveEmployee. When the manager returns null, the buttons
		/// are not enabled.
		/// </summary>
		public override void showEmployee(long id)
		{
			Tag = id;
			exitEditMode();
			dataGrid.removeAllRows();

			System.Collections.ArrayList list = manager.getEmployeeQualificationList(id);

			if (list != null)
			{
				foreach (EmployeeQualificationData d in list)
				{
					updateGridRow(d, null);
				}

				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
				// Selects the first row, so a reload after a save leaves the first record
				// selected.
				dataGrid.setSelectedRowIndex(0);

				enableButtons(true);
			}

			if (dataGrid.getRowCount() == 0)
			{
				// An empty grid clears the details panel.
				showDetails(null);
			}

			if (appData != null)
			{
				// Editing is allowed only with read-write permission on employee qualifications.
				setProfileRestrictions((appData.GetPermission("Employee.Qualifications")
					== RestrictionType.readwrite));
			}
		}

		public override bool saveEmployee()
		{
			// Have we got changes to save?

			if (editMode == EditMode.Unknown)
			{
				return true;
			}

			// Get the relevant details.

			long employeeID;
			bool isUpdate = (editMode == EditMode.Editing);
			// When no change is pending, the result is whether the details are unchanged.
			bool result = !haveDetailsChanged();

			if (Tag == null)
			{
				// With no employee shown, records are saved against id 0.
				employeeID = 0;
			}
			else
			{
				employeeID = (long) Tag;
			}

			// If we've changed any data, save it.

			if (dataChanged && manager != null)
			{
				EmployeeQualificationData d = null;
				// Holds a copy of the record from before editing so a failed update can restore
				// it.
				EmployeeQualificationData pd = new EmployeeQualificationData();
				UltraGridRow gr = null;

				if (isUpdate)
				{
					gr = dataGrid.getSelectedRow();
					if (gr != null)
					{
						d = gr.Tag as EmployeeQualificationData;
					}
				}

				if (d == null)
				{
					// Edit mode without a selected, tagged row falls back to inserting a new
					// record.
					isUpdate = false;
					d = new EmployeeQualificationData();
				}

				d.CopyTo(pd);

				// Compared before the setters overwrite the stored flag.
				bool followUpChanged = (followUp.Checked != d.getFollowUp());

				d.setCalrinixID(employeeID);
				d.setQualification(qualification.Text);
				d.setSubject(subject.Text);
				d.setEstablishment(establishment.Text);
				d.setGrade(grade.Text);
				// A cleared calendar combo (DBNull, or the empty string showDetails leaves) becomes
				// DateTime.MinValue, the "no date" value that updateGridRow and showDetails look for.
				if (!(datePassed.Value is DateTime))
				{
					d.setDatePassed(DateTime.MinValue);
				}
				else
				{
					d.setDatePassed((DateTime) datePassed.Value);
				}
				// A cleared expiry date is stored as MSAccessMinValue, not MinValue, matching the
				// test in updateGridRow and showDetails.
				d.setExpiryDate(expiryDate.Value is DateTime ? (DateTime)expiryDate.Value : default(DateTime).MSAccessMinValue());
				d.setNotes(notes.Text);
				d.setFollowUp(followUp.Checked);
				d.setFollowUpNotes(followUpNotes.Text);
				// The follow-up date is written only when it differs, and any change also counts
				// as a follow-up change.
				if (!(followUpDate.Value is DateTime))
				{
					if (d.getFollowUpDate() != DateTime.MinValue)
					{
						d.setFollowUpDate(DateTime.MinValue);
						followUpChanged = true;								
					}
				}
				else
				{
					if (d.getFollowUpDate() != (DateTime) followUpDate.Value)
					{
						d.setFollowUpDate((DateTime) followUpDate.Value);
						followUpChanged = true;								
					}
				}

				try
				{
					if (isUpdate)
					{
						result = manager.update(d);
					}
					else
					{
						result = manager.save(ref d);
					}

					// On failure dataChanged stays true, so the edits remain pending.
					dataChanged = !result;
					
					if (result && isUpdate)
					{
						updateGridRow(d, gr);
					}
					else if (result)
					{
						// A new record reloads the whole list rather than appending one row.
						showEmployee(employeeID);
					}

					// If we've changed follow up status, set the error light.

					if (followUpChanged)
					{
						UpdateWarningLight(this, new System.EventArgs());
					}
				}
				catch (System.ArgumentException ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Focuses the field the exception names.
					validateControls(ex.ParamName);
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				if (!result)
				{
					if (isUpdate)
					{
						// Only an update touches an object already tagged on a grid row, so only
						// then is the earlier copy put back.
						pd.CopyTo(d);
					}
				}
			}

			return result;
		}

		#endregion

		#region User Handling

		/// <summary>
		/// A change to the check box counts as an edit and switches the follow-up inputs on or off.
		/// </summary>
		private void followUp_CheckedChanged(object sender, System.EventArgs e)
		{
			details_ValueChanged(sender, e);
			enableFollowUp(followUp.Checked);
		}

		/// <summary>
		/// Enables or disables the follow-up date, the follow-up notes and their labels. The check
		/// box itself is left alone.
		/// </summary>
		private void enableFollowUp(bool enable)
		{
			followUpNotesLabel.Enabled = enable;
			followUpDateLabel.Enabled = enable;
			followUpDate.Enabled = enable;
			followUpNotes.Enabled = enable;
		}

		#endregion
	}
}
