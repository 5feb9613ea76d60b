/*
 * A dialog for maintaining holiday years: a grid lists them and a details panel shows the name and
 * start and end dates of the active row. Each grid row's Tag holds its HolidayYearData. Row
 * activation, saving, deleting and assigning all read that Tag. Callers must call
 * setConnectionManager before the form loads, because the Load handler fills the grid through the
 * holiday manager. The editMode field, together with setReadOnly and enableButtons, switches the
 * form between browsing and editing. Saving writes the control values into the data object and
 * restores its old values if an update fails.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Ado;
using Calrinix.Forms.Controls;

namespace Calrinix.Forms
{	
	public class HolidayYearMaintenanceForm : System.Windows.Forms.Form
	{
		#region Declarations
		/// <summary>
		/// None while browsing; newButton_Click sets New; exitEditMode and a successful save return
		/// it to None.
		/// </summary>
		protected EditMode editMode;
		/// <summary>
		/// Stays null until setConnectionManager; assignButton_Click does nothing while it is null.
		/// </summary>
		private AdoConnectionManager adoManager;
		/// <summary>
		/// Created with the form but only given its data accessor in setConnectionManager.
		/// </summary>
		private HolidayYearManagerData holidayManager = new HolidayYearManagerData();
		private EmployeeAttendanceManagerData attendanceManager = new EmployeeAttendanceManagerData();
		#endregion

		#region Control Declarations
		private Infragistics.Win.Misc.UltraButton deleteButton;
		private Calrinix.Forms.Controls.CalrinixUltraGrid dataGrid;
		private Calrinix.Forms.Controls.CalrinixGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton saveButton;
		private Infragistics.Win.Misc.UltraButton closeButton;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.Misc.UltraLabel startLabel;
		private Infragistics.Win.Misc.UltraLabel endLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor yearname;
		private Infragistics.Win.Misc.UltraLabel nameLabel;
		private Infragistics.Win.Misc.UltraButton newButton;
		private Infragistics.Win.Misc.UltraButton assignButton;
		private System.ComponentModel.IContainer components;
		#endregion
		
		#region Constructor
		public HolidayYearMaintenanceForm()
		{
			InitializeComponent();

			// Must run after InitializeComponent creates dataGrid; these column captions are the
			// keys that newButton_Click later passes to getCellValue.
			initialiseGrid();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolidayYearMaintenanceForm));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dataButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dataButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.deleteButton = new Infragistics.Win.Misc.UltraButton();
			this.newButton = new Infragistics.Win.Misc.UltraButton();
			this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
			this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.startLabel = new Infragistics.Win.Misc.UltraLabel();
			this.endLabel = new Infragistics.Win.Misc.UltraLabel();
			this.yearname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.nameLabel = new Infragistics.Win.Misc.UltraLabel();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.saveButton = new Infragistics.Win.Misc.UltraButton();
			this.closeButton = new Infragistics.Win.Misc.UltraButton();
			this.assignButton = new Infragistics.Win.Misc.UltraButton();
			( (System.ComponentModel.ISupportInitialize)( this.dataGrid ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.ultraGroupBox1 ) ).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.endDate ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.startDate ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.yearname ) ).BeginInit();
			this.SuspendLayout();
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point( 327, 34 );
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size( 75, 23 );
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler( this.deleteButton_Click );
			// 
			// newButton
			// 
			this.newButton.Location = new System.Drawing.Point( 327, 8 );
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size( 75, 23 );
			this.newButton.TabIndex = 2;
			this.newButton.Text = "New";
			this.newButton.Click += new System.EventHandler( this.newButton_Click );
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
			appearance3.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 89 ) ) ) ), ( (int)( ( (byte)( 135 ) ) ) ), ( (int)( ( (byte)( 214 ) ) ) ) );
			appearance3.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 7 ) ) ) ), ( (int)( ( (byte)( 59 ) ) ) ), ( (int)( ( (byte)( 150 ) ) ) ) );
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 89 ) ) ) ), ( (int)( ( (byte)( 135 ) ) ) ), ( (int)( ( (byte)( 214 ) ) ) ) );
			appearance4.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 7 ) ) ) ), ( (int)( ( (byte)( 59 ) ) ) ), ( (int)( ( (byte)( 150 ) ) ) ) );
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 251 ) ) ) ), ( (int)( ( (byte)( 230 ) ) ) ), ( (int)( ( (byte)( 148 ) ) ) ) );
			appearance5.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 238 ) ) ) ), ( (int)( ( (byte)( 149 ) ) ) ), ( (int)( ( (byte)( 21 ) ) ) ) );
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance5;
			this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dataGrid.Location = new System.Drawing.Point( 8, 8 );
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size( 311, 160 );
			this.dataGrid.TabIndex = 0;
			this.dataGrid.AfterRowActivate += new System.EventHandler( this.dataGrid_AfterRowActivate );
			// 
			// ultraGroupBox1
			// 
			appearance6.FontData.BoldAsString = "True";
			this.ultraGroupBox1.Appearance = appearance6;
			this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
			appearance7.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox1.ContentAreaAppearance = appearance7;
			this.ultraGroupBox1.Controls.Add( this.endDate );
			this.ultraGroupBox1.Controls.Add( this.startDate );
			this.ultraGroupBox1.Controls.Add( this.startLabel );
			this.ultraGroupBox1.Controls.Add( this.endLabel );
			this.ultraGroupBox1.Controls.Add( this.yearname );
			this.ultraGroupBox1.Controls.Add( this.nameLabel );
			this.ultraGroupBox1.Controls.Add( this.cancelButton );
			this.ultraGroupBox1.Controls.Add( this.saveButton );
			this.ultraGroupBox1.Location = new System.Drawing.Point( 8, 176 );
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size( 394, 107 );
			this.ultraGroupBox1.TabIndex = 1;
			this.ultraGroupBox1.Text = "Holiday Year Details:";
			this.ultraGroupBox1.SupportThemes = false;
			// 
			// endDate
			// 
			this.endDate.AllowNull = false;
			this.endDate.BackColor = System.Drawing.SystemColors.Window;
			this.endDate.DateButtons.Add( dataButton1 );
			this.endDate.Location = new System.Drawing.Point( 112, 76 );
			this.endDate.Name = "endDate";
			this.endDate.NonAutoSizeHeight = 23;
			this.endDate.ReadOnly = true;
			this.endDate.Size = new System.Drawing.Size( 88, 21 );
			this.endDate.TabIndex = 5;
			// 
			// startDate
			// 
			this.startDate.AllowNull = false;
			this.startDate.BackColor = System.Drawing.SystemColors.Window;
			this.startDate.DateButtons.Add( dataButton2 );
			this.startDate.Location = new System.Drawing.Point( 112, 50 );
			this.startDate.Name = "startDate";
			this.startDate.NonAutoSizeHeight = 23;
			this.startDate.ReadOnly = true;
			this.startDate.Size = new System.Drawing.Size( 88, 21 );
			this.startDate.TabIndex = 3;
			// 
			// startLabel
			// 
			this.startLabel.BackColor = System.Drawing.Color.Transparent;
			this.startLabel.Location = new System.Drawing.Point( 8, 52 );
			this.startLabel.Name = "startLabel";
			this.startLabel.Size = new System.Drawing.Size( 60, 16 );
			this.startLabel.TabIndex = 2;
			this.startLabel.Text = "Start Date:";
			// 
			// endLabel
			// 
			this.endLabel.BackColor = System.Drawing.Color.Transparent;
			this.endLabel.Location = new System.Drawing.Point( 8, 78 );
			this.endLabel.Name = "endLabel";
			this.endLabel.Size = new System.Drawing.Size( 60, 16 );
			this.endLabel.TabIndex = 4;
			this.endLabel.Text = "End Date:";
			// 
			// yearname
			// 
			this.yearname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.yearname.Location = new System.Drawing.Point( 112, 24 );
			this.yearname.MaxLength = 50;
			this.yearname.Name = "yearname";
			this.yearname.ReadOnly = true;
			this.yearname.Size = new System.Drawing.Size( 195, 21 );
			this.yearname.TabIndex = 1;
			// 
			// nameLabel
			// 
			this.nameLabel.BackColor = System.Drawing.Color.Transparent;
			this.nameLabel.Location = new System.Drawing.Point( 8, 26 );
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size( 66, 16 );
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Name:";
			// 
			// cancelButton
			// 
			this.cancelButton.Enabled = false;
			this.cancelButton.Location = new System.Drawing.Point( 311, 76 );
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
			// 
			// saveButton
			// 
			this.saveButton.Enabled = false;
			this.saveButton.Location = new System.Drawing.Point( 311, 50 );
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size( 75, 23 );
			this.saveButton.TabIndex = 6;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler( this.saveButton_Click );
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point( 168, 288 );
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size( 75, 23 );
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "Close";
			// 
			// assignButton
			// 
			this.assignButton.Enabled = false;
			this.assignButton.Location = new System.Drawing.Point( 327, 145 );
			this.assignButton.Name = "assignButton";
			this.assignButton.Size = new System.Drawing.Size( 75, 23 );
			this.assignButton.TabIndex = 5;
			this.assignButton.Text = "Assign...";
			this.assignButton.Click += new System.EventHandler( this.assignButton_Click );
			// 
			// HolidayYearMaintenanceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 239 ) ) ) ), ( (int)( ( (byte)( 247 ) ) ) ), ( (int)( ( (byte)( 253 ) ) ) ) );
			this.ClientSize = new System.Drawing.Size( 410, 317 );
			this.ControlBox = false;
			this.Controls.Add( this.assignButton );
			this.Controls.Add( this.deleteButton );
			this.Controls.Add( this.newButton );
			this.Controls.Add( this.dataGrid );
			this.Controls.Add( this.ultraGroupBox1 );
			this.Controls.Add( this.closeButton );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "HolidayYearMaintenanceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Holiday Year Maintenance";
			this.Load += new System.EventHandler( this.HolidayYearMaintenanceForm_Load );
			( (System.ComponentModel.ISupportInitialize)( this.dataGrid ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.ultraGroupBox1 ) ).EndInit();
			this.ultraGroupBox1.ResumeLayout( false );
			this.ultraGroupBox1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.endDate ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.startDate ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.yearname ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion
		#endregion
		#region Init
		/// <summary>
		/// Call this method after creating an instance of this form.
		/// </summary>
		/// <param name="ado">The AdoConnectionManager that this form 
		/// should use to access data.</param>
		public void setConnectionManager(AdoConnectionManager ado)
		{
			this.adoManager = ado;
			// A null manager is still stored, but the data managers are then left without
			// accessors.
			if (adoManager != null)
			{
				this.holidayManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
				this.attendanceManager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
			}
		}

		private void HolidayYearMaintenanceForm_Load(object sender, System.EventArgs e)
		{
			fillGrid();
		}
		#endregion		

		#region Control Events

		/// <summary>
		/// Call this function in order to exit from the current edit mode.
		/// </summary>
		public void exitEditMode()
		{
			// The guard makes repeated calls harmless.
			if (editMode != EditMode.None)
			{
				setReadOnly(true);
				enableButtons(true);
				editMode = EditMode.None;
			}
		}

		/// <summary>
		/// Also called directly by cancelButton_Click, with null EventArgs, to reload the active
		/// row's saved values over any unsaved edits.
		/// </summary>
		private void dataGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			if (grid != null)
			{
				UltraGridRow activeRow = grid.ActiveRow;
				if (activeRow != null)
				{
					// A Tag that is not HolidayYearData becomes null here, which clears the detail
					// fields.
					showDetails(activeRow.Tag as HolidayYearData);
				}
			}
		}
		#endregion
	
		#region Functions

		private void initialiseGrid()
		{
			dataGrid.addColumn("Name", "System.String" );
			dataGrid.addColumn("Start Date", "System.DateTime" );
			dataGrid.addColumn("End Date", "System.DateTime" );
		}

		private void fillGrid()
		{
			// Rebuilds the grid from scratch, so each row Tag is a fresh object from
			// getHolidayYearList.
			dataGrid.removeAllRows();
			
			ArrayList dataList = holidayManager.getHolidayYearList();
			if (dataList != null)
			{
				foreach (HolidayYearData data in dataList)
				{
					updateGridRow(data, null);
				}
				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
				// Selects the first row before enableButtons runs, so Delete turns on only if a
				// row actually became active.
				dataGrid.setSelectedRowIndex(0);
				enableButtons(true);
			}
			// If the list is null or empty, no rows remain, and the details are reset.
			assignButton.Enabled = dataGrid.getRowCount() > 0;
			if (dataGrid.getRowCount() == 0)
			{
				showDetails(null);
			}
		}

		/// <summary>
		/// If gridRow is null, a new row is appended and then fetched back at index count minus
		/// one; otherwise the existing row is updated in place by its ListIndex.
		/// </summary>
		private void updateGridRow(HolidayYearData data, UltraGridRow gridRow)
		{
			object[] values = new object[] 
				{
					data.getName(),
					data.getStartDate(),
					data.getEndDate(),
				};
			UltraGridRow row = gridRow;
			if (row != null)
			{
				dataGrid.updateRow(row.ListIndex, values);
			}
			else
			{
				dataGrid.addRow(values);
				row = dataGrid.getRow( dataGrid.getRowCount() - 1 );
			}
			row.Tag = data;
		}

		/// <summary>
		/// Call this function to show the details of the specified holiday year
		/// data object.
		/// </summary>
		/// <param name="data">A HolidayYearData object.</param>
		protected void showDetails(HolidayYearData data)
		{
			// Null sets both dates to today rather than clearing them.
			if (data != null)
			{
				yearname.Text = data.getName();
				startDate.Value = data.getStartDate();
				endDate.Value = data.getEndDate();
			}
			else
			{
				yearname.Clear();
				startDate.Value = DateTime.Today;
				endDate.Value = DateTime.Today;
			}

		}

		/// <summary>
		/// The grid is disabled while editing so that row activation cannot overwrite the fields
		/// mid-edit.
		/// </summary>
		private void setReadOnly(bool readOnly)
		{
			yearname.ReadOnly = readOnly;
			startDate.ReadOnly = readOnly;
			endDate.ReadOnly = readOnly;
			saveButton.Enabled = !readOnly;
			cancelButton.Enabled = !readOnly;
			dataGrid.Enabled = readOnly;
		}

		private void enableButtons(bool enable)
		{
			newButton.Enabled = enable;
			if (enable && dataGrid.ActiveRow != null)
			{
				deleteButton.Enabled = true;
			}
			else
			{
				deleteButton.Enabled = false;
			}
		}

		/// <summary>
		/// Maps an ArgumentException ParamName to the control to focus, ignoring case; unknown
		/// names move no focus.
		/// </summary>
		private void validateControls(string control)
		{
			string ctrl = control.ToLower();
			if (ctrl.CompareTo("name") == 0)
			{
				yearname.Focus();
			}
			else if (ctrl.CompareTo("start date") == 0)
			{
				startDate.Focus();
			}
			else if (ctrl.CompareTo("end date") == 0)
			{
				endDate.Focus();
			}
		}

		private bool saveDetails()
		{
			// Treats having nothing to save as success so the caller still leaves edit mode.
			if (editMode == EditMode.None)
			{
				return true;
			}

			bool result = false;
			bool edit = editMode == EditMode.Edit;

			if (holidayManager != null)
			{
				HolidayYearData data = null;
				// Snapshot taken before the controls are written into data, so a failed update can
				// restore the object that the grid row still references.
				HolidayYearData dataCopy = new HolidayYearData();
				UltraGridRow activeRow = null;
				if (edit)
				{
					activeRow = dataGrid.getSelectedRow();
					if (activeRow != null)
					{
						data = activeRow.Tag as HolidayYearData;
					}
				}
				try
				{
					// In Edit mode with no selected row, the save falls back to inserting a new
					// record.
					if (data == null)
					{
						edit = false;
						data = new HolidayYearData();
					}

					data.CopyTo(dataCopy);

					data.setName(yearname.Text);
					// The date controls disallow null, so the casts expect a DateTime.
					data.setStartDate((DateTime)startDate.Value);
					data.setEndDate((DateTime)endDate.Value);

					if (edit)
					{
						result = holidayManager.update(data);
					}
					else
					{
						// Passed by ref so the manager can hand back a replaced object; after an
						// insert the whole grid is refilled rather than one row appended.
						result = holidayManager.save(ref data);
					}

					if (result)
					{
						if (edit)
						{
							updateGridRow(data, activeRow);
						}
						else
						{
							fillGrid();
						}
					}
				}
				catch (ArgumentException excp)
				{
					MessageBox.Show(excp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Moves focus to the field that the exception names.
					validateControls(excp.ParamName);
				}
				catch (Exception excp)
				{
					MessageBox.Show(excp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Only an edited object is rolled back; a new object that failed is simply
				// dropped.
				if (!result)
				{
					if (edit)
					{
						dataCopy.CopyTo(data);
					}
				}
			}

			return result;
		}
		#endregion

		#region Button Events
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			exitEditMode();
			dataGrid_AfterRowActivate(dataGrid, null);
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// If saveDetails fails, the form stays in edit mode so the user can correct the
			// values.
			this.Cursor = Cursors.WaitCursor;

			if (saveDetails())
			{
				setReadOnly(true);
				enableButtons(true);
				editMode = EditMode.None;
			}

			this.Cursor = Cursors.Default;
		}

		private void newButton_Click(object sender, System.EventArgs e)
		{
			editMode = EditMode.New;
			setReadOnly(false);
			enableButtons(false);
			yearname.Focus();
			int newYear;
			DateTime yearStart, yearEnd;
			// Proposes the year after the first grid row: a row running from 1 April of Y to 31
			// March of Y+1 gives 1 April Y+1 to 31 March Y+2, named Y+1.
			UltraGridRow row = dataGrid.getRow(0);
			if (row != null)
			{
				int index = row.ListIndex;
				yearStart = (DateTime)dataGrid.getCellValue(index, "Start Date");
				yearEnd = (DateTime)dataGrid.getCellValue(index, "End Date");
				yearStart = yearStart.AddYears(1);
				yearEnd = yearEnd.AddYears(1);
				newYear = yearStart.Year;
			}
			else
			{
				// With no rows, the proposal is the current calendar year, from 1 January to 31
				// December.
				newYear = DateTime.Today.Year;
				yearStart = new DateTime(newYear, 1, 1);
				yearEnd = new DateTime(newYear, 12, 31);
			}
			yearname.Text = newYear.ToString();
			startDate.Value = yearStart;
			endDate.Value = yearEnd;
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			UltraGridRow row = dataGrid.getSelectedRow();
			if (row != null && MessageBox.Show("Are you sure you wish to delete this record?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				BaseData data = row.Tag as BaseData;
				if (data != null && deleteData(data.getID()))
				{
					fillGrid();
				}
			}
		}

		private bool deleteData(long id)
		{
			// Starts as true and stays true when delete throws, so the caller refills the grid in
			// that case as well.
			bool result = true;
			if (holidayManager != null)
			{
				try
				{
					result = holidayManager.delete(id);
				}
				catch (Exception excp)
				{
					MessageBox.Show(excp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return result;
		}

		private void assignButton_Click(object sender, System.EventArgs e)
		{
			UltraGridRow row = dataGrid.getSelectedRow();
			if (row != null && this.adoManager != null)
			{
				HolidayYearData holidayYear = row.Tag as HolidayYearData;
				if (holidayYear != null && MessageBox.Show("Are you sure you wish to assign this holiday year to all of the employees?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.Cursor = Cursors.WaitCursor;
					try
					{
						EmployeeManagerData employeeManager = new EmployeeManagerData();
						employeeManager.setEmployeeManagerAdo(adoManager.getEmployeeManagerAdo());
						// Fetches the employees with empty strings, false, zeros and null as the
						// search arguments; the loop assigns the year to every employee in the
						// returned list.
						ArrayList list = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, false, 0, 0, 0, 0, null);
						EmployeeHolidayYearManagerData empHolidayManager = new EmployeeHolidayYearManagerData();
						empHolidayManager.setEmployeeHolidayYearManagerAdo(adoManager.getEmployeeHolidayYearManagerAdo());
						EmployeeEntitlementManagerData empEntitlementManager = new EmployeeEntitlementManagerData();
						empEntitlementManager.setEmployeeEntitlementManagerAdo(adoManager.getEmployeeEntitlementManagerAdo());

						if (list != null)
						{
							EmployeeHolidayYearData empHolidayYear = null;
							EmployeeEntitlementData empEntitlement = null;
							long holidayYearId = holidayYear.getID();
							foreach (EmployeeData employee in list)
							{
								long employeeId = employee.getID();
								// Employees who already have a record for this year are skipped,
								// so running Assign again only adds records that are missing.
								empHolidayYear = empHolidayManager.getHolidayYear(employeeId, holidayYearId);
								if (empHolidayYear == null)
								{
									empEntitlement = empEntitlementManager.getEntitlement(employeeId, "Holiday");
									empHolidayYear = new EmployeeHolidayYearData();
									empHolidayYear.setCalrinixID(employeeId);
									empHolidayYear.setHolidayYearID(holidayYearId);
									// Copies the employee's "Holiday" entitlement, or 0 when they
									// have none.
									empHolidayYear.setEntitlement(empEntitlement == null ? 0 : empEntitlement.getEntitlement());
									empHolidayManager.save(ref empHolidayYear);
								}
							}
						}
					}
					catch (ArgumentException excp)
					{
						MessageBox.Show(excp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					catch (Exception excp)
					{
						MessageBox.Show(excp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					this.Cursor = Cursors.Default;
					// Shown after the try block, so it also appears after an exception has been
					// reported.
					MessageBox.Show("The holiday year has been assigned to the employees.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
				}
			}
		}

		#endregion
	}
}
