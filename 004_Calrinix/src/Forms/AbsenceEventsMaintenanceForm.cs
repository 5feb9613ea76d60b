/*
 * Maintains absence events and two company-level switches in one dialog. On load it reads the
 * single company record, copies its feature and download flags into the checkboxes, enables or
 * disables the event controls to match, and fills the grid from the absence event manager. Add,
 * edit and double-click open an edit dialog and then reload the whole grid; remove either deletes
 * an event or, when it cannot be deleted, marks it not in use. OK saves the download flag, but a
 * changed feature flag first asks for confirmation, then saves both flags and restarts the
 * application. Load reads through managers whose data access setManagers supplies, so that call
 * comes before the form is shown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calrinix.Ado;
using Calrinix.Forms;
using Calrinix.Controls;
using Calrinix.Controls.Properties;
using Calrinix.Data.Descriptions;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms.Controls;
using Calrinix.Utils;
using Calrinix.Utils.Constants;
using Calrinix.Utils.DefectHandling;
using Calrinix.Utils.Enums;
using Calrinix.Utils.Logging;
using Calrinix.Utils.Messages;

namespace Calrinix.Forms
{
	public class AbsenceEventsMaintenanceForm : Form
	{
		private System.ComponentModel.IContainer components;
        private CalrinixGroupBox calrinixGroupBox1;
        private Infragistics.Win.Misc.UltraButton btnClose;

        // Variables
		protected EditMode editMode;
        /// <summary>
        /// Kept so it can be handed on to each edit dialog; the managers get their own providers
        /// from it in setManagers.
        /// </summary>
        protected AdoConnectionManager ado;

        private AbsenceEventManagerData absenceEventManager = new AbsenceEventManagerData();

        private Infragistics.Win.Misc.UltraButton btnAddEvent;
        private Infragistics.Win.Misc.UltraButton btnEditEvent;
        private Infragistics.Win.Misc.UltraButton btnRemoveEvent;
        private CalrinixUltraGrid dataGrid;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableFeature;
        private CalrinixGroupBox calrinixGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableDownloads;
        private CompanyManagerData companyManager = new CompanyManagerData();
        /// <summary>
        /// Set only on load when exactly one company exists; btnOK_Click writes both flags back
        /// through this object.
        /// </summary>
        private CompanyData company;
        /// <summary>
        /// Both initial states are captured on load so btnOK_Click can tell whether the feature
        /// checkbox was changed.
        /// </summary>
        private bool InitialFeatureEnabledState = false;
        private bool InitialEnableDownloadsState = false;
        /// <summary>
        /// Starts as a new instance and is replaced by SetApplicationData; passed unchanged to
        /// every edit dialog.
        /// </summary>
        private ApplicationData appData = new ApplicationData();
        private Infragistics.Win.Misc.UltraButton btnOK;

		public AbsenceEventsMaintenanceForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because dataGrid is created there.
			initialiseGrid();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbsenceEventsMaintenanceForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnAddEvent = new Infragistics.Win.Misc.UltraButton();
            this.btnEditEvent = new Infragistics.Win.Misc.UltraButton();
            this.btnRemoveEvent = new Infragistics.Win.Misc.UltraButton();
            this.calrinixGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.chkEnableFeature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.calrinixGroupBox2 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.chkEnableDownloads = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).BeginInit();
            this.calrinixGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox2)).BeginInit();
            this.calrinixGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(280, 428);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Cancel";
            this.btnClose.Click += new System.EventHandler(this.mainCancelButton_Click);
            // 
            // btnAddEvent
            // 
            this.btnAddEvent.Location = new System.Drawing.Point(392, 32);
            this.btnAddEvent.Name = "btnAddEvent";
            this.btnAddEvent.Size = new System.Drawing.Size(114, 23);
            this.btnAddEvent.TabIndex = 9;
            this.btnAddEvent.Text = "Add Event";
            this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
            // 
            // btnEditEvent
            // 
            this.btnEditEvent.Location = new System.Drawing.Point(392, 61);
            this.btnEditEvent.Name = "btnEditEvent";
            this.btnEditEvent.Size = new System.Drawing.Size(114, 23);
            this.btnEditEvent.TabIndex = 10;
            this.btnEditEvent.Text = "Edit Event";
            this.btnEditEvent.Click += new System.EventHandler(this.btnEditEvent_Click);
            // 
            // btnRemoveEvent
            // 
            this.btnRemoveEvent.Location = new System.Drawing.Point(392, 90);
            this.btnRemoveEvent.Name = "btnRemoveEvent";
            this.btnRemoveEvent.Size = new System.Drawing.Size(114, 23);
            this.btnRemoveEvent.TabIndex = 12;
            this.btnRemoveEvent.Text = "Remove Event";
            this.btnRemoveEvent.Click += new System.EventHandler(this.btnRemoveEvent_Click);
            // 
            // calrinixGroupBox1
            // 
            appearance1.FontData.BoldAsString = "True";
            this.calrinixGroupBox1.Appearance = appearance1;
            this.calrinixGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.calrinixGroupBox1.ContentAreaAppearance = appearance2;
            this.calrinixGroupBox1.Controls.Add(this.dataGrid);
            this.calrinixGroupBox1.Controls.Add(this.btnAddEvent);
            this.calrinixGroupBox1.Controls.Add(this.btnRemoveEvent);
            this.calrinixGroupBox1.Controls.Add(this.btnEditEvent);
            this.calrinixGroupBox1.Location = new System.Drawing.Point(12, 113);
            this.calrinixGroupBox1.Name = "calrinixGroupBox1";
            this.calrinixGroupBox1.Size = new System.Drawing.Size(531, 306);
            this.calrinixGroupBox1.SupportThemes = false;
            this.calrinixGroupBox1.TabIndex = 14;
            this.calrinixGroupBox1.Text = "Absence Events";
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance3.BackColor2 = System.Drawing.Color.Yellow;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance5.BackColor = System.Drawing.Color.FromArgb(89, 135, 214);
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(7, 59, 150);
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.Name = "Arial";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance6.BackColor = System.Drawing.Color.FromArgb(89, 135, 214);
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(7, 59, 150);
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.Color.FromArgb(251, 230, 148);
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(238, 149, 21);
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(19, 32);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(356, 253);
            this.dataGrid.TabIndex = 13;
            this.dataGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.dataGrid_DoubleClickRow);
            // 
            // chkEnableFeature
            // 
            this.chkEnableFeature.Location = new System.Drawing.Point(31, 28);
            this.chkEnableFeature.Name = "chkEnableFeature";
            this.chkEnableFeature.Size = new System.Drawing.Size(213, 20);
            this.chkEnableFeature.TabIndex = 15;
            this.chkEnableFeature.Text = "Enable Absence Events feature";
            this.chkEnableFeature.CheckedChanged += new System.EventHandler(this.chkEnableFeature_CheckedChanged);
            // 
            // calrinixGroupBox2
            // 
            appearance8.FontData.BoldAsString = "True";
            this.calrinixGroupBox2.Appearance = appearance8;
            this.calrinixGroupBox2.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor = System.Drawing.Color.SteelBlue;
            this.calrinixGroupBox2.ContentAreaAppearance = appearance9;
            this.calrinixGroupBox2.Controls.Add(this.chkEnableDownloads);
            this.calrinixGroupBox2.Controls.Add(this.chkEnableFeature);
            this.calrinixGroupBox2.Location = new System.Drawing.Point(12, 12);
            this.calrinixGroupBox2.Name = "calrinixGroupBox2";
            this.calrinixGroupBox2.Size = new System.Drawing.Size(531, 95);
            this.calrinixGroupBox2.SupportThemes = false;
            this.calrinixGroupBox2.TabIndex = 16;
            this.calrinixGroupBox2.Text = "General Settings";
            // 
            // chkEnableDownloads
            // 
            this.chkEnableDownloads.Location = new System.Drawing.Point(31, 54);
            this.chkEnableDownloads.Name = "chkEnableDownloads";
            this.chkEnableDownloads.Size = new System.Drawing.Size(213, 20);
            this.chkEnableDownloads.TabIndex = 16;
            this.chkEnableDownloads.Text = "Download new events from CALRINIX";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(199, 428);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AbsenceEventsMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            this.ClientSize = new System.Drawing.Size(555, 461);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.calrinixGroupBox2);
            this.Controls.Add(this.calrinixGroupBox1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AbsenceEventsMaintenanceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Absence Events Maintenance";
            this.Load += new System.EventHandler(this.AbsenceEventsMaintenanceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox1)).EndInit();
            this.calrinixGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox2)).EndInit();
            this.calrinixGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

        public void SetApplicationData(ApplicationData data)
        {
            appData = data;
        }

        /// <summary>
        /// Leaves chkEnableFeature, OK and Cancel enabled, so the user can turn the feature back on
        /// and still leave the dialog.
        /// </summary>
        public void SetFormEnabledState(bool state)
        {
            this.btnAddEvent.Enabled = state;
            this.btnEditEvent.Enabled = state;
            this.btnRemoveEvent.Enabled = state;
            this.dataGrid.Enabled = state;
            this.chkEnableDownloads.Enabled = state;
        }
        /// <summary>
        /// A subroutine to initialise the select grid
        /// </summary>
        private void initialiseGrid()
        {
            // Column order must match the value array built in updateGridRow, since rows are added
            // by position.
            dataGrid.addColumn("Name", "System.String");
            dataGrid.addColumn("Event Date", "System.DateTime");
            dataGrid.addColumn("Absence Date", "System.DateTime");
            dataGrid.addColumn("In Use", "System.Boolean");
        }


        /// <summary>
        /// A subroutine to populate the grid with data if any exist
        /// </summary>
        private void fillGrid()
        {
            // Clears first so each reload after an add, edit or remove rebuilds the grid without
            // duplicate rows.
            dataGrid.removeAllRows();

            ArrayList absenceEventList = absenceEventManager.getAbsenceEventList();

            // A null list leaves the grid empty after the clear above.
            if (absenceEventList != null)
            {
                // Cycle through the datatable rows and add them to the grid control.
                foreach (AbsenceEventData data in absenceEventList)
                {
                    updateGridRow(data, null);
                }

                // Auto-resize the grid
                dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

                // Select the first row
                dataGrid.setSelectedRowIndex(0);
            }
        }

        /// <summary>
        /// Updates the given row in place, or appends a new row when gridRow is null; either way
        /// the event object is attached to the row so the button handlers can read it back.
        /// </summary>
        private void updateGridRow(AbsenceEventData data, Infragistics.Win.UltraWinGrid.UltraGridRow gridRow)
        {
            // Values follow the column order from initialiseGrid: name, event date, absence date,
            // in-use flag.
            object[] gridRowValues = {
                data.EventName,
                data.EventDate,
                data.ExpectedAbsenceDate,
                data.InUse
            };

            // If we have been passed a grid row then update it
            if (gridRow != null)
            {
                dataGrid.updateRow(gridRow.ListIndex, gridRowValues);
            }
            else
            {
                // If we havent been passed a grid row then add one
                dataGrid.addRow(gridRowValues);
                // The new row is taken as the last one; for example, after a third row is added
                // the count is 3 and index 2 is fetched.
                gridRow = dataGrid.getRow(dataGrid.getRowCount() - 1);
            }

            // Handlers check that Tag holds exactly an AbsenceEventData before acting on a row.
            gridRow.Tag = data;
        }

        private void AbsenceEventsMaintenanceForm_Load(object sender, System.EventArgs e)
        {
            ArrayList companyList = companyManager.getCompanyList();

            // Exactly one company is required; zero or several companies are reported as a problem
            // and the form is closed.
            if (companyList != null && companyList.Count == 1)
            {
                bool AbsenceEventsEnabled = ((CompanyData)companyList[0]).getAbsenceEventsEnabled();
                bool AbsenceEventsDownloadsEnabled = ((CompanyData)companyList[0]).getAbsenceEventsDownloadsEnabled();
                // Setting Checked below can raise CheckedChanged, which applies the same enabled
                // state again.
                SetFormEnabledState(AbsenceEventsEnabled);
                this.chkEnableFeature.Checked = AbsenceEventsEnabled;
                this.chkEnableDownloads.Checked = AbsenceEventsDownloadsEnabled;
                // Recorded for comparison in btnOK_Click.
                this.InitialFeatureEnabledState = AbsenceEventsEnabled;
                this.InitialEnableDownloadsState = AbsenceEventsDownloadsEnabled;
                this.company = (CompanyData)companyList[0];
            }
            else
            {
                ProblemReporter.ReportProblemGUI(new ApplicationException("No company in the database"), true);
                this.Close();
            }

            fillGrid();
        }

        public void setManagers(AdoConnectionManager ado)
        {
            // Stored for the edit dialogs as well as for supplying the two managers below.
            this.ado = ado;

            // Supply our managers with their correct ADO providers

            this.absenceEventManager.setAbsenceEventManagerAdo(this.ado.getAbsenceEventManagerAdo());
            this.companyManager.setCompanyManagerAdo(this.ado.getCompanyManagerAdo());
        }

        private void mainSaveButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mainCancelButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnAddEvent_Click(object sender, System.EventArgs e)
        {
            // No event is set on the dialog, so it opens for a new event; the grid is reloaded
            // whatever the dialog result.
            AbsenceEventsEditForm form = new AbsenceEventsEditForm();
            form.setConnectionManager(this.ado);
            form.setApplicationData(appData);
            form.ShowDialog();
            fillGrid();
        }

        private void btnEditEvent_Click(object sender, System.EventArgs e)
        {
            object row = this.dataGrid.getSelectedRow();

            // Accepts only a row whose exact type is UltraGridRow and whose Tag is exactly
            // AbsenceEventData; anything else shows the no-selection message.
            if ((row != null) && (row.GetType() == typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) && ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag != null) && ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag.GetType() == typeof(AbsenceEventData)))
            {
                AbsenceEventData selectedEvent = (row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag as AbsenceEventData;

                AbsenceEventsEditForm form = new AbsenceEventsEditForm();
                form.setConnectionManager(this.ado);
                form.setAbsenceEvent(selectedEvent);
                form.setApplicationData(appData);
                form.ShowDialog();
                fillGrid();
            }
            else
            {
                MessageBox.Show(Resources.UI_AE_NoEventSelected, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGrid.Focus();
            }
        }

        private void btnRemoveEvent_Click(object sender, System.EventArgs e)
        {
            object row = this.dataGrid.getSelectedRow();

            if ((row != null) && (row.GetType() == typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) && ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag != null) && ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag.GetType() == typeof(AbsenceEventData)))
            {
                AbsenceEventData selectedEvent = (row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag as AbsenceEventData;

                // Events that cannot be deleted are offered a soft removal instead.
                if (selectedEvent.CanDelete)
                {
					// Button2 makes No the default answer, so pressing Enter does not delete.
					if (MessageBox.Show(string.Format(Resources.UI_AE_RemoveEventConfirmation, ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag as AbsenceEventData).EventName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Deletes by id, then reloads so the removed row disappears.
                        absenceEventManager.delete(selectedEvent.id);
                        fillGrid();
                    }
                }
                else
                {
					// Answering Yes clears the in-use flag and saves it, keeping the event but
					// showing it as not in use after the reload.
					if (MessageBox.Show(Resources.UI_AE_CantDelete, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
                        selectedEvent.InUse = false;
                        absenceEventManager.update(selectedEvent);
                        fillGrid();
					}
                }
            }
            else
            {
                MessageBox.Show(Resources.UI_AE_NoEventSelected, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGrid.Focus();
            }
        }

        private void dataGrid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            object row = e.Row;

            // Same checks as Edit Event, but a double-click on a row that fails them does nothing
            // and shows no message.
            if ((row != null) && (row.GetType() == typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) && ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag != null) && ((row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag.GetType() == typeof(AbsenceEventData)))
            {
                AbsenceEventData selectedEvent = (row as Infragistics.Win.UltraWinGrid.UltraGridRow).Tag as AbsenceEventData;

                AbsenceEventsEditForm form = new AbsenceEventsEditForm();
                form.setConnectionManager(this.ado);
                form.setAbsenceEvent(selectedEvent);
                form.setApplicationData(appData);
                form.ShowDialog();
                fillGrid();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A changed feature flag takes a separate path that needs confirmation and a restart.
            if (this.chkEnableFeature.Checked != this.InitialFeatureEnabledState)
            {
                MessageDialogue md = new MessageDialogue();
                md.MessageSubject = "Are you sure?";
                md.ShowNegativeResponseButton = true;
                md.ShowYesNoInsteadOfOkCancel = true;
                if(this.chkEnableFeature.Checked)
                    md.Message = Resources.UI_AE_ConfirmTurnOn;
                else
                    md.Message = Resources.UI_AE_ConfirmTurnOff;
                // On Yes both checkbox values are saved before the restart; on No nothing is saved
                // and the dialog stays open.
                if(md.ShowDialog() == DialogResult.Yes)
                {
                    this.company.setAbsenceEventsEnabled(this.chkEnableFeature.Checked);
                    this.company.setAbsenceEventsDownloadsEnabled(this.chkEnableDownloads.Checked);
                    this.companyManager.update(this.company);
                    // Application.Restart closes this instance and starts a new one, so the new
                    // feature state takes effect at startup.
                    Application.Restart();                    
                }
                // Returns without setting DialogResult, so after a No answer the user can change
                // the checkbox or cancel.
                return;
            }
                
            // With the feature flag unchanged, only the download flag is written, and the company
            // is updated even if that flag is unchanged too.
            this.company.setAbsenceEventsDownloadsEnabled(this.chkEnableDownloads.Checked);
            this.companyManager.update(this.company);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void chkEnableFeature_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables controls; nothing is saved until OK is pressed.
            SetFormEnabledState(this.chkEnableFeature.Checked);
        }
    }
}
