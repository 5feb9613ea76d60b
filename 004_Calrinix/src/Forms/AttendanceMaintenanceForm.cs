/*
 * Shows the attendance options in a grid and lets the user view and edit each option's properties:
 * holiday flag, Bradford Factor inclusion, planner colour, and SSP and SMP flags. On load the grid
 * is filled from the option manager, with each row's Tag holding its OptionData. Activating a row
 * fetches that option's properties from the properties manager into the details group box, whose
 * Tag keeps the loaded properties object for saving. Update unlocks the details area, Save writes
 * the edits back, and Cancel reloads the active row. The dataChanged and dataSaved flags decide
 * whether closing asks to save and restart the application.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix.Utils;

namespace Calrinix.Forms
{
	/// <summary>
	/// Maintains the properties of the attendance options.
	/// </summary>
	public class AttendanceMaintenanceForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// NONE outside editing; the Update button switches it to UPDATE, and saveData does nothing
        /// while it is NONE.
        /// </summary>
        protected Calrinix.Data.Enums.EditMode				editMode;
        /// <summary>
        /// True once a check box or the colour changes while alteration detection is on, or after a
        /// save attempt; closing then prompts instead of closing at once.
        /// </summary>
        private   bool                      dataChanged = false;
        /// <summary>
        /// Becomes true after the first successful save and stays true, so showDetails keeps
        /// dataChanged set for the rest of the session.
        /// </summary>
        private   bool                      dataSaved = false;
        /// <summary>
        /// Gates field_ValueChanged so that showDetails filling the controls in code is not counted
        /// as a user edit.
        /// </summary>
        private   bool                      detectAlteration = false;

        private Infragistics.Win.Misc.UltraButton closeButton;
        private Infragistics.Win.Misc.UltraButton updateButton;
        private Calrinix.Forms.Controls.CalrinixUltraGrid dataGrid;

        private Infragistics.Win.Misc.UltraLabel			colourLabel;
        private Infragistics.Win.Misc.UltraButton			cancelButton;
        private Infragistics.Win.Misc.UltraButton			saveButton;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor			bradfordFactor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor			ssp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor			smp;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker           colour;

        /// <summary>
        /// Both managers are created here; setManagers can later give them the connection manager's
        /// data access objects.
        /// </summary>
        private Calrinix.Data.OptionManagerData				optionManager = new Calrinix.Data.OptionManagerData();
        private Calrinix.Data.OptionPropertiesManagerData	propertiesManager = new Calrinix.Data.OptionPropertiesManagerData();

        private Calrinix.Forms.Controls.CalrinixGroupBox detailsGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor holiday;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AttendanceMaintenanceForm()
		{
            // Required for Windows Form Designer support
			InitializeComponent();
            // Adds the single name column before the grid receives any rows in fillList.
            initialiseGrid();
		}

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttendanceMaintenanceForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.closeButton = new Infragistics.Win.Misc.UltraButton();
            this.updateButton = new Infragistics.Win.Misc.UltraButton();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.detailsGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.holiday = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.colour = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.smp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ssp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bradfordFactor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.colourLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).BeginInit();
            this.detailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colour)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(144, 300);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Enabled = false;
            this.updateButton.Location = new System.Drawing.Point(277, 8);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(75, 23);
            this.updateButton.TabIndex = 1;
            this.updateButton.Text = "Update";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance1.BackColor2 = System.Drawing.Color.Yellow;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 8);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(261, 110);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
            // 
            // detailsGroupBox
            // 
            appearance7.FontData.BoldAsString = "True";
            this.detailsGroupBox.Appearance = appearance7;
            this.detailsGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance11.BorderColor = System.Drawing.Color.SteelBlue;
            this.detailsGroupBox.ContentAreaAppearance = appearance11;
            this.detailsGroupBox.Controls.Add(this.holiday);
            this.detailsGroupBox.Controls.Add(this.colour);
            this.detailsGroupBox.Controls.Add(this.smp);
            this.detailsGroupBox.Controls.Add(this.ssp);
            this.detailsGroupBox.Controls.Add(this.bradfordFactor);
            this.detailsGroupBox.Controls.Add(this.colourLabel);
            this.detailsGroupBox.Controls.Add(this.cancelButton);
            this.detailsGroupBox.Controls.Add(this.saveButton);
            this.detailsGroupBox.Location = new System.Drawing.Point(8, 126);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new System.Drawing.Size(344, 168);
            this.detailsGroupBox.SupportThemes = false;
            this.detailsGroupBox.TabIndex = 2;
            this.detailsGroupBox.Text = "Option Details:";
            // 
            // holiday
            // 
            this.holiday.Enabled = false;
            this.holiday.Location = new System.Drawing.Point(112, 24);
            this.holiday.Name = "holiday";
            this.holiday.Size = new System.Drawing.Size(157, 20);
            this.holiday.TabIndex = 0;
            this.holiday.Text = "Mark as a Holiday";
            this.holiday.CheckedChanged += new System.EventHandler(this.holiday_CheckedChanged);
            // 
            // colour
            // 
            this.colour.DefaultColor = System.Drawing.Color.Red;
            this.colour.Location = new System.Drawing.Point(112, 76);
            this.colour.Name = "colour";
            this.colour.Nullable = false;
            this.colour.ReadOnly = true;
            this.colour.Size = new System.Drawing.Size(144, 21);
            this.colour.TabIndex = 3;
            this.colour.Text = "Red";
            this.colour.ColorChanged += new System.EventHandler(this.colour_ColorChanged);
            // 
            // smp
            // 
            this.smp.Enabled = false;
            this.smp.Location = new System.Drawing.Point(228, 102);
            this.smp.Name = "smp";
            this.smp.Size = new System.Drawing.Size(101, 20);
            this.smp.TabIndex = 5;
            this.smp.Text = "SMP Applicable";
            this.smp.CheckedChanged += new System.EventHandler(this.smp_CheckedChanged);
            // 
            // ssp
            // 
            this.ssp.Enabled = false;
            this.ssp.Location = new System.Drawing.Point(112, 102);
            this.ssp.Name = "ssp";
            this.ssp.Size = new System.Drawing.Size(99, 20);
            this.ssp.TabIndex = 4;
            this.ssp.Text = "SSP Applicable";
            this.ssp.CheckedChanged += new System.EventHandler(this.ssp_CheckedChanged);
            // 
            // bradfordFactor
            // 
            this.bradfordFactor.Enabled = false;
            this.bradfordFactor.Location = new System.Drawing.Point(112, 50);
            this.bradfordFactor.Name = "bradfordFactor";
            this.bradfordFactor.Size = new System.Drawing.Size(157, 20);
            this.bradfordFactor.TabIndex = 1;
            this.bradfordFactor.Text = "Include In Bradford Factor";
            this.bradfordFactor.CheckedChanged += new System.EventHandler(this.bradfordFactor_CheckedChanged);
            // 
            // colourLabel
            // 
            this.colourLabel.BackColor = System.Drawing.Color.Transparent;
            this.colourLabel.Location = new System.Drawing.Point(8, 78);
            this.colourLabel.Name = "colourLabel";
            this.colourLabel.Size = new System.Drawing.Size(100, 16);
            this.colourLabel.TabIndex = 2;
            this.colourLabel.Text = "Colour:";
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(260, 137);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(179, 137);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // AttendanceMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(360, 330);
            this.ControlBox = false;
            this.Controls.Add(this.detailsGroupBox);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AttendanceMaintenanceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance Maintenance";
            this.Load += new System.EventHandler(this.AttendanceMaintenanceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGroupBox)).EndInit();
            this.detailsGroupBox.ResumeLayout(false);
            this.detailsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colour)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// Sets the AdoConnectionManager to the OptionManagerAdo for transaction
        /// processing purposes.
        /// </summary>
        /// <param name="ado"></param>
        public void setManagers(Calrinix.Ado.AdoConnectionManager ado)
        {
            // A null connection manager leaves both managers with whatever data access objects
            // they already had.
            if (ado != null)
            {
                this.optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
                this.propertiesManager.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
            }
        }

        private void AttendanceMaintenanceForm_Load(object sender, System.EventArgs e)
        {
            // The grid is filled at Load, after the constructor and after any setManagers call
            // made before the form is shown.
            fillList();
        }
        
        private void dataGrid_AfterRowActivate(object sender, EventArgs e)
        {
            Calrinix.Forms.Controls.CalrinixUltraGrid grid;
            Infragistics.Win.UltraWinGrid.UltraGridRow activeRow;
            
            // The cast guards against other senders; cancelButton_Click calls this handler with
            // the grid and null event arguments, which are never read.
            grid = sender as Calrinix.Forms.Controls.CalrinixUltraGrid;
            if (grid != null)
            {
                activeRow = grid.ActiveRow;
                if (activeRow != null)
                {
                    // A Tag that is not OptionData becomes null, and showDetails then clears the
                    // details area.
                    showDetails(activeRow.Tag as Calrinix.Data.OptionData);
                }
            }
        }

        /// <summary>
        /// Initialise the Datagrid used for attendance options.
        /// </summary>
        private void initialiseGrid()
        {
            this.dataGrid.addColumn("Attendance Option", "System.String");
        }

        private void updateButton_Click(object sender, System.EventArgs e)
        {
            editMode = Calrinix.Data.Enums.EditMode.UPDATE;
            // Unlocking the details also disables the grid, so the active row, which saveData
            // reads back, cannot change during the edit.
            setReadOnly(false);
            enableButtons(false);
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // On failure the form stays in edit mode so the user can correct the values or cancel.
            if (saveData())
            {
                setReadOnly(true);
                enableButtons(true);
                editMode = Calrinix.Data.Enums.EditMode.NONE;
            }
            this.Cursor = Cursors.Default;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            exitEditMode();
            // Re-running the row handler reloads the stored properties into the controls,
            // discarding the unsaved edits.
            dataGrid_AfterRowActivate(this.dataGrid, null);
        }

        private void setReadOnly(bool readOnly)
        {
            this.colour.ReadOnly = readOnly;
            this.holiday.Enabled = !readOnly;
            this.bradfordFactor.Enabled = !readOnly;
            this.ssp.Enabled = !readOnly;
            this.smp.Enabled = !readOnly;
            this.saveButton.Enabled = !readOnly;
            this.cancelButton.Enabled = !readOnly;
            // The grid is the inverse of the details area: enabled only while the details are
            // read-only.
            this.dataGrid.Enabled = readOnly;
        }

        private void enableButtons(bool enable)
        {
            if (enable)
            {
                // Update is only enabled when a row is active, because saving needs a row to write
                // against.
                if (this.dataGrid.ActiveRow != null)
                {
                    updateButton.Enabled = true;
                }
            }
            else
            {
                updateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Exits from edit status and restores the read-only state of the
        /// details area.
        /// </summary>
        public void exitEditMode()
        {
            // Only acts when editing, so calling it in NONE mode leaves the buttons and controls
            // alone.
            if (this.editMode != Calrinix.Data.Enums.EditMode.NONE)
            {
                setReadOnly(true);
                enableButtons(true);
                this.editMode = Calrinix.Data.Enums.EditMode.NONE;
            }
        }

        /// <summary>
        /// Fills the attendance option Datagrid.
        /// </summary>
        private void fillList()
        {
            ArrayList		optionList;

            this.dataGrid.removeAllRows();

            // A null list leaves the grid empty; the row count check below then clears the details
            // area.
            optionList = this.optionManager.getOptionList(Calrinix.Data.Enums.DataOptionType.ATTENDANCE, true);
            if (optionList != null)
            {
                foreach (Calrinix.Data.OptionData data in optionList)
                {
                    updateGridRow(data);
                }
                this.dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                this.dataGrid.setSelectedRowIndex(0);
                enableButtons(true);
            }
            if (this.dataGrid.getRowCount() == 0)
            {
                showDetails(null);
            }
        }

        /// <summary>
        /// Uses the data to set the relevant rows in the Datagrid
        /// </summary>
        /// <param name="data">Data that the row is based on.</param>
        private void updateGridRow(Calrinix.Data.OptionData data)
        {
            object[] parameters = new object[1];

            parameters[0] = data.getName();
            this.dataGrid.addRow(parameters);
            // addRow appends, so the last row is the one just added; its Tag carries the
            // OptionData that row activation and saveData read back.
            this.dataGrid.Rows[this.dataGrid.getRowCount() - 1].Tag = data;
        }

        private void validateControls(string control)
        {
            // Moves focus to the colour picker when an ArgumentException names "colour" as its
            // parameter, ignoring case; any other name does nothing.
            if (control != null && control.ToLower().CompareTo("colour") == 0) { this.colour.Focus(); return; }
        }

        /// <summary>
        /// Used to show details in the details area - i.e. after an option
        /// has been selected
        /// </summary>
        protected void showDetails(Calrinix.Data.OptionData option)
        {
            bool notFound = true;
            // Detection is switched off while the controls are filled, so these assignments do not
            // mark the data as changed.
            setAlterationDetection(false);
            // After any successful save, dataChanged stays true even when the user only moves
            // between rows. For example, save option A, then select option B: dataChanged is reset
            // to true, not false.
            dataChanged = dataSaved;

            if (option != null)
            {
                if (propertiesManager != null)
                {
                    Calrinix.Data.OptionPropertiesData properties = propertiesManager.getPropertiesForOption(option.getID());
                    if (properties != null)
                    {
                        notFound = false;
                        holiday.Checked = properties.getHoliday();
                        bradfordFactor.Checked = properties.getBradfordFactor();
                        // The planner colour is stored as the integer that Color.ToArgb returns in
                        // saveData, so it maps back to the same colour.
                        colour.Color = Color.FromArgb(properties.getPlannerColour());
                        ssp.Checked = properties.getSSPApplicable();
                        smp.Checked = properties.getSMPApplicable();
                        this.detailsGroupBox.Tag = properties;
                    }
                    setAlterationDetection(true);
                }
            }

            // Covers a null option, a missing properties manager, or no stored properties.
            // Clearing the Tag makes the next save insert a new record rather than update one.
            if (notFound)
            {
                this.detailsGroupBox.Tag = null;
                holiday.Checked = false;
                bradfordFactor.Checked = false;
                colour.ResetColor();
                ssp.Checked = false;
                smp.Checked = false;
            }
        }

        /// <summary>
        /// Used internally to update OptionProperties data from the details area.
        /// </summary>
        /// <returns>bool - success indicator</returns>
        private bool saveData()
        {
            if (this.editMode == Calrinix.Data.Enums.EditMode.NONE)
            {
                return true;
            }

            bool success = false;
            // Only UPDATE mode looks up the selected row; in any other mode the option stays null
            // and the method returns false.
            bool update = (this.editMode == Calrinix.Data.Enums.EditMode.UPDATE);
            if ((optionManager != null) && (propertiesManager != null))
            {
                Calrinix.Data.OptionData option = null;
                Calrinix.Data.OptionPropertiesData properties = null;
                Calrinix.Data.OptionPropertiesData oldProperties = new Calrinix.Data.OptionPropertiesData();
                Infragistics.Win.UltraWinGrid.UltraGridRow optionRow = null;

                if (update)
                {
                    optionRow = this.dataGrid.getSelectedRow();
                    if (optionRow != null)
                    {
                        option = optionRow.Tag as Calrinix.Data.OptionData;
                    }
                }

                if (option != null)
                {
                    try
                    {
						// With no loaded properties, a new record is built for this option's ID
						// and inserted through save instead of update.
						if (this.detailsGroupBox.Tag == null)
                        {
                            update = false;
                            properties = new Calrinix.Data.OptionPropertiesData();
                            properties.setDataOptionID(option.getID());
                        }
						else
                        {
                            properties = this.detailsGroupBox.Tag as Calrinix.Data.OptionPropertiesData;
                            // The Tag object is edited in place, so a snapshot is taken first to
                            // roll it back if the update fails.
                            properties.CopyTo(oldProperties);
                        }
                        
						properties.setHoliday(holiday.Checked);
						properties.setBradfordFactor(bradfordFactor.Checked);
						properties.setPlannerColour(colour.Color.ToArgb());
						properties.setSSPApplicable(ssp.Checked);
						properties.setSMPApplicable(smp.Checked);

                        if (update)
                        {
                            success = propertiesManager.update(properties);
                        }
                        else
                        {
                            // save takes the object by reference, so the manager can replace it
                            // with the instance it stored.
                            success = propertiesManager.save(ref properties);
                        }
                    }
                    catch (System.ArgumentException aex)
                    {
                        MessageBox.Show(aex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The exception's parameter name decides which control gets focus.
                        validateControls(aex.ParamName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (success == false)
                    {
                        if (update)
                        {
                            // Restores the snapshot into the shared Tag object, so the in-memory
                            // properties again match the stored record.
                            oldProperties.CopyTo(properties);
                        }
                    }
                    // A failed insert leaves the flags alone. A failed update still sets
                    // dataChanged, and dataSaved only turns true after a success.
                    if (success || update)
                    {
                        dataSaved = dataSaved || success;
                        dataChanged = true;
                    }
                }
            }

            return success;
        }

 
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            if (this.dataChanged)
            {
				if(MessageBox.Show(string.Format(Calrinix.Controls.Properties.Resources.UI_AttendanceMaintConfirm, Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// saveData returns true when not editing, so answering Yes outside edit mode
					// goes straight to the restart. Save errors are reported inside saveData, and
					// a failed save leaves the form open.
					if(this.saveData())
					{
						try
						{
							// If Restart throws, the process exits instead; only if that also
							// throws is the user asked to restart by hand.
							Application.Restart();
						}
						catch
						{
							try
							{
								Environment.Exit(0);
							}
							catch
							{
								MessageBox.Show("Could not restart " + Application.ProductName + ". Please restart it manually.");
							}
						}
					}
				}
				else
				{
					// Declining the save closes the dialog, then clears the flag so later checks
					// see no pending change.
					this.Close();
					setChangedFlags(false);
				}
            }
            else
            {
                this.Close();
            }
        }

        private void setChangedFlags(bool changed)
        {
            this.dataChanged = changed;
        }

        private void field_ValueChanged(object sender, EventArgs e)
        {
            // Counts an edit only while detection is on, that is, after showDetails has loaded an
            // option's properties.
            if (this.getAlterationDetection())
            {
                this.dataChanged = true;
            }
        }

        protected bool getAlterationDetection()
        {
            return this.detectAlteration;
        }

        /// <summary>
        /// Public, so code outside the form can also suspend or resume change tracking.
        /// </summary>
        public void setAlterationDetection(bool b)
        {
            this.detectAlteration = b;
        }

		private void holiday_CheckedChanged(object sender, System.EventArgs e)
		{
			field_ValueChanged(sender, e);
		}

		private void bradfordFactor_CheckedChanged(object sender, System.EventArgs e)
		{
			field_ValueChanged(sender, e);
		}

		private void colour_ColorChanged(object sender, System.EventArgs e)
		{
			field_ValueChanged(sender, e);
		}

		private void ssp_CheckedChanged(object sender, System.EventArgs e)
		{
			field_ValueChanged(sender, e);
		}

		private void smp_CheckedChanged(object sender, System.EventArgs e)
		{
			field_ValueChanged(sender, e);
		}

		/// <summary>
		/// Forwards to the shared change tracker in the same way as the other check box handlers.
		/// </summary>
		private void wageDeductable_CheckedChanged(object sender, System.EventArgs e)
		{
			field_ValueChanged(sender, e);
		}
	}
}
