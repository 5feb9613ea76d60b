/*
 * Runs a grid-and-details editor in which activating a grid row shows that record in the details
 * group box through the subclass's showDetails. New and Change set editMode, unlock the details
 * editors and disable the grid and the row buttons. Save calls saveEmployee, while Cancel or
 * hiding the control returns to read-only browsing. Delete passes the selected row's ID to the
 * subclass's deleteData and then reloads through showEmployee. The dataChanged flag records edits
 * reported by details_ValueChanged and is read back through haveDetailsChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;
using Calrinix.Utils.Constants;
using Enums = Calrinix.Data.Enums;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System.Diagnostics.Contracts;

namespace Calrinix.Forms.Controls.Employee {
    public abstract class EmployeeBaseGridControl : EmployeeBaseControl {

        public EmployeeBaseGridControl() : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Starts as NOT_EDITING, and exitEditMode acts only when it differs, so repeated calls do
        /// nothing.
        /// </summary>
        protected Enums.EditMode editMode = Enums.EditMode.NOT_EDITING;

        protected bool dataChanged = false; // Flag to indicate changed data

        #region controls
        protected Infragistics.Win.Misc.UltraButton cancelButton;
        protected UltraButton saveButton;
        protected UltraButton deleteButton;
        protected UltraButton updateButton;
        protected UltraButton addButton;
        protected CalrinixGroupBox detailsGroupBox;
        protected CalrinixUltraGrid dataGrid;
        #endregion controls

        #region component designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.detailsGroupBox = new CalrinixGroupBox();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            this.deleteButton = new Infragistics.Win.Misc.UltraButton();
            this.updateButton = new Infragistics.Win.Misc.UltraButton();
            this.addButton = new Infragistics.Win.Misc.UltraButton();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).BeginInit();
            this.detailsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.SupportThemes = false;
            this.detailsGroupBox.Text = "Details:";
            this.detailsGroupBox.Controls.Add(this.cancelButton);
            this.detailsGroupBox.Controls.Add(this.saveButton);
            this.detailsGroupBox.Controls.Add(this.deleteButton);
            this.detailsGroupBox.Controls.Add(this.updateButton);
            this.detailsGroupBox.Controls.Add(this.addButton);
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Enabled = false;
            this.updateButton.Name = "updateButton";
            this.updateButton.Text = "Change";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // addButton
            // 
            this.addButton.Name = "addButton";
            this.addButton.Text = "New";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // EmployeeBaseGridControl
            // 
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.detailsGroupBox);
            this.VisibleChanged += new System.EventHandler(this.Control_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).EndInit();
            this.detailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region initialization
        #endregion initialization

        #region local methods
        public void exitEditMode() {
            if (this.editMode != Enums.EditMode.NOT_EDITING) {
                setReadOnly(true);
                enableButtons(true);
                this.editMode = Enums.EditMode.NOT_EDITING;
            }
        }

        protected abstract void showDetails(BaseData baseData);
        #endregion local methods

        #region events
        /// <summary>
        /// Sets the flag only while getAlterationDetection returns true, so value changes made
        /// while detection is off are not counted as edits.
        /// </summary>
        protected void details_ValueChanged(object sender, EventArgs e) {
            if (this.getAlterationDetection()) {
                this.dataChanged = true;
            }
        }

        /// <summary>
        /// Hiding the control drops any edit in progress without saving; dataChanged is left as it
        /// was.
        /// </summary>
        protected virtual void Control_VisibleChanged(object sender, EventArgs e) {
            if (!this.Visible) {
                this.exitEditMode();
            }
        }
        #endregion events

        #region methods
        protected virtual void enableButtons(bool enable) {
            enableButtons(this.dataGrid, enable);
        }

        /// <summary>
        /// With an editable employee, enable true and no active row, New is enabled but Change and
        /// Delete are not. A read-only employee disables all three whatever enable is.
        /// </summary>
        protected virtual void enableButtons(CalrinixUltraGrid grid, bool enable) {
            if (this.readOnlyEmployee) {
                this.addButton.Enabled = false;
                this.updateButton.Enabled = false;
                this.deleteButton.Enabled = false;
            }
            else {
                this.addButton.Enabled = enable;
                if (!enable || grid.ActiveRow == null) {
                    this.updateButton.Enabled = false;
                    this.deleteButton.Enabled = false;
                }
                else if (enable && grid.ActiveRow != null) {
                    this.updateButton.Enabled = true;
                    this.deleteButton.Enabled = true;
                }
            }
        }

        protected abstract bool deleteData(long id);

        /// <summary>
        /// Only direct children of detailsGroupBox are visited, so editors nested in inner
        /// containers keep their state. Text and masked editors match by subclass test, which
        /// excludes the exact base types. Calendar combos, checkboxes and labels match by exact
        /// type, so their subclasses are skipped.
        /// </summary>
        protected virtual void setReadOnly(bool readOnly) {
            Type textControlType = typeof(TextEditorControlBase);
            Type maskedTextControlType = typeof(UltraWinEditorMaskedControlBase);
            Type ultraCalendarComboType = typeof(UltraCalendarCombo);
            Type checkboxType = typeof(UltraCheckEditor);
            Type labelType = typeof(UltraLabel);

            foreach (Control control in this.detailsGroupBox.Controls) {
                if (control.GetType().IsSubclassOf(textControlType)) {
                    ((TextEditorControlBase)control).ReadOnly = readOnly;
                }
                else if (control.GetType().IsSubclassOf(maskedTextControlType)) {
                    ((UltraWinEditorMaskedControlBase)control).ReadOnly = readOnly;
                }
                else if (control.GetType() == ultraCalendarComboType) {
                    ((UltraCalendarCombo)control).ReadOnly = readOnly;
                }
                else if (control.GetType() == checkboxType) {
                    // Checkboxes are disabled rather than made read-only.
                    control.Enabled = !readOnly;
                }
                else if (control.GetType() == labelType) {
                    control.Enabled = !readOnly;
                }
            }

            // Save and Cancel work only while editing, and the grid is disabled meanwhile so the
            // active row cannot change under an edit.
            this.saveButton.Enabled = !readOnly;
            this.cancelButton.Enabled = !readOnly;
            this.dataGrid.Enabled = readOnly;
        }

        protected virtual void setProfileRestrictions(bool readOnly) {
            base.setProfileRestrictions(readOnly);

            // For a read-only employee the buttons keep whatever the base call set. Otherwise the
            // profile alone decides all three, even Change and Delete with no active row.
            if (this.appData.getReadOnlyEmployee()) return;

            // Next permissions override Employee restriction..
            this.addButton.Enabled = !readOnly;
            this.deleteButton.Enabled = !readOnly;
            this.updateButton.Enabled = !readOnly;
        }
        #endregion methods

        #region triggers
        protected virtual void addButton_Click(object sender, EventArgs e) {
            // Details are cleared with showDetails(null) after unlocking, so a new record starts
            // from empty editors.
            this.editMode = Enums.EditMode.ADD;

            this.setReadOnly(false);
            this.enableButtons(false);
            this.showDetails(null);
        }

        protected virtual void updateButton_Click(object sender, EventArgs e) {
            // Unlike New, the active row's details stay in the editors for changing.
            this.editMode = Enums.EditMode.UPDATE;

            this.setReadOnly(false);
            this.enableButtons(false);
        }

        protected virtual void saveButton_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            // Normal save
            this.setChangedFlags(true);
            // Edit mode ends only if the save succeeds; on failure the editors stay unlocked so
            // the user can correct them.
            if (this.saveEmployee()) {
                this.setReadOnly(true);
                this.enableButtons(true);
                this.editMode = Enums.EditMode.NOT_EDITING;
            }
            this.Cursor = Cursors.Default;
        }

        protected virtual void deleteButton_Click(object sender, EventArgs e) {
            this.deleteFromGrid(this.dataGrid);
        }

        /// <summary>
        /// Rows whose Tag is not BaseData are skipped. After a successful delete the control's Tag
        /// is cast to long for showEmployee, so it must hold a boxed long ID.
        /// </summary>
        protected void deleteFromGrid(CalrinixUltraGrid grid) {
            if (grid != null) {
                UltraGridRow gridRow = grid.getSelectedRow();

                if (gridRow != null) {
                    Cursor = Cursors.WaitCursor;
                    BaseData projectData = gridRow.Tag as BaseData;
                    if (projectData != null) {
                        if (deleteData(projectData.getID())) {
                            showEmployee((long)Tag);
                        }
                    }

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Leaving edit mode re-enables the grid, then re-showing the active row overwrites the
        /// unsaved values in the editors. The null EventArgs is unused by the handler.
        /// </summary>
        protected virtual void cancelButton_Click(object sender, EventArgs e) {
            this.exitEditMode();
            this.dataGrid_AfterRowActivate(this.dataGrid, null);
        }

        /// <summary>
        /// Does nothing unless sender is a CalrinixUltraGrid.
        /// </summary>
        protected virtual void dataGrid_AfterRowActivate(object sender, EventArgs e) {
            CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
            if (grid != null) {
                UltraGridRow activeRow = grid.ActiveRow;
                if (activeRow != null) {
                    showDetails(activeRow.Tag as BaseData);
                }
                else {
                    showDetails(null);
                }
            }
        }

        public override bool haveDetailsChanged() {
            return this.dataChanged;
        }

        /// <summary>
        /// Save sets this to true just before calling saveEmployee.
        /// </summary>
        public override void setChangedFlags(bool changed) {
            this.dataChanged = changed;
        }
        #endregion triggers

    }
}
