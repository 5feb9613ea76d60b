/*
 * Lists an employee's vehicle records in a grid and edits the selected record in a details panel.
 * showEmployee loads the records from the manager and passes each one to updateGridRow, which
 * stores the record object in its row's Tag. showDetails fills the editors from a record, or
 * resets them for a new entry. saveEmployee writes the editor values back into the selected row's
 * record, or into a new record, and calls update or save on the manager. It then refreshes that
 * row or reloads the whole list. The UpdateWarningLight event is raised after a successful delete
 * and after a save that changes the follow-up flag or date.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using Calrinix.Ado;
using Calrinix.Forms.Controls.Base.BaseGrid;
using Calrinix.Data;
using Calrinix.Data.Enums;

namespace Calrinix.Forms.Controls.Employee {
	public class EmployeeVehicleControl : Calrinix.Forms.Controls.Employee.EmployeeBaseGridControl {
        /// <summary>
        /// Raised by deleteData after a successful delete, and by saveEmployee when the follow-up
        /// checkbox or follow-up date differs from the stored record.
        /// </summary>
        public event UpdateWarningLightEventHandler UpdateWarningLight;

        private Container components = null;
        private Infragistics.Win.Misc.UltraLabel backLabel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox backPicture;
        private Infragistics.Win.Misc.UltraLabel controlLabel;
        private Infragistics.Win.Misc.UltraLabel startDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
        private Infragistics.Win.Misc.UltraLabel endDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
        private Infragistics.Win.Misc.UltraLabel makeLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor make;
        private Infragistics.Win.Misc.UltraLabel modelLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor model;
        private Infragistics.Win.Misc.UltraLabel engineSizeLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor engineSize;
        private Infragistics.Win.Misc.UltraLabel fuelTypeLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor fuelType;
        private Infragistics.Win.Misc.UltraLabel approvedCO2Label;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor approvedCO2;
        private Infragistics.Win.Misc.UltraLabel registrationLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor registration;
        private Infragistics.Win.Misc.UltraLabel firstRegisteredLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo firstRegistered;
        private Infragistics.Win.Misc.UltraLabel vehicleNotesLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
        private Infragistics.Win.Misc.UltraLabel followUpDateLabel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
        private Infragistics.Win.Misc.UltraLabel followUpNotesLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor followUpNotes;

        /// <summary>
        /// Gets its data access object only in setManagers; until then it has none to load or save
        /// with.
        /// </summary>
        private EmployeeVehicleDetailsManagerData manager = new EmployeeVehicleDetailsManagerData();

        public EmployeeVehicleControl() {
            InitializeComponent();

            // Removes the vehicle details entry from the screen selector menu.
            selectScreenControl.hideOption(EmployeeMenuOption.VehicleDetails);
        }

        protected override void Dispose(bool disposing) {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out the details editors inside the base group box, all read-only, with the
        /// follow-up controls disabled. Each editor's change event goes to details_ValueChanged for
        /// change tracking; the start and end dates have their own handlers that also keep the two
        /// dates in order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeVehicleControl));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.backLabel = new Infragistics.Win.Misc.UltraLabel();
            this.backPicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.controlLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.makeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.make = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.modelLabel = new Infragistics.Win.Misc.UltraLabel();
            this.model = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.engineSizeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.engineSize = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.fuelTypeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.fuelType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.approvedCO2Label = new Infragistics.Win.Misc.UltraLabel();
            this.approvedCO2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.registrationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.registration = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.firstRegisteredLabel = new Infragistics.Win.Misc.UltraLabel();
            this.firstRegistered = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.vehicleNotesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.followUpDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.followUpNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.followUpNotesLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.make)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.model)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedCO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRegistered)).BeginInit();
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
            this.detailsGroupBox.Controls.Add(this.startDateLabel);
            this.detailsGroupBox.Controls.Add(this.startDate);
            this.detailsGroupBox.Controls.Add(this.endDateLabel);
            this.detailsGroupBox.Controls.Add(this.endDate);
            this.detailsGroupBox.Controls.Add(this.makeLabel);
            this.detailsGroupBox.Controls.Add(this.make);
            this.detailsGroupBox.Controls.Add(this.modelLabel);
            this.detailsGroupBox.Controls.Add(this.model);
            this.detailsGroupBox.Controls.Add(this.engineSizeLabel);
            this.detailsGroupBox.Controls.Add(this.engineSize);
            this.detailsGroupBox.Controls.Add(this.fuelTypeLabel);
            this.detailsGroupBox.Controls.Add(this.fuelType);
            this.detailsGroupBox.Controls.Add(this.approvedCO2Label);
            this.detailsGroupBox.Controls.Add(this.approvedCO2);
            this.detailsGroupBox.Controls.Add(this.registrationLabel);
            this.detailsGroupBox.Controls.Add(this.registration);
            this.detailsGroupBox.Controls.Add(this.firstRegisteredLabel);
            this.detailsGroupBox.Controls.Add(this.firstRegistered);
            this.detailsGroupBox.Controls.Add(this.vehicleNotesLabel);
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
            // controlLabel
            // 
            appearance5.FontData.SizeInPoints = 14F;
            appearance5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.controlLabel.Appearance = appearance5;
            this.controlLabel.BackColor = System.Drawing.Color.Transparent;
            this.controlLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.controlLabel.Location = new System.Drawing.Point(8, 8);
            this.controlLabel.Name = "controlLabel";
            this.controlLabel.Size = new System.Drawing.Size(535, 24);
            this.controlLabel.TabIndex = 0;
            this.controlLabel.Text = "Employee Vehicle Details";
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
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(8, 58);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 3;
            this.startDateLabel.Text = "Start Date:";
            // 
            // startDate
            // 
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.startDate.DateButtons.Add(dateButton1);
            this.startDate.Location = new System.Drawing.Point(112, 56);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 20;
            this.startDate.AllowNull = false;
            this.startDate.ReadOnly = true;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 4;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(8, 84);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(100, 16);
            this.endDateLabel.TabIndex = 5;
            this.endDateLabel.Text = "End Date:";
            // 
            // endDate
            // 
            this.endDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.endDate.DateButtons.Add(dateButton1);
            this.endDate.Location = new System.Drawing.Point(112, 82);
            this.endDate.Name = "endDate";
            this.endDate.NonAutoSizeHeight = 20;
            this.endDate.ReadOnly = true;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 6;
            this.endDate.Value = ((object)(resources.GetObject("endDate.Value")));
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
            // 
            // makeLabel
            // 
            this.makeLabel.BackColor = System.Drawing.Color.Transparent;
            this.makeLabel.Location = new System.Drawing.Point(8, 110);
            this.makeLabel.Name = "makeLabel";
            this.makeLabel.Size = new System.Drawing.Size(100, 16);
            this.makeLabel.TabIndex = 7;
            this.makeLabel.Text = "Make:";
            // 
            // make
            // 
            this.make.Location = new System.Drawing.Point(112, 108);
            this.make.MaxLength = 50;
            this.make.Name = "make";
            this.make.ReadOnly = true;
            this.make.Size = new System.Drawing.Size(224, 21);
            this.make.TabIndex = 8;
            this.make.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // modelLabel
            // 
            this.modelLabel.BackColor = System.Drawing.Color.Transparent;
            this.modelLabel.Location = new System.Drawing.Point(8, 136);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(100, 16);
            this.modelLabel.TabIndex = 9;
            this.modelLabel.Text = "Model:";
            // 
            // model
            // 
            this.model.Location = new System.Drawing.Point(112, 134);
            this.model.MaxLength = 50;
            this.model.Name = "model";
            this.model.ReadOnly = true;
            this.model.Size = new System.Drawing.Size(224, 21);
            this.model.TabIndex = 10;
            this.model.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // engineSizeLabel
            // 
            this.engineSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.engineSizeLabel.Location = new System.Drawing.Point(8, 162);
            this.engineSizeLabel.Name = "engineSizeLabel";
            this.engineSizeLabel.Size = new System.Drawing.Size(100, 16);
            this.engineSizeLabel.TabIndex = 11;
            this.engineSizeLabel.Text = "Engine Size:";
            // 
            // engineSize
            // 
            this.engineSize.Location = new System.Drawing.Point(112, 160);
            this.engineSize.MaxLength = 50;
            this.engineSize.Name = "engineSize";
            this.engineSize.ReadOnly = true;
            this.engineSize.Size = new System.Drawing.Size(224, 21);
            this.engineSize.TabIndex = 12;
            this.engineSize.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // fuelTypeLabel
            // 
            this.fuelTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.fuelTypeLabel.Location = new System.Drawing.Point(8, 188);
            this.fuelTypeLabel.Name = "fuelTypeLabel";
            this.fuelTypeLabel.Size = new System.Drawing.Size(100, 16);
            this.fuelTypeLabel.TabIndex = 13;
            this.fuelTypeLabel.Text = "Fuel Type:";
            // 
            // fuelType
            // 
            this.fuelType.Location = new System.Drawing.Point(112, 186);
            this.fuelType.MaxLength = 50;
            this.fuelType.Name = "fuelType";
            this.fuelType.ReadOnly = true;
            this.fuelType.Size = new System.Drawing.Size(224, 21);
            this.fuelType.TabIndex = 14;
            this.fuelType.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // approvedCO2Label
            // 
            this.approvedCO2Label.BackColor = System.Drawing.Color.Transparent;
            this.approvedCO2Label.Location = new System.Drawing.Point(397, 58);
            this.approvedCO2Label.Name = "approvedCO2Label";
            this.approvedCO2Label.Size = new System.Drawing.Size(100, 16);
            this.approvedCO2Label.TabIndex = 15;
            this.approvedCO2Label.Text = "Approved CO2:";
            // 
            // approvedCO2
            // 
            this.approvedCO2.Location = new System.Drawing.Point(501, 56);
            this.approvedCO2.MaxLength = 50;
            this.approvedCO2.Name = "approvedCO2";
            this.approvedCO2.ReadOnly = true;
            this.approvedCO2.Size = new System.Drawing.Size(224, 21);
            this.approvedCO2.TabIndex = 16;
            this.approvedCO2.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // registrationLabel
            // 
            this.registrationLabel.BackColor = System.Drawing.Color.Transparent;
            this.registrationLabel.Location = new System.Drawing.Point(397, 84);
            this.registrationLabel.Name = "registrationLabel";
            this.registrationLabel.Size = new System.Drawing.Size(100, 16);
            this.registrationLabel.TabIndex = 17;
            this.registrationLabel.Text = "Registration:";
            // 
            // registration
            // 
            this.registration.Location = new System.Drawing.Point(501, 82);
            this.registration.MaxLength = 15;
            this.registration.Name = "registration";
            this.registration.ReadOnly = true;
            this.registration.Size = new System.Drawing.Size(224, 21);
            this.registration.TabIndex = 18;
            this.registration.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // firstRegisteredLabel
            // 
            this.firstRegisteredLabel.Location = new System.Drawing.Point(397, 110);
            this.firstRegisteredLabel.Name = "firstRegisteredLabel";
            this.firstRegisteredLabel.Size = new System.Drawing.Size(100, 16);
            this.firstRegisteredLabel.TabIndex = 19;
            this.firstRegisteredLabel.Text = "First Registered:";
            // 
            // firstRegistered
            // 
            this.firstRegistered.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.firstRegistered.DateButtons.Add(dateButton1);
            this.firstRegistered.Location = new System.Drawing.Point(501, 108);
            this.firstRegistered.Name = "endDate";
            this.firstRegistered.NonAutoSizeHeight = 20;
            this.firstRegistered.ReadOnly = true;
            this.firstRegistered.Size = new System.Drawing.Size(88, 21);
            this.firstRegistered.TabIndex = 20;
            this.firstRegistered.Value = ((object)(resources.GetObject("firstRegistered.Value")));
            this.firstRegistered.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // vehicleNotesLabel
            // 
            this.vehicleNotesLabel.Location = new System.Drawing.Point(8, 214);
            this.vehicleNotesLabel.Name = "vehicleNotesLabel";
            this.vehicleNotesLabel.Size = new System.Drawing.Size(100, 16);
            this.vehicleNotesLabel.TabIndex = 21;
            this.vehicleNotesLabel.Text = "Notes:";
            // 
            // notes
            // 
            this.notes.AcceptsReturn = true;
            this.notes.AcceptsTab = true;
            this.notes.Location = new System.Drawing.Point(112, 212);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.ReadOnly = true;
            this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes.Size = new System.Drawing.Size(271, 56);
            this.notes.TabIndex = 22;
            this.notes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // followUp
            // 
            this.followUp.Enabled = false;
            this.followUp.Location = new System.Drawing.Point(501, 134);
            this.followUp.Name = "followUp";
            this.followUp.TabIndex = 23;
            this.followUp.Text = "Flag For Follow Up";
            this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
            // 
            // followUpDate
            // 
            this.followUpDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.followUpDate.DateButtons.Add(dateButton1);
            this.followUpDate.Enabled = false;
            this.followUpDate.Location = new System.Drawing.Point(501, 160);
            this.followUpDate.Name = "followUpDate";
            this.followUpDate.NonAutoSizeHeight = 20;
            this.followUpDate.ReadOnly = true;
            this.followUpDate.Size = new System.Drawing.Size(88, 21);
            this.followUpDate.TabIndex = 25;
            this.followUpDate.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // followUpDateLabel
            // 
            this.followUpDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.followUpDateLabel.Enabled = false;
            this.followUpDateLabel.Location = new System.Drawing.Point(397, 162);
            this.followUpDateLabel.Name = "followUpDateLabel";
            this.followUpDateLabel.Size = new System.Drawing.Size(100, 16);
            this.followUpDateLabel.TabIndex = 24;
            this.followUpDateLabel.Text = "Follow Up Date:";
            // 
            // followUpNotes
            // 
            this.followUpNotes.AcceptsReturn = true;
            this.followUpNotes.AcceptsTab = true;
            this.followUpNotes.Enabled = false;
            this.followUpNotes.Location = new System.Drawing.Point(501, 186);
            this.followUpNotes.Multiline = true;
            this.followUpNotes.Name = "followUpNotes";
            this.followUpNotes.ReadOnly = true;
            this.followUpNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.followUpNotes.Size = new System.Drawing.Size(285, 54);
            this.followUpNotes.TabIndex = 27;
            this.followUpNotes.ValueChanged += new System.EventHandler(this.details_ValueChanged);
            // 
            // followUpNotesLabel
            // 
            this.followUpNotesLabel.BackColor = System.Drawing.Color.Transparent;
            this.followUpNotesLabel.Enabled = false;
            this.followUpNotesLabel.Location = new System.Drawing.Point(397, 188);
            this.followUpNotesLabel.Name = "followUpNotesLabel";
            this.followUpNotesLabel.Size = new System.Drawing.Size(100, 16);
            this.followUpNotesLabel.TabIndex = 26;
            this.followUpNotesLabel.Text = "Follow Up Notes:";
            // 
            // EmployeeVehicleControl
            // 
            this.Controls.Add(this.backPicture);
            this.Controls.Add(this.backLabel);
            this.Controls.Add(this.selectScreenControl);
            this.Controls.Add(this.controlLabel);
            this.Name = "EmployeeVehicleControl";
            this.Load += new System.EventHandler(this.EmployeeVehicleControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.make)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.model)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvedCO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRegistered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.followUpNotes)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Key of the menu item that corresponds to this control.
		/// </summary>
		public override string getMenuItemName() {
			return "employeeVehicleItem";
		}

        /// <summary>
        /// Shows the wait cursor while the grid columns are built.
        /// </summary>
        private void EmployeeVehicleControl_Load(object sender, System.EventArgs e) {
            Cursor = Cursors.WaitCursor;

            initialiseGrid();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Defines 13 columns whose order must match the value array in updateGridRow, because rows
        /// are filled by position. Automatic fitting is off here, so showEmployee sizes the columns
        /// to their contents after loading.
        /// </summary>
        private void initialiseGrid() {
            dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            dataGrid.addColumn("Start Date",		"System.DateTime");
            dataGrid.addColumn("End Date",			"System.DateTime");
            dataGrid.addColumn("Make",				"System.String");
            dataGrid.addColumn("Model",				"System.String");
            dataGrid.addColumn("Engine Size",		"System.String");
            dataGrid.addColumn("Fuel Type",			"System.String");
            dataGrid.addColumn("Approved CO2",		"System.String");
            dataGrid.addColumn("Registration",		"System.String");
            dataGrid.addColumn("First Registered",	"System.DateTime");
            dataGrid.addColumn("Notes",				"System.String");
            dataGrid.addColumn("Follow Up",			"System.Boolean");
            dataGrid.addColumn("Follow Up Date",	"System.DateTime");
            dataGrid.addColumn("Follow Up Notes",	"System.String");
            dataGrid.DataBind();
        }

		/// <summary>
		/// Keeps the connection and application data in base fields; appData is used for the
		/// permission check in showEmployee.
		/// </summary>
		public void setManagers(AdoConnectionManager ado, ApplicationData ad) {
            this.ado = ado;
            this.appData = ad;
            manager.setEmployeeVehicleDetailsManagerAdo(ado.getEmployeeVehicleDetailsManagerAdo());
        }

        /// <summary>
        /// Builds the row values in column order. Dates equal to DateTime.MinValue become DBNull,
        /// so the grid shows an empty cell instead of the minimum date. With no existing row, the
        /// values are appended, and the row is fetched as the last one.
        /// </summary>
        private void updateGridRow(EmployeeVehicleDetailsData data, UltraGridRow gridRow) {
            object[] row = {
                               data.getStartDate(),
                               data.getEndDate() == DateTime.MinValue ? (object)DBNull.Value : data.getEndDate(),
				               data.getMake(),	
				               data.getModel(),
                               data.getEngineSize(),
                               data.getFuelType(),
                               data.getApprovedCO2(),
                               data.getRegistration(),
                               data.getFirstRegistered() == DateTime.MinValue ? (object)DBNull.Value : data.getFirstRegistered(),
                               data.getNotes(),
                               data.getFollowUp(),
                               data.getFollowUpDate() == DateTime.MinValue ? (object)DBNull.Value : data.getFollowUpDate(),
                               data.getFollowUpNotes()
            };

            UltraGridRow row1 = gridRow;
            if( row1 != null ) {
                dataGrid.updateRow(row1.ListIndex, row);
            }
            else {
                dataGrid.addRow(row);
                row1 = dataGrid.getRow(dataGrid.getRowCount() - 1);
            }
            // Links the grid row to its record; saveEmployee reads this Tag back and edits that
            // same object in place.
            row1.Tag = data;
        }

        /// <summary>
        /// Turns off alteration detection while filling the editors, so these assignments don't
        /// count as user edits, and resets dataChanged. A record's MinValue dates are shown as
        /// empty. A null record means a new entry: the start date defaults to today and every other
        /// field is cleared. Setting followUp.Checked raises followUp_CheckedChanged when the value
        /// differs, which enables or disables the follow-up fields to match.
        /// </summary>
        protected override void showDetails(BaseData baseData) {
            EmployeeVehicleDetailsData data = baseData as EmployeeVehicleDetailsData;
            setAlterationDetection(false);
            dataChanged = false;

            if( data != null ) {
                startDate.Value								= data.getStartDate();
                endDate.Value								= data.getEndDate() == DateTime.MinValue ? (object)string.Empty : data.getEndDate();
                make.Text									= data.getMake();
                model.Text									= data.getModel();
                engineSize.Text								= data.getEngineSize();
                fuelType.Text								= data.getFuelType();
                approvedCO2.Text							= data.getApprovedCO2();
                registration.Text							= data.getRegistration();
                firstRegistered.Value						= data.getFirstRegistered() == DateTime.MinValue ? (object)string.Empty : data.getFirstRegistered();
                notes.Text									= data.getNotes();
                followUp.Checked							= data.getFollowUp();
                followUpDate.Value							= data.getFollowUpDate() == DateTime.MinValue ? (object)string.Empty : data.getFollowUpDate();
                followUpNotes.Text							= data.getFollowUpNotes();
            }
            else {
                startDate.Value								= DateTime.Today;
                endDate.Value								= null;
                make.Clear();
                model.Clear();
                engineSize.Clear();
                fuelType.Clear();
                approvedCO2.Clear();
                registration.Clear();
                firstRegistered.Value						= null;
                notes.Clear();
                followUp.Checked							= false;
                followUpDate.Value							= null;
                followUpNotes.Clear();
            }
            setAlterationDetection(true);
        }

        /// <summary>
        /// Moves focus to the date editor whose label matches the given name, ignoring case. For
        /// example, "End Date" focuses endDate. Any other name, including an empty one, leaves
        /// focus where it is.
        /// </summary>
        private void validateControls(string control) {
            if( control.ToLower().CompareTo("start date") == 0 ) {
                startDate.Focus();
            }
            else if( control.ToLower().CompareTo("end date") == 0 ) {
                endDate.Focus();
            }
            else if( control.ToLower().CompareTo("follow up date") == 0 ) {
                followUpDate.Focus();
            }
        }

        /// <summary>
        /// Reports success when there is no manager. The warning light is updated only when the
        /// manager's delete succeeds.
        /// </summary>
        protected override bool deleteData(long id) {
            bool ok = true;
            if( manager != null ) {
                ok = manager.delete(id);
                if( ok ) {
                    UpdateWarningLight(this, new EventArgs());
                }
            }
            return ok;
        }

        /// <summary>
        /// Stores the employee id in Tag, where saveEmployee reads it back. Leaves edit mode,
        /// clears the grid and reloads the records. A non-null list selects the first row and
        /// enables the buttons, even when it is empty; with no rows, the details are cleared.
        /// Editing is restricted when the profile permission is ReadOnly.
        /// </summary>
        public override void showEmployee(long id) {
            this.Tag = id;
            exitEditMode();
            dataGrid.removeAllRows();
            ArrayList vehicleDetails = manager.getEmployeeVehicleDetailsList(id);
            if( vehicleDetails != null ) {						
                foreach( EmployeeVehicleDetailsData data in vehicleDetails ) {
                    updateGridRow(data, null);
                }
                dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
                dataGrid.setSelectedRowIndex(0);
                enableButtons(true);
            }
            if( dataGrid.getRowCount() == 0 ) {
                showDetails(null);
            }

            //Set profile restrictions
            if( appData != null ) {
                setProfileRestrictions(RestrictionType.ReadOnly == appData.GetPermission("Employee.VehicleDetails")) ;
            }
        }

        /// <summary>
        /// Returns true straight away when not editing. Otherwise, saved starts as true only when
        /// no details have changed, and the work below runs only if dataChanged is set and a
        /// manager exists.
        /// </summary>
        public override bool saveEmployee() {
            if( editMode != EditMode.None ) {
                long employeeID = (long)(this.Tag ?? 0L);
                bool updating = editMode == EditMode.Updating;
                bool saved = !haveDetailsChanged();

                if( dataChanged && manager != null ) {
                    EmployeeVehicleDetailsData origData = null;
                    // Holds a copy of the record before it is edited, so a failed update can
                    // restore the object still held in the grid row's Tag.
                    var clone = new EmployeeVehicleDetailsData();
                    UltraGridRow row = null;
                    if( updating ) {
                        row							= dataGrid.getSelectedRow();
                        if( row != null ) {
                            origData				= row.Tag as EmployeeVehicleDetailsData;
                        }
                    }

                    // With no selected record, the save becomes an insert of a new record.
                    if( origData == null ) {
                        updating				= false;
                        origData				= new EmployeeVehicleDetailsData();
                    }
                    origData.CopyTo(clone);
                    // The warning flag starts true when the checkbox differs from the stored
                    // value. Date changes below can also set it: a stored follow-up date of 1
                    // March with the editor showing 5 March stores the new date and sets the flag.
                    var updateWarningLight		= followUp.Checked != origData.getFollowUp();

                    origData.setCalrinixID(employeeID);
                    origData.setStartDate((DateTime)startDate.Value);
                    // An empty end date is stored as DateTime.MinValue, the same marker that
                    // updateGridRow and showDetails treat as no date.
                    if( endDate.Value == DBNull.Value ) {
                        origData.setEndDate(DateTime.MinValue);
                    }
                    else {
                        origData.setEndDate((DateTime)endDate.Value);
                    }
                    origData.setMake(make.Text);
                    origData.setModel(model.Text);
                    origData.setEngineSize(engineSize.Text);
                    origData.setFuelType(fuelType.Text);
                    origData.setApprovedCO2(approvedCO2.Text);
                    origData.setRegistration(registration.Text);
                    if( firstRegistered.Value == DBNull.Value ) {
                        origData.setFirstRegistered(DateTime.MinValue);
                    }
                    else {
                        origData.setFirstRegistered((DateTime)firstRegistered.Value);
                    }
                    origData.setNotes(notes.Text);
                    origData.setFollowUp(followUp.Checked);
                    origData.setFollowUpNotes(followUpNotes.Text);
                    if( followUpDate.Value == DBNull.Value ) {
                        if( origData.getFollowUpDate() != DateTime.MinValue ) {
                            origData.setFollowUpDate(DateTime.MinValue);
                            updateWarningLight	= true;
                        }
                    }
                    else if( origData.getFollowUpDate() != (DateTime)followUpDate.Value ) {
                        origData.setFollowUpDate((DateTime)followUpDate.Value);
                        updateWarningLight		= true;
                    }

                    try {
                        if( updating ) {
                            saved				= manager.update(origData);
                        }
                        else {
                            // The record is passed by ref, so the manager can hand back a
                            // different object for the new record.
                            saved				= manager.save(ref origData);
                        }
                        // On failure, dataChanged stays true so the edits remain pending.
                        dataChanged				= !saved;
                        if( saved && updating ) {
                            updateGridRow(origData, row);
                        }
                        else if( saved ) {
                            // After an insert, the list is reloaded from the manager instead of
                            // appending a row here.
                            showEmployee(employeeID);
                        }
                        if( updateWarningLight ) {
                            UpdateWarningLight(this, new EventArgs());
                        }
                    }
                    catch( ArgumentException e ) {
                        MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // ParamName can be null, and the empty string used then matches no control
                        // in validateControls.
                        validateControls(e.ParamName ?? string.Empty);
                    }
                    catch( Exception e ) {
                        MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // A failed update copies the snapshot back, so the grid row's record again
                    // matches the stored data. An insert used a fresh object that no row refers
                    // to, so nothing needs restoring.
                    if( !saved ) {
                        if( updating ) {
                            clone.CopyTo(origData);
                        }
                    }
                }
                return saved;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Keeps start on or before end whenever an end date is set. For example, with end 10 Jan
        /// and start changed to 12 Jan, end becomes 12 Jan. That change raises
        /// endDate_ValueChanged, which finds end equal to start and changes nothing.
        /// </summary>
        private void startDate_ValueChanged(object sender, EventArgs e) {
            details_ValueChanged(sender, e);
            if( endDate.Value != DBNull.Value ) {
                DateTime start			= (DateTime)startDate.Value;
                DateTime end			= (DateTime)endDate.Value;
                if( start.CompareTo(end) > 0 ) {
                    endDate.Value		= start;
                }
            }
        }

        /// <summary>
        /// Mirrors startDate_ValueChanged: an end date moved before the start pulls the start back
        /// to the end date. An empty end date is left alone.
        /// </summary>
        private void endDate_ValueChanged(object sender, EventArgs e) {
            details_ValueChanged(sender, e);
            if( endDate.Value != DBNull.Value ) {
                DateTime start			= (DateTime)startDate.Value;
                DateTime end			= (DateTime)endDate.Value;
                if( end.CompareTo(start) < 0 ) {
                    startDate.Value		= end;
                }
            }
        }

        /// <summary>
        /// Toggling the flag counts as an edit and enables the follow-up fields to match.
        /// </summary>
        private void followUp_CheckedChanged(object sender, EventArgs e) {
            details_ValueChanged(sender, e);
            enableFollowUp(followUp.Checked) ;
        }

        /// <summary>
        /// Changes only whether the fields are enabled and keeps their contents; saveEmployee still
        /// reads the follow-up date and notes when the box is unchecked.
        /// </summary>
        private void enableFollowUp(bool enable) {
            followUpNotesLabel.Enabled	= enable;
            followUpDateLabel.Enabled	= enable;
            followUpDate.Enabled		= enable;
            followUpNotes.Enabled		= enable;
        }
    }
}
