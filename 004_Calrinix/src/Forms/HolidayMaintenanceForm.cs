/*
 * Edits the system-parameter flag for including statutory holidays in entitlement, and the
 * durations of the statutory holidays that fall in a chosen holiday year. The caller passes a
 * connection to setManagers, which gives the parameter manager, the statutory manager and the year
 * combo their data access. On Load the form reads the parameters, fills the year list and selects
 * the current year; a change of year refills the grid. Each grid row's Tag holds its
 * HolidayStatutoryData, which delete and save read back. The form's own Tag holds the parameter
 * record ID, which save uses to choose between update and insert.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Data;
using Calrinix.Ado;

namespace Calrinix.Forms
{
	public class HolidayMaintenanceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept so addButton_Click can hand the same connection to the add dialog.
		/// </summary>
		private AdoConnectionManager adoManager;

		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton saveButton;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor includeStatutoryHolidays;
		private HolidayYearComboBox holidayYears;
		private Infragistics.Win.Misc.UltraLabel holidayYearLabel;
		private CalrinixGroupBox ultraGroupBox;
		private CalrinixUltraGrid dataGrid;
		private Infragistics.Win.Misc.UltraButton deleteButton;
		private Infragistics.Win.Misc.UltraButton addButton;
		private Infragistics.Win.Misc.UltraButton changeButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Created with the form so they are never null, but they have no data access until
		/// setManagers runs.
		/// </summary>
		private SystemParametersManagerData paramManager = new SystemParametersManagerData();
		private HolidayStatutoryManagerData statManager = new HolidayStatutoryManagerData();

		public HolidayMaintenanceForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it needs dataGrid to exist.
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidayMaintenanceForm));
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			cancelButton = new Infragistics.Win.Misc.UltraButton();
			saveButton = new Infragistics.Win.Misc.UltraButton();
			includeStatutoryHolidays = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			holidayYears = new HolidayYearComboBox();
			holidayYearLabel = new Infragistics.Win.Misc.UltraLabel();
			ultraGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
			changeButton = new Infragistics.Win.Misc.UltraButton();
			deleteButton = new Infragistics.Win.Misc.UltraButton();
			addButton = new Infragistics.Win.Misc.UltraButton();
			dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
			((System.ComponentModel.ISupportInitialize)(holidayYears)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ultraGroupBox)).BeginInit();
			ultraGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(391, 269);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(312, 269);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 2;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// includeStatutoryHolidays
			// 
			this.includeStatutoryHolidays.Location = new System.Drawing.Point(8, 8);
			this.includeStatutoryHolidays.Name = "includeStatutoryHolidays";
			this.includeStatutoryHolidays.Size = new System.Drawing.Size(247, 20);
			this.includeStatutoryHolidays.TabIndex = 0;
			this.includeStatutoryHolidays.Text = "Include Statutory Holidays in Entitlement";
			this.includeStatutoryHolidays.CheckedChanged += new System.EventHandler(this.includeStatutoryHolidays_CheckedChanged);
			// 
			// holidayYears
			// 
			this.holidayYears.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.holidayYears.Location = new System.Drawing.Point(128, 24);
			this.holidayYears.Name = "holidayYears";
			this.holidayYears.Size = new System.Drawing.Size(239, 21);
			this.holidayYears.TabIndex = 1;
			this.holidayYears.ValueChanged += new System.EventHandler(this.holidayYears_ValueChanged);
			// 
            // holidayYearLabel
			// 
			this.holidayYearLabel.BackColor = System.Drawing.Color.Transparent;
			this.holidayYearLabel.Location = new System.Drawing.Point(8, 26);
			this.holidayYearLabel.Name = "holidayYearLabel";
			this.holidayYearLabel.Size = new System.Drawing.Size(100, 16);
			this.holidayYearLabel.TabIndex = 0;
			this.holidayYearLabel.Text = "Holiday Year:";
			// 
			// ultraGroupBox
			// 
			appearance1.FontData.BoldAsString = "True";
			this.ultraGroupBox.Appearance = appearance1;
			this.ultraGroupBox.BackColor = System.Drawing.Color.Transparent;
			appearance8.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox.ContentAreaAppearance = appearance8;
			this.ultraGroupBox.Controls.Add(this.changeButton);
			this.ultraGroupBox.Controls.Add(this.deleteButton);
			this.ultraGroupBox.Controls.Add(this.addButton);
			this.ultraGroupBox.Controls.Add(this.dataGrid);
			this.ultraGroupBox.Controls.Add(this.holidayYears);
			this.ultraGroupBox.Controls.Add(this.holidayYearLabel);
			this.ultraGroupBox.Location = new System.Drawing.Point(8, 39);
			this.ultraGroupBox.Name = "ultraGroupBox";
			this.ultraGroupBox.Size = new System.Drawing.Size(458, 225);
			this.ultraGroupBox.SupportThemes = false;
			this.ultraGroupBox.TabIndex = 1;
			this.ultraGroupBox.Text = "Statutory Holidays:";
			// 
			// changeButton
			// 
			this.changeButton.Location = new System.Drawing.Point(375, 74);
			this.changeButton.Name = "changeButton";
			this.changeButton.Size = new System.Drawing.Size(75, 23);
			this.changeButton.TabIndex = 5;
			this.changeButton.Text = "Change";
			this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(375, 99);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(75, 23);
			this.deleteButton.TabIndex = 4;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(375, 50);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "New";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance31.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance31.BackColor2 = System.Drawing.Color.Yellow;
			appearance31.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance31;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			appearance32.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance32;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance33.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance33.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance33.FontData.BoldAsString = "True";
			appearance33.FontData.Name = "Arial";
			appearance33.FontData.SizeInPoints = 10F;
			appearance33.ForeColor = System.Drawing.Color.White;
			appearance33.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance33;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance34.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance34.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance34;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance19.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance19;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point(8, 50);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(359, 166);
			this.dataGrid.TabIndex = 2;
			// 
			// HolidayMaintenanceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(474, 298);
			this.ControlBox = false;
			this.Controls.Add(this.ultraGroupBox);
			this.Controls.Add(this.includeStatutoryHolidays);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.saveButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "HolidayMaintenanceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Holiday Maintenance";
			this.Load += new System.EventHandler(this.HolidayMaintenanceForm_Load);
			((System.ComponentModel.ISupportInitialize)(holidayYears)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ultraGroupBox)).EndInit();
			ultraGroupBox.ResumeLayout(false);
			ultraGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(dataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Grid Methods

		/// <summary>
		/// Builds the four grid columns. The "Duration" and "Name" names must match the cell
		/// lookups used by save, change and the checkbox handler. Duration is shown with two
		/// decimals, so 1 displays as "1.00", and that text is what save parses back.
		/// </summary>
		private void initialiseGrid()
		{
			dataGrid.addColumn("Name", "System.String");
			dataGrid.addColumn("Start Date", "System.DateTime");
			dataGrid.addColumn("End Date", "System.DateTime");
			dataGrid.addColumn("Duration", "System.Double");

			dataGrid.DataBind();

			Infragistics.Win.UltraWinGrid.UltraGridColumn durCol = dataGrid.DisplayLayout.Bands[0].Columns["Duration"];
			durCol.Format = "0.00";
			durCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

			dataGrid.DisplayLayout.Bands[0].Columns["Name"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			dataGrid.Tag = -1;
		}

		#endregion

		#region Managers

		public void setManagers(AdoConnectionManager ado)
		{
			// A null connection leaves the managers without data access.
			if (ado != null)
			{
				adoManager = ado;
				paramManager.setSystemParametersManagerAdo(ado.getSystemParametersManagerAdo());
				statManager.setHolidayStatutoryManagerAdo(ado.getHolidayStatutoryManagerAdo());
				// The year manager is held only by the combo, not by the form.
				HolidayYearManagerData yearManager = new HolidayYearManagerData();
				yearManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
				holidayYears.setManager(yearManager);
			}
		}
		#endregion

		#region Event Methods
		/// <summary>
		/// The parameters are read first. Setting the checkbox then fires its handler, but the grid
		/// has no rows yet, so no durations change. Selecting the current year refills the grid
		/// through holidayYears_ValueChanged whenever the combo's value changes.
		/// </summary>
		private void HolidayMaintenanceForm_Load(object sender, System.EventArgs e)
		{
			getHolidayParameters();
			holidayYears.getHolidayYears();
			holidayYears.selectCurrentYear();
		}
		#endregion

		#region Private Methods
		private void getHolidayParameters()
		{
			if (paramManager != null)
			{
				// Reads the parameter record with ID 0 and keeps the ID it returns in Tag for
				// saveButton_Click.
				Calrinix.Data.SystemParametersData paramData = paramManager.getSystemParameters(0);
				if (paramData != null)
				{
					includeStatutoryHolidays.Checked = paramData.getIncludeStatutoryHolidays();
					Tag = paramData.getID();
				}
			}
		}

		#endregion

		private void holidayYears_ValueChanged(object sender, System.EventArgs e)
		{
			fillGrid();
		}

		private void fillGrid()
		{
			// Rows are cleared first, so if no year is selected the grid is left empty. The delete
			// button state is recomputed on every path.
			dataGrid.removeAllRows();
			HolidayYearData yearData = holidayYears.getSelectedYear();
			if (yearData != null)
			{
				ArrayList statutoryHolidays = statManager.getHolidayStatutoryList(yearData.getStartDate(), yearData.getEndDate());
				if (statutoryHolidays != null)
				{
					foreach (HolidayStatutoryData data in statutoryHolidays)
					{
						updateGridRow(data);
					}
					dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
					dataGrid.setSelectedRowIndex(0);
				}
			}
			enableDeleteButton();
		}

		private void enableDeleteButton()
		{
			deleteButton.Enabled = dataGrid.getRowCount() > 0;
		}

		private void updateGridRow(HolidayStatutoryData data)
		{
			object[] values = { data.getName(), data.getStartDate(), data.getEndDate(), data.getDuration() };
			dataGrid.addRow(values);
			// Relies on addRow appending at the end, so the last row is the one just added.
			dataGrid.Rows[dataGrid.getRowCount() - 1].Tag = data;
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			HolidayMaintenanceAddForm form = new HolidayMaintenanceAddForm();
			form.setManagers(adoManager);
			DialogResult result = form.ShowDialog();
			if (result == DialogResult.OK)
			{
				fillGrid();
			}
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show("Are you sure you wish to delete this record?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				Infragistics.Win.UltraWinGrid.UltraGridRow row = dataGrid.getSelectedRow();
				if (row != null && statManager != null)
				{
					HolidayStatutoryData data = row.Tag as HolidayStatutoryData;
					if (data != null)
					{
						// The row leaves the grid only after the store reports that the delete
						// succeeded.
						if (statManager.delete(data.getID()))
						{
							dataGrid.DeleteSelectedRows(false);
						}
					}
				}
			}
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			if (paramManager != null && statManager != null)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					bool update = true;
					long paramID = 0;
					// If Tag was never set, paramID stays 0, the same ID used when loading.
					if (Tag != null)
					{
						paramID = (long)Tag;
					}
					Calrinix.Data.SystemParametersData paramData = paramManager.getSystemParameters(paramID);
					// If no record is found, a new one is built and inserted with save instead of
					// update.
					if (paramData == null)
					{
						paramData = new SystemParametersData();
						update = false;
					}
					paramData.setIncludeStatutoryHolidays(includeStatutoryHolidays.Checked);
					bool result = false;
					if (update)
					{
						result = paramManager.update(paramData);
					}
					else
					{
						result = paramManager.save(ref paramData);
					}
					if (result)
					{
						// Closing here does not stop the method: the duration loop below still
						// runs.
						DialogResult = DialogResult.OK;
						Close();
					}
				}
				catch (Exception ex)
				{
					// A failure is reported and the form stays open, but the duration loop below
					// still runs.
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Runs whether or not the parameter save succeeded. Each row's Duration text, for
				// example "0.50", is parsed into its data object and updated in the store. Rows
				// whose text does not parse as a number are skipped.
				for (int row = 0; row < dataGrid.Rows.Count; row++)
				{
					Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = dataGrid.Rows[row];
					if (gridRow != null)
					{
						HolidayStatutoryData data = (HolidayStatutoryData)gridRow.Tag;
						if (data != null)
						{
							Infragistics.Win.UltraWinGrid.UltraGridCell cell = gridRow.Cells["Duration"];
							double duration;
							if (double.TryParse(cell.Text, out duration))
							{
								data.setDuration(duration);
								statManager.update(data);
							}
						}
					}
				}
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the selected row's Duration cell for editing. The grid is focused before the
		/// EnterEditMode action is performed.
		/// </summary>
		private void changeButton_Click(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow row = dataGrid.getSelectedRow();
			if (row != null)
			{
				Infragistics.Win.UltraWinGrid.UltraGridCell cell = row.Cells["Duration"];
				dataGrid.ActiveRow = row;
				dataGrid.ActiveCell = cell;
				dataGrid.Focus();
				dataGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
			}
		}

		/// <summary>
		/// Overwrites every row's Duration with 1.00 when checked or 0.00 when unchecked,
		/// discarding any hand edits. The new values reach the store only when Save is pressed.
		/// </summary>
		private void includeStatutoryHolidays_CheckedChanged(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.RowsCollection rows = dataGrid.Rows;
			if (rows != null && rows.Count > 0)
			{
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in rows)
				{
					if (includeStatutoryHolidays.Checked)
					{
						Infragistics.Win.UltraWinGrid.UltraGridCell cell = row.Cells["Duration"];
						cell.Value = "1.00";
					}
					else
					{
						Infragistics.Win.UltraWinGrid.UltraGridCell cell = row.Cells["Duration"];
						cell.Value = "0.00";
					}
				}
			}
		}

	}
}
