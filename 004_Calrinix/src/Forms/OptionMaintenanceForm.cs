/*
 * Shows the options of one chosen option type in a grid and lets the user add, change and delete
 * them. Each grid row keeps its OptionData in its Tag. Picking a type in the combo reloads the
 * grid through the option manager, and activating a row copies its name and in-use flag into the
 * detail editors. New and Change set editMode, unlock the editors and disable the list buttons;
 * Save writes through the manager, and Cancel returns to view mode. Edits set dataChanged, and
 * closing with changes offers to save and restart the application.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Controls.Properties;

namespace Calrinix.Forms
{
	/// <summary>
	/// Summary description for OptionMaintenanceForm.
	/// </summary>
	public class OptionMaintenanceForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Together with employersafe, this is passed to typeCombo.getOptions on load to choose
        /// which types are listed; setHealthAndSafetyMode flips both.
        /// </summary>
        private bool healthAndSafety = false;
		/// <summary>
		/// Set by user edits, saves and deletes. When it is true, Close asks whether to save and
		/// restart instead of just closing.
		/// </summary>
		private bool dataChanged = false;
        /// <summary>
        /// While false, value changes in the name or In Use editors do not set dataChanged;
        /// showDetails clears it while it loads values.
        /// </summary>
        private bool detectAlteration = false;
        /// <summary>
        /// View, Add or Edit. It decides how setReadOnly unlocks fields, whether saveDetails
        /// updates or inserts, and whether exitEditMode does anything.
        /// </summary>
        protected EditMode editMode = EditMode.ViewModeFlag;
        private bool employersafe = true;
        /// <summary>
        /// Does the reads, saves, updates and deletes for options; setManagers gives it its ADO
        /// object.
        /// </summary>
        private OptionManagerData optionManager = new OptionManagerData();
        private UltraLabel typeLabel;
        private DataOptionTypeComboBox typeCombo;
		private CalrinixUltraGrid dataGrid;
		private CalrinixGroupBox ultraGroupBox1;
		private UltraButton closeButton;
		private UltraButton deleteButton;
		private UltraButton updateButton;
		private UltraButton addButton;
		private CalrinixGroupBox calrinixGroupBox1;
		private UltraTextEditor optionName;
		private UltraLabel nameLabel;
		private UltraButton cancelButton;
		private UltraButton saveButton;
		private UltraCheckEditor inUse;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The designer builds the controls first; the two grid columns are then added in the same
		/// order as the value arrays built in updateGridRow.
		/// </summary>
		public OptionMaintenanceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionMaintenanceForm));
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.typeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.typeCombo = new Calrinix.Forms.Controls.DropDownLists.DataOptionTypeComboBox();
			this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
			this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.addButton = new Infragistics.Win.Misc.UltraButton();
			this.deleteButton = new Infragistics.Win.Misc.UltraButton();
			this.updateButton = new Infragistics.Win.Misc.UltraButton();
			this.closeButton = new Infragistics.Win.Misc.UltraButton();
			this.calrinixGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.inUse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.optionName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.nameLabel = new Infragistics.Win.Misc.UltraLabel();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.saveButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.typeCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).BeginInit();
			this.calrinixGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionName)).BeginInit();
			this.SuspendLayout();
			// 
			// typeLabel
			// 
			this.typeLabel.BackColor = System.Drawing.Color.Transparent;
			this.typeLabel.Location = new System.Drawing.Point(8, 10);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(48, 16);
			this.typeLabel.TabIndex = 0;
			this.typeLabel.Text = "Type:";
			// 
			// typeCombo
			// 
			this.typeCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.typeCombo.Location = new System.Drawing.Point(56, 8);
			this.typeCombo.Name = "typeCombo";
			this.typeCombo.Size = new System.Drawing.Size(197, 21);
			this.typeCombo.TabIndex = 1;
			this.typeCombo.ValueChanged += new System.EventHandler(this.typeCombo_ValueChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance17.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance17.BackColor2 = System.Drawing.Color.Yellow;
			appearance17.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance17;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance1;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.Name = "Arial";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.White;
			appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance2;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance3;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance15.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance15;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 34);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(245, 150);
			this.dataGrid.TabIndex = 2;
			this.dataGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
			// 
			// ultraGroupBox1
			// 
			appearance4.FontData.BoldAsString = "True";
			this.ultraGroupBox1.Appearance = appearance4;
			this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox1.ContentAreaAppearance = appearance5;
			this.ultraGroupBox1.Controls.Add(this.addButton);
			this.ultraGroupBox1.Controls.Add(this.deleteButton);
			this.ultraGroupBox1.Controls.Add(this.updateButton);
			this.ultraGroupBox1.Controls.Add(this.typeLabel);
			this.ultraGroupBox1.Controls.Add(this.typeCombo);
			this.ultraGroupBox1.Controls.Add(this.dataGrid);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(344, 192);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(261, 35);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "New";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(261, 87);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(75, 23);
			this.deleteButton.TabIndex = 5;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// updateButton
			// 
			this.updateButton.Enabled = false;
			this.updateButton.Location = new System.Drawing.Point(261, 61);
			this.updateButton.Name = "updateButton";
			this.updateButton.Size = new System.Drawing.Size(75, 23);
			this.updateButton.TabIndex = 4;
			this.updateButton.Text = "Change";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(143, 323);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// calrinixGroupBox1
			// 
			appearance6.FontData.BoldAsString = "True";
			this.calrinixGroupBox1.Appearance = appearance6;
			this.calrinixGroupBox1.BackColor = System.Drawing.Color.Transparent;
			appearance16.BorderColor = System.Drawing.Color.SteelBlue;
			this.calrinixGroupBox1.ContentAreaAppearance = appearance16;
			this.calrinixGroupBox1.Controls.Add(this.inUse);
			this.calrinixGroupBox1.Controls.Add(this.optionName);
			this.calrinixGroupBox1.Controls.Add(this.nameLabel);
			this.calrinixGroupBox1.Controls.Add(this.cancelButton);
			this.calrinixGroupBox1.Controls.Add(this.saveButton);
			this.calrinixGroupBox1.Location = new System.Drawing.Point(10, 208);
			this.calrinixGroupBox1.Name = "calrinixGroupBox1";
			this.calrinixGroupBox1.Size = new System.Drawing.Size(344, 107);
			this.calrinixGroupBox1.SupportThemes = false;
			this.calrinixGroupBox1.TabIndex = 1;
			this.calrinixGroupBox1.Text = "Option Details:";
			// 
			// inUse
			// 
			this.inUse.Enabled = false;
			this.inUse.Location = new System.Drawing.Point(112, 50);
			this.inUse.Name = "inUse";
			this.inUse.Size = new System.Drawing.Size(120, 20);
			this.inUse.TabIndex = 2;
			this.inUse.Text = "In Use";
			this.inUse.CheckedChanged += new System.EventHandler(this.inUse_CheckedChanged);
			// 
			// optionName
			// 
			this.optionName.Location = new System.Drawing.Point(112, 24);
			this.optionName.MaxLength = 50;
			this.optionName.Name = "optionName";
			this.optionName.ReadOnly = true;
			this.optionName.Size = new System.Drawing.Size(224, 21);
			this.optionName.TabIndex = 1;
			this.optionName.ValueChanged += new System.EventHandler(this.optionName_ValueChanged);
			// 
			// nameLabel
			// 
			this.nameLabel.BackColor = System.Drawing.Color.Transparent;
			this.nameLabel.Location = new System.Drawing.Point(8, 26);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(100, 16);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Name:";
			// 
			// cancelButton
			// 
			this.cancelButton.Enabled = false;
			this.cancelButton.Location = new System.Drawing.Point(261, 76);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Enabled = false;
			this.saveButton.Location = new System.Drawing.Point(182, 76);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 3;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// OptionMaintenanceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.ClientSize = new System.Drawing.Size(360, 352);
			this.ControlBox = false;
			this.Controls.Add(this.calrinixGroupBox1);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "OptionMaintenanceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Option Maintenance";
			this.Load += new System.EventHandler(this.OptionMaintenanceForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.typeCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).EndInit();
			this.calrinixGroupBox1.ResumeLayout(false);
			this.calrinixGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Wires the option manager to the ADO layer, then builds a separate type manager for the
        /// combo. The local named optionManager hides the field and is only the type manager.
        /// </summary>
        public void setManagers(AdoConnectionManager ado)
        {
            this.optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
            OptionTypeManagerData optionManager = new OptionTypeManagerData();
            optionManager.setOptionTypeManagerAdo(ado.getOptionTypeManagerAdo());
            this.typeCombo.setManager(optionManager);
        }

        /// <summary>
        /// Load reads both flags, so this only affects the type list if it is called before the
        /// form loads.
        /// </summary>
        public void setHealthAndSafetyMode()
        {
            this.employersafe = false;
            this.healthAndSafety = true;
        }

        /// <summary>
        /// The column order, Option then In Use, must match the {name, inUse} arrays passed to
        /// addRow and updateRow.
        /// </summary>
        private void initialiseGrid()
        {
            this.dataGrid.addColumn("Option", "System.String");
            this.dataGrid.addColumn("In Use", "System.Boolean");
        }

        /// <summary>
        /// Selecting the first type changes the combo value, so typeCombo_ValueChanged fills the
        /// grid. With no types, nothing is selected and the grid stays empty.
        /// </summary>
        private void OptionMaintenanceForm_Load(object sender, System.EventArgs e)
        {
            this.typeCombo.getOptions(this.employersafe, this.healthAndSafety);

            if (this.typeCombo.Items.Count > 0)
            {
                this.typeCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Does nothing in view mode. setReadOnly runs before editMode is reset, so in Edit mode it
        /// still checks the selected option's flags.
        /// </summary>
        public void exitEditMode()
        {
            if (EditMode.ViewModeFlag != this.editMode)
            {
                this.setReadOnly(true);
                this.enableButtons(true);
                this.editMode = EditMode.ViewModeFlag;
            }

            return;
        }

        /// <summary>
        /// Also called directly by Cancel, with null args, to put the stored values back over
        /// unsaved edits.
        /// </summary>
        private void dataGrid_AfterRowActivate(object sender, System.EventArgs e)
        {
            CalrinixUltraGrid grid = sender as CalrinixUltraGrid;

            if (grid != null)
            {
                UltraGridRow row = grid.ActiveRow;

                if (row != null)
                {
                    this.showDetails(row.Tag as OptionData);
                }
            }

            return;
        }

        /// <summary>
        /// Change detection is off while the editors are filled, so these assignments don't count
        /// as user edits; dataChanged is also reset to false. Null clears the name and ticks In
        /// Use, the default for a new option.
        /// </summary>
        protected void showDetails(OptionData data)
        {
            this.setAlterationDetection(false);

            this.dataChanged = false;

            if (data != null)
            {
                this.optionName.Text = data.getName();
                this.inUse.Checked = data.getInUse();
            }
            else
            {
                this.optionName.Clear();
                this.inUse.Checked = true;
            }

            this.setAlterationDetection(true);
            return;
        }

        /// <summary>
        /// Locks or unlocks the detail editors. The grid is enabled only when read-only, so the
        /// selection can't move during an edit. In Add mode the name always follows readOnly. In
        /// Edit mode it only does so when the selected option's getCanDelete is true.
        /// </summary>
        private void setReadOnly(bool readOnly)
        {
            bool deleteable = false;

            if (this.editMode == EditMode.EditModeFlag)
            {
                UltraGridRow aRow = this.dataGrid.getSelectedRow();

                if (aRow != null)
                {
                    //Update details screen
                    OptionData aOpt = aRow.Tag as OptionData;

                    deleteable = aOpt.getCanDelete();

                    // An option with type ID 12 named "all", in any case, never has its In Use box
                    // enabled.
                    if (aOpt.getTypeID() == 12L && aOpt.getName().Equals("all", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.inUse.Enabled = false;
                    }
                    else
                    {
                        this.inUse.Enabled = !readOnly;
                    }
                }
            }
            else
            {
                deleteable = true;
            }

            // An option that can't be deleted keeps its name editor's current ReadOnly state, so
            // it can't be renamed, but its In Use flag may still change.
            if (deleteable)
            {                
                this.optionName.ReadOnly = readOnly;
            }

            this.saveButton.Enabled = !readOnly;
            this.cancelButton.Enabled = !readOnly;
            this.dataGrid.Enabled = readOnly;
        }

        /// <summary>
        /// Leave edit mode first so the grid is enabled again, then reload the active row's values
        /// over the edited ones.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.exitEditMode();
            this.dataGrid_AfterRowActivate(this.dataGrid, null);
            return;
        }

        /// <summary>
        /// If saveDetails fails, the form stays in its edit mode with the editors unlocked, so the
        /// user can correct the input and save again.
        /// </summary>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.saveDetails())
            {
                this.setReadOnly(true);
                this.enableButtons(true);
                this.editMode = EditMode.ViewModeFlag;
            }

            this.Cursor = Cursors.Default;
            return;
        }

        /// <summary>
        /// editMode is set before setReadOnly so the name editor is unlocked as for a new record;
        /// showDetails(null) then clears the editors without marking a change.
        /// </summary>
        private void addButton_Click(object sender, System.EventArgs e)
        {
            this.editMode = EditMode.AddModeFlag;

            this.setReadOnly(false);
            this.enableButtons(false);

            this.showDetails(null);

            this.optionName.Focus();
            return;
        }

        /// <summary>
        /// No reload is needed: the editors already show the active row, because the grid is
        /// enabled in view mode and AfterRowActivate keeps the editors in step.
        /// </summary>
        private void updateButton_Click(object sender, System.EventArgs e)
        {
            this.editMode = EditMode.EditModeFlag;
            this.setReadOnly(false);
            this.enableButtons(false);

            this.optionName.Focus();
            return;
        }

        /// <summary>
        /// Asks for confirmation, deletes by the row's ID, and on success reloads the list and
        /// marks the data as changed.
        /// </summary>
        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            UltraGridRow row = this.dataGrid.getSelectedRow();

            if (row != null)
            {
                if (MessageBox.Show("Are you sure you wish to delete this record?", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;

                    BaseData anOpt = row.Tag as BaseData;

                    if (anOpt != null)
                    {
                        if (this.deleteData(anOpt.getID()))
                        {
                            this.fillList();
                            this.setChangedFlag(true);
                        }
                    }

                    this.Cursor = Cursors.Default;
                }
            }

            return;
        }

        /// <summary>
        /// Returns the manager's result; any exception is shown to the user and gives false.
        /// </summary>
        protected bool deleteData(long id)
        {
            bool deleted = false;

            if (this.optionManager != null)
            {
                try
                {
                    deleted = this.optionManager.delete(id);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            return deleted;
        }

        /// <summary>
        /// Each type change rebuilds the grid for the new type.
        /// </summary>
        private void typeCombo_ValueChanged(object sender, System.EventArgs e)
        {
            this.fillList();
            return;
        }

        /// <summary>
        /// Change and Delete need an active row and stay disabled otherwise. Close is only ever
        /// enabled here, never disabled.
        /// </summary>
        private void enableButtons(bool enable)
        {
            this.addButton.Enabled = enable;
            this.typeCombo.Enabled = enable;

            if (enable && this.dataGrid.ActiveRow != null)
            {
                this.updateButton.Enabled = true;
                this.deleteButton.Enabled = true;
                this.closeButton.Enabled = true;
            }
            else
            {
                this.updateButton.Enabled = false;
                this.deleteButton.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// An existing row is rewritten at its ListIndex; otherwise a row is appended and the last
        /// row is taken as the new one. The Tag is set in both cases because handlers read the
        /// OptionData from it.
        /// </summary>
        private void updateGridRow(OptionData data, UltraGridRow gridRow)
        {
            object[] anArray = new object[2] {data.getName(), data.getInUse()};

            UltraGridRow aRow = gridRow; 

            if (aRow != null)
            {
                //Update row which we are editing
                this.dataGrid.updateRow(aRow.ListIndex, anArray);
            }
            else
            {
                //This new option
                this.dataGrid.addRow(anArray);
                aRow = this.dataGrid.getRow(this.dataGrid.getRowCount() - 1);
            }

            aRow.Tag = data;

            return;
        }

        /// <summary>
        /// Rebuilds the grid from the options of the selected type, selects the first row and shows
        /// its details. If the manager returns null, the buttons are left as they were.
        /// </summary>
        private void fillList()
        {
            this.dataGrid.removeAllRows();

            long optionType = this.typeCombo.getSelectedItem();

            ArrayList options = this.optionManager.getOptionList((DataOptionType)optionType, true);

            if (options != null)
            {
                foreach (OptionData anOpt in options)
                {
                    this.updateGridRow(anOpt, null);
                }

                this.dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

                this.dataGrid.setSelectedRowIndex(0);

                this.enableButtons(true);
            }

            // An empty list clears the editors so they don't keep an option from the previous
            // type.
            if (this.dataGrid.getRowCount() == 0)
            {
                this.showDetails(null);
            }
            else
            {
                UltraGridRow row = this.dataGrid.getRow(0);
                this.showDetails(row.Tag as OptionData);
            }

            return;
        }

        /// <summary>
        /// Marks the data as changed, and in view mode returns true at once. In Edit mode the
        /// selected row's option is changed in place; if there is none, the save falls back to
        /// inserting a new, deletable option.
        /// </summary>
        private bool saveDetails()
        {
            this.setChangedFlag(true);

            if (this.editMode == EditMode.ViewModeFlag)
            {
                return true;
            }

            bool saved = false;
            bool update = (this.editMode == EditMode.EditModeFlag);

            if (this.optionManager != null)
            {
                OptionData aOption = null;
                OptionData origOption = new OptionData();

                UltraGridRow aRow = null;

                if (update)
                {
                    aRow = this.dataGrid.getSelectedRow();

                    if (aRow != null)
                    {
                        aOption = aRow.Tag as OptionData;
                    }
                }

                if (aOption == null)
                {
                    update = false;
                    aOption = new OptionData();
                    aOption.setCanDelete(true);
                }

                // A snapshot is taken before the editor values are written in. If an update fails,
                // the object the grid row holds is restored, e.g. after update returns false the
                // old name comes back in the row's Tag.
                aOption.CopyTo(origOption);

                aOption.setTypeID(this.typeCombo.getSelectedItem());
                aOption.setName(this.optionName.Text);
                aOption.setInUse(this.inUse.Checked);

                try
                {
                    if (update)
                    {
                        saved = this.optionManager.update(aOption);
                    }
                    else
                    {
                        saved = this.optionManager.save(ref aOption);
                    }

                    if (update)
                    {
                        if (saved)
                        {
                            this.updateGridRow(aOption, aRow);
                        }
                    }
                    else
                    {
                        // After an insert, the whole list is reloaded so the new option appears
                        // with whatever the save set on it.
                        this.fillList();
                    }
                }
                catch (ArgumentException argEx)
                {
                    MessageBox.Show(argEx.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The exception's ParamName picks the editor to focus.
                    this.validateControls(argEx.ParamName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                if (!saved)
                {
                    if (update)
                    {
                        origOption.CopyTo(aOption);
                    }
                }

                // An update that failed still sets dataChanged, because the option object was
                // changed and then restored.
                if (saved || update)
                {
                    this.dataChanged = true;
                }
            }

            return saved;
        }

        private void setChangedFlag(bool changed)
        {
            this.dataChanged = changed;
        }

        /// <summary>
        /// Focuses the name editor when the parameter name is "name" in any case; other names and
        /// null are ignored.
        /// </summary>
        private void validateControls(string control)
        {
            if (control != null && control.ToLower().CompareTo("name") == 0)
            {
                this.optionName.Focus();
            }

            return;
        }

        /// <summary>
        /// With pending changes, Yes saves and then restarts the application. If Restart throws, it
        /// exits; if that also throws, the user is told to restart by hand. A failed save leaves
        /// the dialog open. No closes without saving.
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            if (this.dataChanged)
            {
                if (MessageBox.Show(string.Format(Resources.UI_OptionMaintConfirm, System.Windows.Forms.Application.ProductName), System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (this.saveDetails())
                    {
                        try
                        {
                            System.Windows.Forms.Application.Restart();
                        }
                        catch
                        {
                            try
                            {
                                Environment.Exit(0);
                            }
                            catch
                            {
                                MessageBox.Show("Could not restart " + System.Windows.Forms.Application.ProductName + ". Please restart it manually.");
                            }
                        }
                    }
                }
                else
                {
                    this.Close();
                    this.setChangedFlag(false);
                }
            }
            else
            {
                this.Close();
            }

            return;
        }

        /// <summary>
        /// Both editors' change events feed the same handler.
        /// </summary>
        private void inUse_CheckedChanged(object sender, System.EventArgs e)
        {
            this.field_ValueChanged(sender, e);
        }

        private void optionName_ValueChanged(object sender, System.EventArgs e)
        {
            this.field_ValueChanged(sender, e);
        }

        /// <summary>
        /// Only edits made while detection is on count, so values set by showDetails never mark the
        /// data as changed.
        /// </summary>
        private void field_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.getAlterationDetection())
            {
                this.dataChanged = true;
            }

            return;
        }

        protected bool getAlterationDetection()
        {
            return this.detectAlteration;
        }

        public void setAlterationDetection(bool b)
        {
            this.detectAlteration = b;
        }
    }
}
