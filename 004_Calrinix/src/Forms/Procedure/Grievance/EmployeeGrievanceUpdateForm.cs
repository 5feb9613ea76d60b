/*
 * Lets a user view and edit one employee grievance record and save it through a grievance manager.
 * setManager hands the grievance data-access object to the manager, and setData stores the record
 * that the form edits. On load, showDetails copies the record into the controls, and updateDetails
 * reloads it by ID. The Save button writes any pending task notes, then saveEmployee copies the
 * controls back into the record and updates it, restoring the old values if that fails.
 */
namespace Calrinix.Forms.Procedure.Grievance
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Calrinix.Data;
    using Calrinix.Forms.Controls;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinSchedule;

    using UltraGrid = Infragistics.Win.UltraWinGrid.UltraGrid;

    public class EmployeeGrievanceUpdateForm : Calrinix.Forms.Procedure.EmployeeProcedureUpdateForm
    {
        /// <summary>
        /// Record under edit; stays null unless setData receives an EmployeeGrievanceData, and then
        /// showing and saving do nothing.
        /// </summary>
        private EmployeeGrievanceData data = null;
        
        /// <summary>
        /// Created here but has no data-access object until setManager gives it one.
        /// </summary>
        private EmployeeGrievanceManagerData manager = new EmployeeGrievanceManagerData();

        private CalrinixGroupBox detailsGroupBox;
        private UltraTextEditor grievance;
        private UltraLabel grievanceLabel;
        private UltraLabel startDateLabel;
        private UltraCalendarCombo startDate;
        private UltraButton saveButton;
        private UltraLabel decisionLabel;
        private UltraTextEditor decision;
        private UltraLabel appealDecisionLabel;
        private UltraTextEditor appealDecision;
        private Container components = null;

        public EmployeeGrievanceUpdateForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GridDataTable", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Document");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.detailsGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.appealDecisionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.appealDecision = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.decisionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.decision = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grievance = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grievanceLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.taskGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).BeginInit();
            this.detailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appealDecision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grievance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            this.SuspendLayout();
            // 
            // taskGrid
            // 
            this.taskGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.taskGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MaxWidth = 81;
            ultraGridColumn1.Width = 81;
            ultraGridColumn2.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MaxWidth = 211;
            ultraGridColumn2.Width = 211;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaxWidth = 118;
            ultraGridColumn3.Width = 118;
            ultraGridColumn4.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaxWidth = 211;
            ultraGridColumn4.Width = 208;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.taskGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance1.BackColor2 = System.Drawing.Color.Yellow;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.taskGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.taskGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.taskGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.taskGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.taskGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.taskGrid.DisplayLayout.Override.CardAreaAppearance = appearance5;
            this.taskGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.taskGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.Name = "Arial";
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.taskGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.taskGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.taskGrid.DisplayLayout.Override.RowSelectorAppearance = appearance8;
            this.taskGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.taskGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.taskGrid.DisplayLayout.Override.SelectedRowAppearance = appearance12;
            this.taskGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.taskGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.taskGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.taskGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.taskGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.taskGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.taskGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.taskGrid.Location = new System.Drawing.Point(8, 235);
            this.taskGrid.Name = "taskGrid";
            this.taskGrid.Size = new System.Drawing.Size(620, 205);
            this.taskGrid.TabIndex = 1;
            this.taskGrid.Tag = "";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(553, 586);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 11;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 586);
            this.printButton.Name = "printButton";
            this.printButton.TabIndex = 7;
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(88, 448);
            this.description.Name = "description";
            this.description.TabIndex = 3;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(8, 450);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.TabIndex = 2;
            // 
            // notesLabel
            // 
            this.notesLabel.Location = new System.Drawing.Point(8, 476);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.TabIndex = 4;
            // 
            // notes
            // 
            this.notes.Location = new System.Drawing.Point(88, 474);
            this.notes.Name = "notes";
            this.notes.TabIndex = 5;
            // 
            // documentButton
            // 
            this.documentButton.Location = new System.Drawing.Point(553, 448);
            this.documentButton.Name = "documentButton";
            this.documentButton.TabIndex = 6;
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(268, 586);
            this.backButton.Name = "backButton";
            this.backButton.TabIndex = 8;
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(319, 586);
            this.nextButton.Name = "nextButton";
            this.nextButton.TabIndex = 9;
            // 
            // detailsGroupBox
            // 
            appearance14.FontData.BoldAsString = "True";
            this.detailsGroupBox.Appearance = appearance14;
            this.detailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor = System.Drawing.Color.SteelBlue;
            this.detailsGroupBox.ContentAreaAppearance = appearance15;
            this.detailsGroupBox.Controls.Add(this.appealDecisionLabel);
            this.detailsGroupBox.Controls.Add(this.appealDecision);
            this.detailsGroupBox.Controls.Add(this.decisionLabel);
            this.detailsGroupBox.Controls.Add(this.decision);
            this.detailsGroupBox.Controls.Add(this.grievance);
            this.detailsGroupBox.Controls.Add(this.grievanceLabel);
            this.detailsGroupBox.Controls.Add(this.startDateLabel);
            this.detailsGroupBox.Controls.Add(this.startDate);
            this.detailsGroupBox.Location = new System.Drawing.Point(8, 8);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new System.Drawing.Size(620, 214);
            this.detailsGroupBox.SupportThemes = false;
            this.detailsGroupBox.TabIndex = 0;
            this.detailsGroupBox.Text = "Details:";
            // 
            // appealDecisionLabel
            // 
            this.appealDecisionLabel.BackColor = System.Drawing.Color.Transparent;
            this.appealDecisionLabel.Location = new System.Drawing.Point(8, 158);
            this.appealDecisionLabel.Name = "appealDecisionLabel";
            this.appealDecisionLabel.Size = new System.Drawing.Size(100, 16);
            this.appealDecisionLabel.TabIndex = 6;
            this.appealDecisionLabel.Text = "Appeal Decision:";
            // 
            // appealDecision
            // 
            this.appealDecision.Location = new System.Drawing.Point(112, 156);
            this.appealDecision.Multiline = true;
            this.appealDecision.Name = "appealDecision";
            this.appealDecision.Size = new System.Drawing.Size(499, 50);
            this.appealDecision.TabIndex = 7;
            // 
            // decisionLabel
            // 
            this.decisionLabel.BackColor = System.Drawing.Color.Transparent;
            this.decisionLabel.Location = new System.Drawing.Point(8, 103);
            this.decisionLabel.Name = "decisionLabel";
            this.decisionLabel.Size = new System.Drawing.Size(100, 16);
            this.decisionLabel.TabIndex = 4;
            this.decisionLabel.Text = "Decision:";
            // 
            // decision
            // 
            this.decision.Location = new System.Drawing.Point(112, 101);
            this.decision.Multiline = true;
            this.decision.Name = "decision";
            this.decision.Size = new System.Drawing.Size(499, 50);
            this.decision.TabIndex = 5;
            // 
            // grievance
            // 
            this.grievance.Location = new System.Drawing.Point(112, 46);
            this.grievance.Multiline = true;
            this.grievance.Name = "grievance";
            this.grievance.Size = new System.Drawing.Size(499, 50);
            this.grievance.TabIndex = 3;
            // 
            // grievanceLabel
            // 
            this.grievanceLabel.BackColor = System.Drawing.Color.Transparent;
            this.grievanceLabel.Location = new System.Drawing.Point(8, 48);
            this.grievanceLabel.Name = "grievanceLabel";
            this.grievanceLabel.Size = new System.Drawing.Size(100, 16);
            this.grievanceLabel.TabIndex = 2;
            this.grievanceLabel.Text = "Grievance:";
            // 
            // startDateLabel
            // 
            this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.startDateLabel.Location = new System.Drawing.Point(8, 22);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(100, 16);
            this.startDateLabel.TabIndex = 0;
            this.startDateLabel.Text = "Start Date:";
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            dateButton1.Caption = "Today";
            this.startDate.DateButtons.Add(dateButton1);
            this.startDate.Location = new System.Drawing.Point(112, 20);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 20;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(474, 586);
            this.saveButton.Name = "saveButton";
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // EmployeeGrievanceUpdateForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.ClientSize = new System.Drawing.Size(637, 617);
            this.Controls.Add(this.detailsGroupBox);
            this.Controls.Add(this.saveButton);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.Name = "EmployeeGrievanceUpdateForm";
            this.Text = "Employee Grievance";
            this.Load += new System.EventHandler(this.EmployeeGrievanceUpdateForm_Load);
            this.Controls.SetChildIndex(this.saveButton, 0);
            this.Controls.SetChildIndex(this.detailsGroupBox, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.taskGrid, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(this.notesLabel, 0);
            this.Controls.SetChildIndex(this.notes, 0);
            this.Controls.SetChildIndex(this.documentButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.nextButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.taskGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).EndInit();
            this.detailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appealDecision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grievance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The grievance manager gets its data-access object before the base form gets the
        /// connection manager.
        /// </summary>
        public override void setManager(Calrinix.Ado.AdoConnectionManager ado)
        {
            this.manager.setEmployeeGrievanceManagerAdo(ado.getEmployeeGrievanceManagerAdo());
            base.setManager(ado);
        }

        public override void setData(BaseData d)
        {
            // The `as` cast gives null for any other data type, so saveEmployee will then return
            // false.
            this.data = d as EmployeeGrievanceData;
        }

        private void EmployeeGrievanceUpdateForm_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.showDetails();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the record into the four detail controls; with no record, the controls keep their
        /// designer defaults.
        /// </summary>
        private void showDetails()
        {
            if (this.data != null)
            {
                this.startDate.Value = this.data.getStartDate();
                this.grievance.Text = this.data.getGrievance();
                this.decision.Text = this.data.getDecision();
                this.appealDecision.Text = this.data.getAppealDecision();
            }
        }

        protected override void updateDetails()
        {
            if (this.data != null && this.manager != null)
            {
                // Replaces the local record with a fresh copy fetched by ID, so showDetails
                // overwrites any unsaved edits in the controls.
                this.data = this.manager.getGrievance(this.data.getID());
                this.showDetails();
            }
        }

        protected void saveButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Pending task notes are saved against the selected task row before the grievance
            // fields are written.
            if (this.notesChanged)
            {
                this.saveDetails(this.taskGrid.getSelectedRow());
            }

            // Write Employee Data
            this.dataChanged = this.saveEmployee();

            this.Cursor = Cursors.Default;

            // On failure the form stays open with the user's edits; only success closes it with
            // DialogResult.OK.
            if (this.dataChanged)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        public bool saveEmployee()
        {
            // No data
            if (this.data == null)
            {
                return false;
            }

            bool ok = false;

            if (this.manager != null)
            {
                // Snapshot of the record, so its previous values can be restored if the update
                // fails or throws.
                EmployeeGrievanceData oldData = new EmployeeGrievanceData();
                this.data.CopyTo(oldData);

                // Update Employee Details
                this.data.setStartDate((System.DateTime)this.startDate.Value);
                this.data.setGrievance(this.grievance.Text);
                this.data.setDecision(this.decision.Text);
                this.data.setAppealDecision(this.appealDecision.Text);

                // Save in database
                try
                {
                    ok = this.manager.update(this.data);

                    if (ok)
                    {
                        this.manager.update(this.data);

                        // The warning-light flag is raised only when the update reports success.
                        this.updateWarningLight = true;
                    }
                }
                catch (ArgumentException e)
                {
                    // The cursor is reset before the message box, because the caller's reset runs
                    // only after this method returns.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (System.Exception e)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Copies the snapshot back, so after a failed save the record again holds its
                // pre-edit values.
                if (!ok)
                {
                    oldData.CopyTo(this.data);
                }
            }

            return ok;
        }

        /// <summary>
        /// Prints a heading band and the start date, moving printRect down and shrinking it by each
        /// height used, and returns the total. For example, if the label uses 16 and the date uses
        /// 18, Y moves down by 34 and 34 is returned.
        /// </summary>
        protected override int printProcedureData(Rectangle printRect, Graphics g)
        {
            int usedHeight = 0;
            int height = this.calrinixPrinting.printLabel("Grievance Details", new Font("Microsoft Sans Serif", 8.25f), new Size(printRect.Width, 16), new Point(printRect.X, printRect.Y), Color.AliceBlue, Color.CornflowerBlue, g);
            printRect.Y += height;
            printRect.Height -= height;
            usedHeight += height;

            height = this.calrinixPrinting.printDetails("Start Date:\t", this.startDate.Text, ref printRect, g, this.headingFont, this.detailsFont);
            printRect.Y += height;
            printRect.Height -= height;
            usedHeight += height;

            // The three free-text fields are not drawn here; they are put into printStream as one
            // text block.
            this.printStream = string.Format("Grievance:\n{0}\n\nDecision:\n{1}\n\nAppeal Decision:\n{2}", this.grievance.Text, this.decision.Text, this.appealDecision.Text);

            this.finishedText = (this.printStream.Length == 0);

            return usedHeight;
        }
    }
}
