/*
 * Lists one employee's benefit records in a grid and edits the selected record in the details
 * panel below it. setManagers has to run before the control loads, because loading fills the
 * benefit combo through the option manager and the grid uses that same manager to turn benefit IDs
 * into names. showEmployee keeps the employee id in Tag, fills the grid from the benefit manager
 * and puts a record into the editors through showDetails. saveEmployee reads the editors back into
 * a record, updates or inserts it, then refreshes either one row or the whole grid. A successful
 * delete, and any save that changes the follow-up flag or date, raises UpdateWarningLight.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

#endregion

namespace Calrinix.Forms.Controls.Employee
{
    /// <summary>
    /// Summary description for EmployeeBenefitsControl.
    /// </summary>
    public class EmployeeBenefitsControl : EmployeeBaseGridControl
    {
        /// <summary>
        /// Raised after a successful delete, and after a save whose follow-up checkbox or follow-up
        /// date differs from the stored record.
        /// </summary>
        public event UpdateWarningLightEventHandler UpdateWarningLight;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly Container components = null;

        protected UltraLabel backLabel;
        protected UltraPictureBox backPicture;

        private UltraLabel controlLabel;
        private UltraLabel benefitLabel;
        private DataBenefitComboBox benefit;
        private UltraLabel startDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private UltraLabel endDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
        private UltraLabel benefitNotesLabel;
        private UltraTextEditor notes;
        private UltraCheckEditor followUp;
        private UltraLabel followUpDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
        private UltraLabel followUpNotesLabel;
        private UltraTextEditor followUpNotes;
        private UltraLabel benefitValueLabel;
        private Calrinix.Controls.CalrinixNumericEditor benefitValue;

        /// <summary>
        /// Reads, inserts, updates and deletes benefit records; it has no data access until
        /// setManagers hands it the ADO layer.
        /// </summary>
        private readonly EmployeeBenefitManagerData manager = new EmployeeBenefitManagerData();
        /// <summary>
        /// Shared with the benefit combo box, and also used by updateGridRow to turn a record's
        /// benefit ID into the name shown in the grid.
        /// </summary>
        private readonly OptionManagerData optionManager = new OptionManagerData();

        #region manager setup

        public EmployeeBenefitsControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Takes the Benefits entry out of this control's own screen selector.
            selectScreenControl.hideOption(EmployeeMenuOption.Benefits);
        }

        /// <summary>
        /// Call this before the control loads. It also stores appData, which showEmployee later
        /// reads to check the viewer permission.
        /// </summary>
        public void setManagers(AdoConnectionManager ado, ApplicationData appData)
        {
            this.ado = ado;
            this.appData = appData;

            manager.setEmployeeBenefitManagerAdo(ado.getEmployeeBenefitManagerAdo());
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());

            benefit.setOptionManager(optionManager);
        }

        #endregion manager setup

        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeBenefitsControl));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
            this.benefitLabel = new Infragistics.Win.Misc.UltraLabel();
            this.benefit = new Calrinix.Forms.Controls.DropDownLists.DataBenefitComboBox();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.benefitNotesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.followUpNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.followUpNotesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.benefitValueLabel = new Infragistics.Win.Misc.UltraLabel();
            this.benefitValue = new Calrinix.Controls.CalrinixNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.benefit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.benefitValue)).BeginInit();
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
            this.detailsGroupBox.Controls.Add(this.benefitLabel);
            this.detailsGroupBox.Controls.Add(this.benefit);
            this.detailsGroupBox.Controls.Add(this.endDateLabel);
            this.detailsGroupBox.Controls.Add(this.endDate);
            this.detailsGroupBox.Controls.Add(this.startDateLabel);
            this.detailsGroupBox.Controls.Add(this.startDate);
            this.detailsGroupBox.Controls.Add(this.benefitNotesLabel);
            this.detailsGroupBox.Controls.Add(this.notes);
            this.detailsGroupBox.Controls.Add(this.followUp);
            this.detailsGroupBox.Controls.Add(this.followUpDateLabel);
            this.detailsGroupBox.Controls.Add(this.followUpDate);
            this.detailsGroupBox.Controls.Add(this.followUpNotesLabel);
            this.detailsGroupBox.Controls.Add(this.followUpNotes);
            this.detailsGroupBox.Controls.Add(this.benefitValueLabel);
            this.detailsGroupBox.Controls.Add(this.benefitValue);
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
            this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlLabel.Location = new System.Drawing.Point(8, 8);
            this.controlLabel.Name = "controlLabel";
            this.controlLabel.Size = new System.Drawing.Size(535, 24);
            this.controlLabel.TabIndex = 0;
            this.controlLabel.Text = "Employee Benefits";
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
            // benefitLabel
            // 
            this.benefitLabel.Location = new System.Drawing.Point(8, 58);
            this.benefitLabel.Name = "benefitLabel";
            this.benefitLabel.Size = new System.Drawing.Size(100, 16);
            this.benefitLabel.TabIndex = 3;
            this.benefitLabel.Text = "Benefit:";
            // 
            // benefit
            // 
            this.benefit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.benefit.Location = new System.Drawing.Point(112, 56);
            this.benefit.Name = "benefit";
            this.benefit.ReadOnly = true;
            this.benefit.Size = new System.Drawing.Size(271, 21);
            this.benefit.TabIndex = 4;
            this.benefit.ValueChanged += new System.EventHandler(this.details_ValueChanged);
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
            this.endDate.Value = ((object)(resources.GetObject("endDate.Value")));
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
            // 
            // benefitNotesLabel
            // 
            this.benefitNotesLabel.Location = new System.Drawing.Point(8, 162);
            this.benefitNotesLabel.Name = "benefitNotesLabel";
            this.benefitNotesLabel.Size = new System.Drawing.Size(100, 16);
            this.benefitNotesLabel.TabIndex = 11;
            this.benefitNotesLabel.Text = "Notes:";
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
            // benefitValueLabel
            // 
            this.benefitValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.benefitValueLabel.Location = new System.Drawing.Point(8, 136);
            this.benefitValueLabel.Name = "benefitValueLabel";
            this.benefitValueLabel.Size = new System.Drawing.Size(100, 16);
            this.benefitValueLabel.TabIndex = 9;
            this.benefitValueLabel.Text = "Benefit Value:";
            // 
            // benefitValue
            // 
            this.benefitValue.Location = new System.Drawing.Point(112, 134);
            this.benefitValue.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.benefitValue.MaxValue = 999999;
            this.benefitValue.MinValue = 0;
            this.benefitValue.PromptChar = ' ';
            this.benefitValue.Name = "benefitValue";
            this.benefitValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.benefitValue.ReadOnly = true;
            this.benefitValue.Size = new System.Drawing.Size(110, 21);
            this.benefitValue.TabIndex = 10;
            this.benefitValue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.benefitValue.Value = ((double)(0));
            this.benefitValue.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // backLabel
            // 
            this.backLabel.BackColor = System.Drawing.Color.Transparent;
            this.backLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // EmployeeBenefitsControl
            // 
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.controlLabel);
            this.Name = "EmployeeBenefitsControl";
            this.Load += new System.EventHandler(this.EmployeeBenefitsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.benefit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.benefitValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        #region methods

        /// <summary>
        /// Gives the key of the menu item that goes with this control.
        /// </summary>
        public override String getMenuItemName()
        {
            return "employeeBenefitsItem";
        }

        /// <summary>
        /// The grid columns are built before the benefit options are loaded, and the wait cursor
        /// shows while both run.
        /// </summary>
        private void EmployeeBenefitsControl_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            initialiseGrid();
            getOptions();

            Cursor = Cursors.Default;
        }

        #region option setup

        private void getOptions()
        {
            // Depends on the option manager that setManagers gave the combo box.
            benefit.getOptions(false, false);
        }

        #endregion option setup

        #region grid actions

        private void initialiseGrid()
        {
            dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None; //disable to improve control load speed

            // The column order must match the indexes of rowData in updateGridRow: 0 Benefit, 1
            // Start Date, 2 End Date, 3 Value, 4 Notes, 5 Follow Up, 6 Follow Up Date, 7 Follow Up
            // Notes.
            dataGrid.addColumn("Benefit", "System.String");
            dataGrid.addColumn("Start Date", "System.DateTime");
            dataGrid.addColumn("End Date", "System.DateTime");
            dataGrid.addColumn("Value", "System.Double");
            dataGrid.addColumn("Notes", "System.String");
            dataGrid.addColumn("Follow Up", "System.Boolean");
            dataGrid.addColumn("Follow Up Date", "System.DateTime");
            dataGrid.addColumn("Follow Up Notes", "System.String");

            // The band and its columns are only there to look up after binding.
            dataGrid.DataBind();

            // Shows the benefit value as currency, aligned to the right.
            UltraGridColumn ultraGridColumn = dataGrid.DisplayLayout.Bands[0].Columns["value"];
            ultraGridColumn.Format = "C";
            ultraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Builds the eight cell values in column order, then writes them over gridRow or, when
        /// gridRow is null, adds a new row. Either way the record ends up in the row's Tag, and
        /// saveEmployee reads it back from there for updates. A benefit ID the option manager
        /// doesn't know gives an empty name, not an error.
        /// </summary>
        private void updateGridRow(EmployeeBenefitData data, UltraGridRow gridRow)
        {
            object[] rowData = new object[8];

            OptionData option = optionManager.getOption(data.getBenefitID());
            if (option == null)
            {
                rowData[0] = string.Empty;
            }
            else
            {
                rowData[0] = option.getName();
            }

            // DateTime.MinValue means "no date"; it becomes DBNull so the cell shows empty and not
            // 01/01/0001.
            if (data.getStartDate() == DateTime.MinValue)
            {
                rowData[1] = DBNull.Value;
            }
            else
            {
                rowData[1] = data.getStartDate();
            }

            if (data.getEndDate() == DateTime.MinValue)
            {
                rowData[2] = DBNull.Value;
            }
            else
            {
                rowData[2] = data.getEndDate();
            }

            rowData[3] = data.getBenefitValue();
            rowData[4] = data.getNotes();
            rowData[5] = data.getFollowUp();

            if (data.getFollowUpDate() == DateTime.MinValue)
            {
                rowData[6] = DBNull.Value;
            }
            else
            {
                rowData[6] = data.getFollowUpDate();
            }

            rowData[7] = data.getFollowUpNotes();

            var row = gridRow;
            if (row != null)
            {
                dataGrid.updateRow(row.ListIndex, rowData);
            }
            else
            {
                dataGrid.addRow(rowData);
                // A row that was just added is the last row in the grid.
                row = dataGrid.getRow(dataGrid.getRowCount() - 1);
            }

            row.Tag = data;
        }

        #endregion grid actions

        #region details actions

        /// <summary>
        /// Alteration detection is off while the editors are filled and dataChanged is reset, so a
        /// record that has just been shown starts out unchanged. A null record clears the panel to
        /// its defaults: start today, no end or follow-up date, value 0.
        /// </summary>
        protected override void showDetails(BaseData baseData)
        {
            EmployeeBenefitData data = baseData as EmployeeBenefitData;

            setAlterationDetection(false);

            dataChanged = false;

            if (data != null)
            {
                benefit.setSelectedItem(data.getBenefitID());

                if (data.getStartDate() == DateTime.MinValue)
                {
                    // MinValue stands for "no date" and is shown as an empty editor. saveEmployee
                    // turns an empty editor (DBNull) back into MinValue.
                    startDate.Value = string.Empty;
                }
                else
                {
                    startDate.Value = data.getStartDate();
                }

                if (data.getEndDate() == DateTime.MinValue)
                {
                    endDate.Value = string.Empty;
                }
                else
                {
                    endDate.Value = data.getEndDate();
                }

                benefitValue.Value = data.getBenefitValue();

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
                // This is the blank state for a new record, or for an employee with no benefits.
                benefit.setSelectedItem(0);
                startDate.Value = DateTime.Today;
                endDate.Value = null;
                benefitValue.Value = 0.00;
                notes.Clear();
                followUp.Checked = false;
                followUpDate.Value = null;
                followUpNotes.Clear();
            }

            setAlterationDetection(true);
        }

        /// <summary>
        /// Takes the ParamName of an ArgumentException raised on save and focuses the matching
        /// editor. The match ignores case, so "End Date" focuses endDate. Null, or a name that
        /// isn't listed, does nothing.
        /// </summary>
        private void validateControls(String control)
        {
            if (control == null)
            {
                return;
            }

            if (control.ToLower().CompareTo("benefit") == 0)
            {
                benefit.Focus();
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

        #endregion details actions

        #region inherited methods

        /// <summary>
        /// Returns the manager's delete result and raises UpdateWarningLight only when the delete
        /// worked.
        /// </summary>
        protected override bool deleteData(long id)
        {
            bool deleted = true;
            if (manager != null)
            {
                deleted = manager.delete(id);
                if (deleted)
                {
                    UpdateWarningLight(this, new EventArgs());
                }
            }
            return deleted;
        }

        /// <summary>
        /// The id is kept in Tag because saveEmployee reads it back as the CalrinixID of new
        /// records. The grid is emptied and refilled from the manager, and the first row is
        /// selected.
        /// </summary>
        public override void showEmployee(long id)
        {
            Tag = id;
            exitEditMode();

            dataGrid.removeAllRows();

            ArrayList dataList = manager.getEmployeeBenefitList(id);
            if (dataList != null)
            {
                foreach (EmployeeBenefitData data in dataList)
                {
                    updateGridRow(data, null);
                }

                dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);

                dataGrid.setSelectedRowIndex(0);
                enableButtons(true);
            }

            // Catches both a null list and an empty one, so the details panel is cleared and
            // doesn't keep the previous employee's values.
            if (dataGrid.getRowCount() == 0)
            {
                showDetails(null);
            }

            if (appData != null)
            {
                // Restrictions go on only when the Employee.Benefits permission is Viewer.
                setProfileRestrictions(RestrictionType.Viewer == appData.GetPermission("Employee.Benefits"));
            }
        }

        /// <summary>
        /// Returns true straight away when nothing is being edited. Otherwise, in update mode it
        /// edits the record held in the selected row's Tag, and when there is no such row it falls
        /// back to an insert. It returns whether the record was stored.
        /// </summary>
        public override bool saveEmployee()
        {
            if (editMode == EditMode.notEditing)
            {
                return true;
            }

            long id;
            bool update = editMode == EditMode.update;
            // When dataChanged is false, nothing is saved and the result is just whether the
            // details are unchanged.
            bool saved = !haveDetailsChanged();
            if (Tag == null)
            {
                id = 0;
            }
            else
            {
                // Tag is set by showEmployee; when it is empty the id is 0.
                id = (long) Tag;
            }

            if (dataChanged)
            {
                if (manager != null)
                {
                    EmployeeBenefitData data = null;
                    EmployeeBenefitData originalData = new EmployeeBenefitData();

                    UltraGridRow existingRow = null;

                    if (update)
                    {
                        existingRow = dataGrid.getSelectedRow();
                        if (existingRow != null)
                        {
                            data = existingRow.Tag as EmployeeBenefitData;
                        }
                    }

                    if (data == null)
                    {
                        update = false;
                        data = new EmployeeBenefitData();
                    }

                    // Keeps a copy so that a failed update can undo the changes written into the
                    // row's own record object.
                    data.CopyTo(originalData);

                    // Starts true when the checkbox differs from the stored flag. A real change of
                    // follow-up date below also sets it, for example clearing a stored follow-up
                    // date.
                    bool updateWarningLight = followUp.Checked != data.getFollowUp();

                    data.setCalrinixID(id);
                    data.setBenefitID(benefit.getSelectedItem());

                    // An empty date editor is stored as DateTime.MinValue, the same "no date"
                    // value that showDetails and updateGridRow read.
                    if (startDate.Value == DBNull.Value)
                    {
                        data.setStartDate(DateTime.MinValue);
                    }
                    else
                    {
                        data.setStartDate((DateTime) startDate.Value);
                    }

                    if (endDate.Value == DBNull.Value)
                    {
                        data.setEndDate(DateTime.MinValue);
                    }
                    else
                    {
                        data.setEndDate((DateTime) endDate.Value);
                    }

                    // The cast holds because benefitValue is set up with NumericType.Double.
                    data.setBenefitValue((double) benefitValue.Value);
                    data.setNotes(notes.Text);

                    data.setFollowUp(followUp.Checked);
                    data.setFollowUpNotes(followUpNotes.Text);

                    // The date is written only when it really changes, so the warning light isn't
                    // raised for an unchanged date.
                    if (followUpDate.Value == DBNull.Value)
                    {
                        if (data.getFollowUpDate() != DateTime.MinValue)
                        {
                            data.setFollowUpDate(DateTime.MinValue);
                            updateWarningLight = true;
                        }
                    }
                    else
                    {
                        if (data.getFollowUpDate() != (DateTime) followUpDate.Value)
                        {
                            data.setFollowUpDate((DateTime) followUpDate.Value);
                            updateWarningLight = true;
                        }
                    }

                    try
                    {
                        if (update)
                        {
                            saved = manager.update(data);
                        }
                        else
                        {
                            // Passed by ref so the manager can hand back the stored record in
                            // data.
                            saved = manager.save(ref data);
                        }

                        dataChanged = !saved;
                        // After an update only the edited row is redrawn. After an insert the
                        // whole employee is reloaded so the new row shows up, and that reload also
                        // leaves edit mode.
                        if (saved && update)
                        {
                            updateGridRow(data, existingRow);
                        }
                        else if (saved)
                        {
                            showEmployee(id);
                        }

                        if (updateWarningLight)
                        {
                            UpdateWarningLight(this, new EventArgs());
                        }
                    }
                    catch (ArgumentException ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        // ParamName names the field the manager rejected, and the matching editor
                        // gets focus.
                        validateControls(ex.ParamName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    }

                    // When an update fails, the record in the row's Tag gets its old values back.
                    // A failed insert just drops the new object.
                    if (!saved)
                    {
                        if (update)
                        {
                            originalData.CopyTo(data);
                        }
                    }
                }
            }

            return saved;
        }

        #endregion inherited methods

        #endregion methods

        #region events

        /// <summary>
        /// Keeps the start date on or before the end date. Moving the start to 10 June while the
        /// end is 5 June pulls the end up to 10 June. That change fires endDate_ValueChanged, which
        /// then finds the two dates equal and does nothing. The cast of startDate is made because
        /// startDate doesn't allow null.
        /// </summary>
        private void startDate_ValueChanged(object sender, EventArgs e)
        {
            details_ValueChanged(sender, e);

            if (endDate.Value != DBNull.Value)
            {
                DateTime start = (DateTime) startDate.Value;
                DateTime end = (DateTime) endDate.Value;

                if (start.CompareTo(end) > 0)
                {
                    endDate.Value = start;
                }
            }
        }

        /// <summary>
        /// The mirror of startDate_ValueChanged: an end date earlier than the start pulls the start
        /// back to it. An empty end date is not checked.
        /// </summary>
        private void endDate_ValueChanged(object sender, EventArgs e)
        {
            details_ValueChanged(sender, e);

            if (endDate.Value != DBNull.Value)
            {
                DateTime start = (DateTime) startDate.Value;
                DateTime end = (DateTime) endDate.Value;

                if (end.CompareTo(start) < 0)
                {
                    startDate.Value = end;                    
                }
            }
        }

        #region follow up methods

        /// <summary>
        /// Marks the details as changed, then turns the follow-up editors on or off to match the
        /// checkbox. They start out disabled in the designer.
        /// </summary>
        private void followUp_CheckedChanged(object sender, EventArgs e)
        {
            details_ValueChanged(sender, e);
            enableFollowUp(followUp.Checked);
        }

        /// <summary>
        /// The labels are switched along with the editors, so the whole follow-up group looks
        /// greyed out when it is off.
        /// </summary>
        private void enableFollowUp(bool enable)
        {
            followUpNotesLabel.Enabled = enable;
            followUpDateLabel.Enabled = enable;
            followUpDate.Enabled = enable;
            followUpNotes.Enabled = enable;
        }

        #endregion follow up methods

        #endregion events
    }
}
