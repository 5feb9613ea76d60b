/*
 * Dialog that lists one employee's holiday years in a grid and lets the user add, change or delete
 * a year and its entitlement. Callers should call setManagers, setEmployeeID and
 * setDefaultEntitlement before the form loads, because Load fills the grid from employeeID through
 * the managers. Each grid row keeps its EmployeeHolidayYearData in Tag; activating a row shows
 * that record in the detail controls. The buttons switch editMode, which decides which controls
 * are writable and whether saveDetails updates the selected record or saves a new one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calrinix.Data;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Ado;
using Calrinix.Forms.Controls;
using Calrinix.Data.Enums;

namespace Calrinix.Forms
{
    /// <summary>
    /// Summary description for EmployeeHolidayYearForm.
    /// </summary>
    public class EmployeeHolidayYearForm : System.Windows.Forms.Form
	{
		#region |  Modular Level Variables  |

		/// <summary>
		/// Loads, saves, updates and deletes the employee's holiday year records; its ado is set in
		/// setManagers.
		/// </summary>
		EmployeeHolidayYearManagerData	manager = new EmployeeHolidayYearManagerData();
		/// <summary>
		/// Turns a holiday year id into the name and dates shown in the grid, and is shared with
		/// the holidayYear combo.
		/// </summary>
		HolidayYearManagerData			yearManager = new HolidayYearManagerData();

		/// <summary>
		/// None while browsing, and Add or Update after New or Change; setReadOnly and saveDetails
		/// branch on it.
		/// </summary>
		protected EditMode		editMode;
		/// <summary>
		/// Entitlement shown when no record is displayed, for a new year or an empty grid.
		/// </summary>
		double					defaultEntitlement;
		#endregion

		#region |  Properties  |

		/// <summary>
		/// Owner of the listed years; it is also stamped on new records and passed to
		/// getNewEmployeeYears.
		/// </summary>
		long					employeeID;

		#endregion

		#region |  Controls  |

		private Calrinix.Forms.Controls.CalrinixUltraGrid		dataGrid;
		private Infragistics.Win.Misc.UltraButton		deleteButton;
		private Infragistics.Win.Misc.UltraButton		closeButton;
		private Infragistics.Win.Misc.UltraButton		updateButton;
		private Calrinix.Forms.Controls.CalrinixGroupBox		ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton		cancelButton;
		private Infragistics.Win.Misc.UltraButton		saveButton;
		private Infragistics.Win.Misc.UltraButton		addButton;
		private Infragistics.Win.Misc.UltraLabel		yearLabel;
		private Infragistics.Win.Misc.UltraLabel		entLabel;
		private Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox 		holidayYear;
		private Calrinix.Controls.CalrinixNumericEditor			entHoliday;


		#endregion

		#region |  Designer Generated Items  |

		private System.ComponentModel.Container components = null;

		#endregion

		#region |  Methods  |

		/// <summary>
		/// Initialises the form and the grid columns.
		/// </summary>
		public EmployeeHolidayYearForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent because dataGrid exists only once that has run.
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

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
			this.deleteButton = new Infragistics.Win.Misc.UltraButton();
			this.closeButton = new Infragistics.Win.Misc.UltraButton();
			this.updateButton = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox1 = new Calrinix.Forms.Controls.CalrinixGroupBox();
			this.holidayYear = new Calrinix.Forms.Controls.DropDownLists.HolidayYearComboBox();
			this.yearLabel = new Infragistics.Win.Misc.UltraLabel();
			this.entLabel = new Infragistics.Win.Misc.UltraLabel();
			this.entHoliday = new Calrinix.Controls.CalrinixNumericEditor();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.saveButton = new Infragistics.Win.Misc.UltraButton();
			this.addButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.holidayYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.entHoliday)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance5.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			appearance5.BackColor2 = System.Drawing.Color.Yellow;
			appearance5.ForeColor = System.Drawing.Color.Black;
			this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance5;
			this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			appearance9.BackColor = System.Drawing.Color.Transparent;
			this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance9;
			this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Arial";
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ForeColor = System.Drawing.Color.White;
			appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance1;
			this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(7)), ((System.Byte)(59)), ((System.Byte)(150)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance2;
			this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(230)), ((System.Byte)(148)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(149)), ((System.Byte)(21)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance3;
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
			// deleteButton
			// 
			this.deleteButton.Enabled = false;
			this.deleteButton.Location = new System.Drawing.Point(277, 60);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(143, 264);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 5;
			this.closeButton.Text = "Close";
			// 
			// updateButton
			// 
			this.updateButton.Enabled = false;
			this.updateButton.Location = new System.Drawing.Point(277, 34);
			this.updateButton.Name = "updateButton";
			this.updateButton.TabIndex = 2;
			this.updateButton.Text = "Change";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// ultraGroupBox1
			// 
			appearance4.FontData.BoldAsString = "True";
			this.ultraGroupBox1.Appearance = appearance4;
			this.ultraGroupBox1.BackColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor = System.Drawing.Color.SteelBlue;
			this.ultraGroupBox1.ContentAreaAppearance = appearance10;
			this.ultraGroupBox1.Controls.Add(this.holidayYear);
			this.ultraGroupBox1.Controls.Add(this.yearLabel);
			this.ultraGroupBox1.Controls.Add(this.entLabel);
			this.ultraGroupBox1.Controls.Add(this.entHoliday);
			this.ultraGroupBox1.Controls.Add(this.cancelButton);
			this.ultraGroupBox1.Controls.Add(this.saveButton);
			this.ultraGroupBox1.Location = new System.Drawing.Point(8, 126);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(344, 133);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 4;
			this.ultraGroupBox1.Text = "Details:";
			// 
			// holidayYear
			// 
			this.holidayYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.holidayYear.Location = new System.Drawing.Point(112, 24);
			this.holidayYear.Name = "holidayYear";
			this.holidayYear.ReadOnly = true;
			this.holidayYear.TabIndex = 1;
			// 
			// yearLabel
			// 
			this.yearLabel.BackColor = System.Drawing.Color.Transparent;
			this.yearLabel.Location = new System.Drawing.Point(8, 26);
			this.yearLabel.Name = "yearLabel";
			this.yearLabel.Size = new System.Drawing.Size(100, 16);
			this.yearLabel.TabIndex = 0;
			this.yearLabel.Text = "Holiday Year:";
			// 
			// entLabel
			// 
			this.entLabel.BackColor = System.Drawing.Color.Transparent;
			this.entLabel.Location = new System.Drawing.Point(8, 52);
			this.entLabel.Name = "entLabel";
			this.entLabel.Size = new System.Drawing.Size(100, 16);
			this.entLabel.TabIndex = 2;
			this.entLabel.Text = "Entitlement:";
			// 
			// entHoliday
			// 
			this.entHoliday.Location = new System.Drawing.Point(112, 50);
			this.entHoliday.MaskInput = "{LOC}-nnnnnnnnnn.nn";
			this.entHoliday.MaxValue = ((object)(366));
			this.entHoliday.MinValue = ((object)(-366));
			this.entHoliday.Name = "entHoliday";
			this.entHoliday.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.entHoliday.PromptChar = ' ';
			this.entHoliday.ReadOnly = true;
			this.entHoliday.Size = new System.Drawing.Size(110, 21);
			this.entHoliday.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.entHoliday.TabIndex = 3;
			// 
			// cancelButton
			// 
			this.cancelButton.Enabled = false;
			this.cancelButton.Location = new System.Drawing.Point(261, 102);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Enabled = false;
			this.saveButton.Location = new System.Drawing.Point(182, 102);
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 4;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(277, 8);
			this.addButton.Name = "addButton";
			this.addButton.TabIndex = 1;
			this.addButton.Text = "New";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// EmployeeHolidayYearForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(360, 293);
			this.ControlBox = false;
			this.Controls.Add(this.dataGrid);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.addButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "EmployeeHolidayYearForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Employee Holiday Years";
			this.Load += new System.EventHandler(this.EmployeeHolidayYearForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.holidayYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.entHoliday)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Sets the specified AdoConnection.
		/// </summary>
		/// <param name="ado">An initialised AdoConnection.</param>
		public void setManagers(AdoConnectionManager ado)
		{
			// With a null ado nothing is wired and the managers are left as they are.
			if (ado != null)
			{
				manager.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
				yearManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
				this.holidayYear.setManager(yearManager);
			}
		}
		/// <summary>
		/// Sets the Employee that this year belongs.
		/// </summary>
		/// <param name="id">The Employee ID.</param>
		public void setEmployeeID(long id)
		{
			employeeID = id;
		}

		/// <summary>
		/// Sets the Default Entitlement for new years.
		/// </summary>
		/// <param name="ent">The default entitlement.</param>
		public void setDefaultEntitlement(Double ent)
		{
			defaultEntitlement = ent;
		}
		/// <summary>
		/// Handles the Form Load event.
		/// </summary>
		/// <param name="sender">Event Source.</param>
		/// <param name="e">Event Arguments.</param>
		private void EmployeeHolidayYearForm_Load(object sender, System.EventArgs e)
		{
			// Filling on Load rather than in the constructor lets the setters called after
			// construction take effect.
			fillList();
		}

		/// <summary>
		/// Exits the edit mode.
		/// </summary>
		public void exitEditMode()
		{
			// setReadOnly runs before editMode is reset, so in Add mode the holidayYear combo is
			// made read-only again.
			if (editMode != EditMode.None)
			{
				setReadOnly(true);
				enableButtons(true);
				editMode = EditMode.None;
			}
		}

		/// <summary>
		/// Sets up the grid columns.
		/// </summary>
		private void initialiseGrid()
		{
			// Column order must match the rowData indexes in updateGridRow: name, start, end,
			// entitlement.
			this.dataGrid.addColumn("Year", "System.String");
			this.dataGrid.addColumn("Start Date", "System.DateTime");
			this.dataGrid.addColumn("End Date", "System.DateTime");
			this.dataGrid.addColumn("Entitlement", "System.Double");
		}

		/// <summary>
		/// Handles the After Grid row activate event.
		/// </summary>
		/// <param name="sender">Event Source.</param>
		/// <param name="e">Event Arguments.</param>
		private void dataGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			// cancelButton_Click calls this with null event arguments; only sender is used.
			CalrinixUltraGrid	grid = sender as CalrinixUltraGrid;
			if (grid != null)
			{
				UltraGridRow	row = grid.ActiveRow;
				
				if (row != null)
				{
					// A Tag that is not an EmployeeHolidayYearData gives null, which showDetails
					// treats as a new record.
					showDetails(row.Tag as EmployeeHolidayYearData);
				}
			}

		}

		/// <summary>
		/// Populates the grid with data.
		/// </summary>
		private void fillList()
		{
			this.Cursor = Cursors.WaitCursor;

			// Rows are rebuilt from the manager each time, so after an add or delete the grid
			// shows stored data.
			this.dataGrid.removeAllRows();

			ArrayList list = manager.getEmployeeHolidayYearList(employeeID);
			if (list != null)
			{
				foreach (EmployeeHolidayYearData data in list)
				{
					updateGridRow(data, null);
				}
				this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
				// Selecting the first row lets enableButtons find an active row and turn on Change
				// and Delete.
				this.dataGrid.setSelectedRowIndex(0);
				enableButtons(true);
			}
			// With a null or empty list, the controls show the years offered for a new record and
			// the default entitlement.
			if (this.dataGrid.getRowCount() == 0)
			{
				showDetails(null);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Adds or updates a grid row with the specfied data.
		/// </summary>
		/// <param name="data">The data for the row.</param>
		/// <param name="gridRow">An existing grid row to update.</param>
		private void updateGridRow(EmployeeHolidayYearData data, UltraGridRow gridRow)
		{
			// A record whose holiday year cannot be found gets no row, so the grid can hold fewer
			// rows than the list.
			if ((data != null) &&
				(yearManager != null))
			{
				HolidayYearData	year = yearManager.getHolidayYear(data.getHolidayYearID());
				
				if (year != null)
				{
					object[]	rowData = new object[4];

					rowData[0] = year.getName();
					rowData[1] = year.getStartDate();
					rowData[2] = year.getEndDate();
					rowData[3] = data.getEntitlement();

					UltraGridRow	aRow = gridRow;
					if (aRow != null)
					{
						this.dataGrid.updateRow(aRow.ListIndex, rowData);
					}
					else
					{
						this.dataGrid.addRow(rowData);
						// The row just added is taken as the last one, so its Tag can be set
						// below.
						aRow = this.dataGrid.getRow(this.dataGrid.getRowCount() -1);
					}
					// Tag is how row activation, save and delete get back to the record.
					aRow.Tag = data;
				}
			}
		}

		/// <summary>
		/// Sets the value of the controls with the specified data.
		/// </summary>
		/// <param name="data">The data to display.</param>
		protected void showDetails(EmployeeHolidayYearData data)
		{
			if (data != null)
			{
				// The full year list is loaded before selecting, so an existing record's year id
				// can be found.
				holidayYear.getHolidayYears();
				holidayYear.setSelectedYear(data.getHolidayYearID());
				entHoliday.Value = data.getEntitlement();			
			}
			else
			{
				holidayYear.getNewEmployeeYears(employeeID);
				entHoliday.Value = defaultEntitlement;
			}
		}

		/// <summary>
		/// Enables or disables the edit controls.
		/// </summary>
		/// <param name="readOnly">Determines whether the controls are enabled or disabled.</param>
		private void setReadOnly(bool readOnly)
		{
			// The year can only be picked when adding; a change edits the entitlement only. The
			// grid is disabled while editing, so the selected row that saveDetails updates cannot
			// move.
			if (editMode == EditMode.Add)
			{
				this.holidayYear.ReadOnly = readOnly;
			}
			this.entHoliday.ReadOnly = readOnly;

			this.saveButton.Enabled = !readOnly;
			this.cancelButton.Enabled = !readOnly;
			this.dataGrid.Enabled = readOnly;
		}

		/// <summary>
		/// Enables or disables the form buttons.
		/// </summary>
		/// <param name="enable">Determines whether the form buttons are enabled or disabled.</param>
		private void enableButtons(bool enable)
		{
			this.addButton.Enabled = enable;
			// Passing true only turns Change and Delete on when a row is active; with no active
			// row they keep their current state.
			if (enable == true)
			{
				if (this.dataGrid.ActiveRow != null)
				{
					this.updateButton.Enabled = true;
					this.deleteButton.Enabled = true;
				}
			}
			else
			{
				this.updateButton.Enabled = false;
				this.deleteButton.Enabled = false;
			}
		}

		/// <summary>
		/// Sets the focus to the specified control.
		/// </summary>
		/// <param name="control">Identifies which control to set the focus on.</param>
		private void validateControls(string control)
		{
			// Only a "holiday year" parameter, in any letter case, moves the focus.
			if (control.ToLower().CompareTo("holiday year") == 0)
			{
				this.holidayYear.Focus();
			}
		}


		/// <summary>
		/// Checks if the data is valid and if so, saves it to the database.
		/// </summary>
		/// <returns>True if the data was saved, false otherwise.</returns>
		private bool saveDetails()
		{
			// Nothing to save counts as success, so saveButton_Click still leaves edit mode.
			if (editMode == EditMode.None)
			{
				return true;
			}

			bool				result = false;

			bool				update = editMode == EditMode.Update;

			if (manager != null)
			{
				EmployeeHolidayYearData data = null;
				// Snapshot of the record before the edit, used below to restore it if an update
				// fails.
				EmployeeHolidayYearData clone = new EmployeeHolidayYearData();
				UltraGridRow		row = null;

				if (update)
				{
					row = this.dataGrid.getSelectedRow();
					if (row != null)
					{
						data = row.Tag as EmployeeHolidayYearData;
					}
				}

				try
				{
					// An update with no selected record falls back to saving a new record for
					// employeeID.
					if (data == null)
					{
						update = false;
						data = new EmployeeHolidayYearData();
						data.setCalrinixID(employeeID);
					}
					data.CopyTo(clone);
					data.setHolidayYearID(holidayYear.getSelectedYearID());
					data.setEntitlement((double)entHoliday.Value);
                    if (update)
					{
						result = manager.update(data);
					}
					else
					{
						// save takes data by ref, so the manager can hand back a different object
						// to show.
						result = manager.save(ref data);
					}
						
					if (result)
					{
						if (update)
						{
							// An update refreshes just its row; an add reloads the whole list so
							// the new record appears as stored.
							updateGridRow(data, row);
						}
						else
						{
							fillList();
						}
					}
				}
				catch (ArgumentException ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The exception's ParamName is used to focus the control that caused it.
					validateControls(ex.ParamName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				if (result == false)
				{
					if (update)
					{
						// The object still held in the row's Tag is put back to its values from
						// before the edit; a new record needs no restore.
						clone.CopyTo(data);
					}
				}
			}

			return result;
		}

		#region |  Event Delegates - Buttons  |
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			exitEditMode();	
			// Re-showing the active row's record discards the values typed into the controls.
			dataGrid_AfterRowActivate(this.dataGrid, null);
		}

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Edit mode is left only on success; on failure the controls stay editable for
			// correction.
			if (this.saveDetails())
			{
				setReadOnly(true);
				enableButtons(true);
				editMode = EditMode.None;
			}
			this.Cursor = Cursors.Default;
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			editMode = EditMode.Add;
			setReadOnly(false);
			enableButtons(false);
			// Run after editMode is set, so the combo offers years for a new record with the
			// default entitlement.
			showDetails(null);	
		}

		private void updateButton_Click(object sender, System.EventArgs e)
		{
			editMode = EditMode.Update;
			setReadOnly(false);
			// The controls already show the active row's record, so they are only made editable
			// here.
			enableButtons(false);
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			UltraGridRow	row = this.dataGrid.getSelectedRow();
			if (row != null)
			{
				if (MessageBox.Show("Are you sure you wish to delete this record?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{	
					BaseData	data = row.Tag as BaseData;
					// The grid is reloaded only when the delete succeeds.
					if ((data != null) && (deleteData(data.getID())))
					{
						fillList();
					}
				}
			}
		}

		/// <summary>
		/// Returns false when there is no manager or the delete throws; the error message is shown
		/// first.
		/// </summary>
		protected bool deleteData(long id)
		{
			bool	result = false;

			if (manager != null)
			{
				try
				{
					result = manager.delete(id);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			return result;
		}

		#endregion
		#endregion

	}
}
