/*
 * A dialog shows dated holiday entitlement entries (month, day and pro-rata value) in a grid, and
 * lets the user add, change or delete them and edit the normal annual entitlement. The constructor
 * builds the controls and grid columns. Load reads the normal entitlement and fills the grid
 * through the entitlements manager, which setConnectionManager should equip before the form loads.
 * Each grid row's Tag holds its EntitlementsData, and activating a row copies that object into the
 * detail editors. New and Change unlock the editors and lock the grid and main buttons until the
 * detail Save or Cancel restores browsing, while the main Save stores only the normal entitlement
 * and closes with OK.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Calrinix.Forms
{
	/// <summary>
	/// A form that allows the maintainance of holiday entitlement periods and values.
	/// </summary>
	public class HolidayEntitlementMaintenanceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds eNone while browsing and eNew or eChanged while the detail editors are unlocked;
		/// saveDetails reads it to choose between inserting and updating.
		/// </summary>
		protected Calrinix.Data.Enums.EditMode editMode;
		/// <summary>
		/// Only setConnectionManager hands this manager its data-access object, and Load reads
		/// through the manager straight away.
		/// </summary>
		private Calrinix.Data.EntitlementsManagerData entManager = new Calrinix.Data.EntitlementsManagerData();
		private Calrinix.Forms.Controls.CalrinixUltraGrid dataGrid;
		private Infragistics.Win.Misc.UltraButton deleteButton;
		private Infragistics.Win.Misc.UltraButton newButton;
		private Infragistics.Win.Misc.UltraButton changeButton;
		private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel dayLabel;
		private Infragistics.Win.Misc.UltraLabel entitlementLabel;
		private Infragistics.Win.Misc.UltraLabel monthLabel;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton saveButton;
		private Calrinix.Controls.CalrinixNumericEditor month;
		private Calrinix.Controls.CalrinixNumericEditor day;
		private Calrinix.Controls.CalrinixNumericEditor entitlement;
		private Infragistics.Win.Misc.UltraButton mainCancelButton;
		private Infragistics.Win.Misc.UltraButton mainSaveButton;
		private Infragistics.Win.Misc.UltraLabel normalEntitlementLabel;
		private Calrinix.Controls.CalrinixNumericEditor normalEntitlement;
		private System.ComponentModel.Container components = null;

		public HolidayEntitlementMaintenanceForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it adds columns to the dataGrid created
			// there.
			initialiseGrid();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calrinix.Forms.HolidayEntitlementMaintenanceForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.deleteButton = new Infragistics.Win.Misc.UltraButton();
            this.newButton = new Infragistics.Win.Misc.UltraButton();
            this.changeButton = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.entitlement = new Calrinix.Controls.CalrinixNumericEditor();
            this.day = new Calrinix.Controls.CalrinixNumericEditor();
            this.month = new Calrinix.Controls.CalrinixNumericEditor();
            this.dayLabel = new Infragistics.Win.Misc.UltraLabel();
            this.entitlementLabel = new Infragistics.Win.Misc.UltraLabel();
            this.monthLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            this.mainCancelButton = new Infragistics.Win.Misc.UltraButton();
            this.mainSaveButton = new Infragistics.Win.Misc.UltraButton();
            this.normalEntitlement = new Calrinix.Controls.CalrinixNumericEditor();
            this.normalEntitlementLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entitlement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.day)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.month)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalEntitlement)).BeginInit();
            this.SuspendLayout();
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
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 34);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(311, 160);
            this.dataGrid.TabIndex = 2;
            this.dataGrid.AfterRowActivate += new System.EventHandler(this.dataGrid_AfterRowActivate);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(327, 86);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 5;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(327, 34);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(75, 23);
            this.newButton.TabIndex = 3;
            this.newButton.Text = "New";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // changeButton
            // 
            this.changeButton.Location = new System.Drawing.Point(327, 60);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(75, 23);
            this.changeButton.TabIndex = 4;
            this.changeButton.Text = "Change";
            this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
            // 
            // ultraGroupBox1
            // 
            appearance6.FontData.BoldAsString = "True";
            this.ultraGroupBox1.Appearance = appearance6;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraGroupBox1.ContentAreaAppearance = appearance7;
            this.ultraGroupBox1.Controls.Add(this.entitlement);
            this.ultraGroupBox1.Controls.Add(this.day);
            this.ultraGroupBox1.Controls.Add(this.month);
            this.ultraGroupBox1.Controls.Add(this.dayLabel);
            this.ultraGroupBox1.Controls.Add(this.entitlementLabel);
            this.ultraGroupBox1.Controls.Add(this.monthLabel);
            this.ultraGroupBox1.Controls.Add(this.cancelButton);
            this.ultraGroupBox1.Controls.Add(this.saveButton);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 202);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(394, 107);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 6;
            this.ultraGroupBox1.Text = "Holiday Entitlement Details:";
            // 
            // entitlement
            // 
            this.entitlement.Location = new System.Drawing.Point(112, 76);
            this.entitlement.MaskInput = "{LOC}nnnnnnnnnn.nn";
            this.entitlement.MaxValue = ((object)(366));
            this.entitlement.MinValue = ((object)(0));
            this.entitlement.Name = "entitlement";
            this.entitlement.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.entitlement.PromptChar = ' ';
            this.entitlement.ReadOnly = true;
            this.entitlement.Size = new System.Drawing.Size(110, 21);
            this.entitlement.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.entitlement.TabIndex = 5;
            // 
            // day
            // 
            this.day.Location = new System.Drawing.Point(112, 50);
            this.day.MaskInput = "{LOC}nnnnnnnnnn";
            this.day.MaxValue = ((object)(31));
            this.day.MinValue = ((object)(1));
            this.day.Name = "day";
            this.day.PromptChar = ' ';
            this.day.ReadOnly = true;
            this.day.Size = new System.Drawing.Size(110, 21);
            this.day.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.day.TabIndex = 3;
            // 
            // month
            // 
            this.month.Location = new System.Drawing.Point(112, 24);
            this.month.MaskInput = "{LOC}nnnnnnnnnn";
            this.month.MaxValue = ((object)(12));
            this.month.MinValue = ((object)(1));
            this.month.Name = "month";
            this.month.PromptChar = ' ';
            this.month.ReadOnly = true;
            this.month.Size = new System.Drawing.Size(110, 21);
            this.month.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.month.TabIndex = 1;
            // 
            // dayLabel
            // 
            this.dayLabel.BackColor = System.Drawing.Color.Transparent;
            this.dayLabel.Location = new System.Drawing.Point(8, 52);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.Size = new System.Drawing.Size(64, 16);
            this.dayLabel.TabIndex = 2;
            this.dayLabel.Text = "Day:";
            // 
            // entitlementLabel
            // 
            this.entitlementLabel.BackColor = System.Drawing.Color.Transparent;
            this.entitlementLabel.Location = new System.Drawing.Point(8, 78);
            this.entitlementLabel.Name = "entitlementLabel";
            this.entitlementLabel.Size = new System.Drawing.Size(64, 16);
            this.entitlementLabel.TabIndex = 4;
            this.entitlementLabel.Text = "Entitlement:";
            // 
            // monthLabel
            // 
            this.monthLabel.BackColor = System.Drawing.Color.Transparent;
            this.monthLabel.Location = new System.Drawing.Point(8, 26);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.Size = new System.Drawing.Size(64, 16);
            this.monthLabel.TabIndex = 0;
            this.monthLabel.Text = "Month:";
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(311, 76);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(311, 50);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // mainCancelButton
            // 
            this.mainCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mainCancelButton.Location = new System.Drawing.Point(207, 314);
            this.mainCancelButton.Name = "mainCancelButton";
            this.mainCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mainCancelButton.TabIndex = 8;
            this.mainCancelButton.Text = "Cancel";
            // 
            // mainSaveButton
            // 
            this.mainSaveButton.Location = new System.Drawing.Point(128, 314);
            this.mainSaveButton.Name = "mainSaveButton";
            this.mainSaveButton.Size = new System.Drawing.Size(75, 23);
            this.mainSaveButton.TabIndex = 7;
            this.mainSaveButton.Text = "Save";
            this.mainSaveButton.Click += new System.EventHandler(this.mainSaveButton_Click);
            // 
            // normalEntitlement
            // 
            this.normalEntitlement.Location = new System.Drawing.Point(152, 8);
            this.normalEntitlement.MaskInput = "{LOC}nnnnnnnnnn.nn";
            this.normalEntitlement.MaxValue = ((object)(366));
            this.normalEntitlement.MinValue = ((object)(0));
            this.normalEntitlement.Name = "normalEntitlement";
            this.normalEntitlement.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.normalEntitlement.PromptChar = ' ';
            this.normalEntitlement.Size = new System.Drawing.Size(110, 21);
            this.normalEntitlement.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.normalEntitlement.TabIndex = 1;
            // 
            // normalEntitlementLabel
            // 
            this.normalEntitlementLabel.BackColor = System.Drawing.Color.Transparent;
            this.normalEntitlementLabel.Location = new System.Drawing.Point(8, 10);
            this.normalEntitlementLabel.Name = "normalEntitlementLabel";
            this.normalEntitlementLabel.Size = new System.Drawing.Size(142, 16);
            this.normalEntitlementLabel.TabIndex = 0;
            this.normalEntitlementLabel.Text = "Normal Annual Entitlement:";
            // 
            // HolidayEntitlementMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.mainCancelButton;
            this.ClientSize = new System.Drawing.Size(410, 344);
            this.ControlBox = false;
            this.Controls.Add(this.normalEntitlement);
            this.Controls.Add(this.normalEntitlementLabel);
            this.Controls.Add(this.mainCancelButton);
            this.Controls.Add(this.mainSaveButton);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.changeButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.dataGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "HolidayEntitlementMaintenanceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Holiday Entitlement Maintenance";
            this.Load += new System.EventHandler(this.HolidayEntitlementMaintenanceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entitlement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.day)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.month)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalEntitlement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Sets the connection manager for the form.
		/// </summary>
		/// <param name="ado">The connection manager.</param>
		public void setConnectionManager(Ado.AdoConnectionManager ado)
		{
			// A null argument is ignored, so the manager keeps whatever data-access object it
			// already had.
			if(ado != null)
			{
				entManager.setEntitlementsManagerAdo(
					ado.getEntitlementsManagerAdo());
			}
		}

		/// <summary>
		/// Handler for the 'Load' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HolidayEntitlementMaintenanceForm_Load(object sender, System.EventArgs e)
		{
			if(entManager != null)
			{
				// The normal entitlement is displayed before the grid is filled.
				normalEntitlement.Value = entManager.getNormalEntitlement();
			}
			fillGrid();
		}

		/// <summary>
		/// Forces the form to exit edit mode.
		/// </summary>
		public void exitEditMode()
		{
			// Does nothing when already browsing, so repeated calls are harmless.
			if(this.editMode != Calrinix.Data.Enums.EditMode.eNone)
			{
				setReadOnly(true);
				enableButtons(true);
				this.editMode = Calrinix.Data.Enums.EditMode.eNone;
			}
		}
		
		/// <summary>
		/// Handler for the 'After Row Activated' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			// cancelButton_Click calls this handler directly with the grid and null event
			// arguments, so only the sender is relied on.
			Calrinix.Forms.Controls.CalrinixUltraGrid grid = sender as Calrinix.Forms.Controls.CalrinixUltraGrid;
			if(grid != null)
			{
				UltraGridRow row = grid.ActiveRow;
				if(row != null)
				{
					 // The Tag is set by updateGridRow; if it is not an EntitlementsData, the cast
					 // yields null and showDetails shows the defaults.
					 showDetails(row.Tag as Calrinix.Data.EntitlementsData);
				}
			}
		}

		/// <summary>
		/// Initialises the grid.
		/// </summary>
		private void initialiseGrid()
		{
			// Column order must match the fields array built in updateGridRow: month, day, then
			// entitlement.
			dataGrid.addColumn("Month" , "System.Int32");
			dataGrid.addColumn("Day" , "System.Int32");
			dataGrid.addColumn("Entitlement" , "System.Double");
			
			UltraGridColumn column = dataGrid.DisplayLayout.Bands[0].Columns["Month"];	
			column.CellAppearance.TextHAlign = HAlign.Center;

			column = dataGrid.DisplayLayout.Bands[0].Columns["Day"];	
			column.CellAppearance.TextHAlign = HAlign.Center;

			column = dataGrid.DisplayLayout.Bands[0].Columns["Entitlement"];	
			// Displays 12.5 as 12.50.
			column.Format = "0.00";
			column.CellAppearance.TextHAlign = HAlign.Center;
		}

		/// <summary>
		/// Fills the grid with current holiday entitlements.
		/// </summary>
		private void fillGrid()
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Clearing first lets this method serve as a full refresh after a save or delete
			// without duplicating rows.
			dataGrid.removeAllRows();

			ArrayList entitlementsList = entManager.getEntitlementsList();
			if(entitlementsList != null)
			{
				foreach(Calrinix.Data.EntitlementsData data in entitlementsList)
				{
					updateGridRow(data , null);
				}
				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
				// enableButtons enables Change and Delete only if the grid has an active row by
				// this point; when the list is null the buttons are left as they were.
				dataGrid.setSelectedRowIndex(0);
				enableButtons(true);
			}
			// An empty grid resets the editors to defaults instead of leaving values from a
			// deleted row on view.
			if(dataGrid.getRowCount() == 0)
			{
				showDetails(null);
			}
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Updates the grid row.
		/// </summary>
		/// <param name="data">The entitlement data.</param>
		/// <param name="gridRow">The grid row, or null to add a new row.</param>
		private void updateGridRow(Calrinix.Data.EntitlementsData data , UltraGridRow gridRow)
		{
			object [] fields = new object[3];
			fields[0] = data.getMonth();
			fields[1] = data.getDay();
			fields[2] = data.getProRataEntitlement();

			UltraGridRow row = gridRow;
			if( row != null)
			{
				// Updates the existing row in place at its ListIndex.
				dataGrid.updateRow(row.ListIndex , fields);
			}
			else
			{
				dataGrid.addRow(fields);
				// The new row is taken to be the last one, e.g. after the third add the count is 3
				// and index 2 is fetched.
				row = dataGrid.getRow(dataGrid.getRowCount() - 1);
			}
			// Links the row back to its data object, which row activation, saveDetails and
			// deleteButton_Click read.
			row.Tag = data;
		}

		/// <summary>
		/// Dispays the details of the specified object.
		/// </summary>
		/// <param name="data">The details to display.</param>
		protected void showDetails(Calrinix.Data.EntitlementsData data)
		{
			if(data != null)
			{
				month.Value = data.getMonth();
				day.Value = data.getDay();
				entitlement.Value = data.getProRataEntitlement();
			}
			else
			{
				// Defaults match the editors' minimums: 1 for month and day, 0 for entitlement.
				month.Value = 1;
				day.Value = 1;
				entitlement.Value = 0.0;
			}
		}

		/// <summary>
		/// Sets the read-only state of details controls.
		/// </summary>
		/// <param name="readOnly">True if read-only, false otherwise.</param>
		private void setReadOnly(bool readOnly)
		{
			// The editors and detail buttons are set one way and the grid and main buttons the
			// opposite way, so the user cannot switch rows or close the dialog mid-edit.
			month.ReadOnly = readOnly;
			day.ReadOnly = readOnly;
			entitlement.ReadOnly = readOnly;

			saveButton.Enabled = !readOnly;
			cancelButton.Enabled = !readOnly;

			mainSaveButton.Enabled = readOnly;
			mainCancelButton.Enabled = readOnly;
			dataGrid.Enabled = readOnly;
		}

		/// <summary>
		/// Enables/disables grid control buttons.
		/// </summary>
		/// <param name="enable">True to enable, false to disable.</param>
		private void enableButtons(bool enable)
		{
			// New follows the flag alone; Change and Delete also need an active row.
			newButton.Enabled = enable;
			if(enable && dataGrid.ActiveRow != null)
			{
				changeButton.Enabled = true;
				deleteButton.Enabled = true;
			}
			else
			{
				changeButton.Enabled = false;
				deleteButton.Enabled = false;
			}
		}

		/// <summary>
		/// Highlights/gives focus to the control specified.
		/// </summary>
		/// <param name="control">The name of the control.</param>
		private void validateControls(string control)
		{
			// Compared case-insensitively against an ArgumentException's ParamName; an unmatched
			// name leaves focus where it is.
			string controlName = control.ToLower();
			if(controlName.CompareTo("month") == 0)
			{
				month.Focus();
			}
			else if(controlName.CompareTo("day") == 0)
			{
				day.Focus();
			}
			else if(controlName.CompareTo("entitlement") == 0)
			{
				entitlement.Focus();
			}
		}

		/// <summary>
		/// Saves the entitlement details being edited.
		/// </summary>
		/// <returns>True if the operation was successful, false otherwise.</returns>
		private bool saveDetails()
		{
			// With nothing being edited there is nothing to save, which counts as success.
			if(this.editMode == Calrinix.Data.Enums.EditMode.eNone)
			{
				return true;
			}

			bool success = false;
			bool isChange = (editMode == Calrinix.Data.Enums.EditMode.eChanged);

			if(entManager != null)
			{
				Calrinix.Data.EntitlementsData data = null;
				Calrinix.Data.EntitlementsData previousData = new Calrinix.Data.EntitlementsData();
				UltraGridRow row = null;

				if(isChange)
				{
					// If no row is selected or its Tag is not an EntitlementsData, data stays null
					// and the edit is then saved as a new record.
					row = dataGrid.getSelectedRow();
					if(row != null)
					{
						data = row.Tag as Calrinix.Data.EntitlementsData;
					}
				}
				try
				{
					if(data == null)
					{
						isChange = false;
						data = new Calrinix.Data.EntitlementsData();
					}
					// The snapshot lets a failed update be undone, because data is the same object
					// held in the row's Tag.
					data.CopyTo(previousData);

					data.setMonth((int)month.Value);
					data.setDay((int)day.Value);
					data.setProRataEntitlement((double)entitlement.Value);
					// The current normal entitlement is stored on every saved record as well.
					data.setNormalEntitlement((double)normalEntitlement.Value);
					
					if(isChange)
					{
						success = entManager.update(data);
					}
					else
					{
						// The manager may replace data through the ref parameter; the grid is
						// refilled afterwards anyway.
						success = entManager.save(ref data);					
					}

					if(success)
					{
						if(isChange)
						{
							updateGridRow(data , row);
						}
						else
						{
							// A new record refreshes the whole grid rather than appending a single
							// row.
							fillGrid();
						}
					}
				}
				catch(ArgumentException argEx)
				{
					MessageBox.Show(argEx.Message, System.Windows.Forms.Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The exception's ParamName moves focus to the matching editor.
					validateControls(argEx.ParamName);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				if(!success)
				{
					// Only changes are rolled back, since a new record's data object is discarded.
					if(isChange)
					{
						previousData.CopyTo(data);
					}
				}			
			}

			return success;					
		}

		/// <summary>
		/// Handler for the 'Click' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// On failure the form stays in edit mode so the user can correct the values.
			if(saveDetails())
			{
				setReadOnly(true);
				enableButtons(true);
				this.editMode = Calrinix.Data.Enums.EditMode.eNone;
			}
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Handler for the 'Click' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			exitEditMode();
			// Redisplays the active row's stored values, discarding anything typed; after New this
			// shows the row that was active before.
			dataGrid_AfterRowActivate(dataGrid, null);
		}
		
		/// <summary>
		/// Handler for the 'Click' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void newButton_Click(object sender, System.EventArgs e)
		{
			editMode = Calrinix.Data.Enums.EditMode.eNew;
			setReadOnly(false);
			enableButtons(false);
			// New records start from the default values.
			showDetails(null);
		}

		/// <summary>
		/// Handler for the 'Click' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void changeButton_Click(object sender, System.EventArgs e)
		{
			// Change keeps the displayed row's values as the starting point.
			editMode = Calrinix.Data.Enums.EditMode.eChanged;
			setReadOnly(false);
			enableButtons(false);
		}

		/// <summary>
		/// Handler for the 'Click' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			UltraGridRow row = dataGrid.getSelectedRow();
			if(row != null)
			{
				if(MessageBox.Show("Are you sure you wish to delete this record?",
					System.Windows.Forms.Application.ProductName,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Cast to BaseData, which is enough to obtain the identifier.
					Calrinix.Data.BaseData data = row.Tag as Calrinix.Data.BaseData;
					if((data != null) 
						&& deleteData(data.getID()))
					{
						fillGrid();
					}
				}
			}
		}

		/// <summary>
		/// Deletes existing data object with the identifier specified.
		/// </summary>
		/// <param name="id">The identifier of the object.</param>
		/// <returns>True if deleted, false otherwise.</returns>
		private bool deleteData(long id)
		{
			bool success = true;
			if(entManager != null)
			{
				try
				{
					// The manager's result decides whether the caller refills the grid.
					success = entManager.delete(id);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return success;
		}

		/// <summary>
		/// Handler for the 'Click' event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mainSaveButton_Click(object sender, System.EventArgs e)
		{
			if(entManager != null)
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					// The dialog closes only when the manager reports success; a false result
					// leaves it open without a message.
					if(entManager.setNormalEntitlement((double)normalEntitlement.Value))
					{
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

	}
}
