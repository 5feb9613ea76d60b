/*
 * Shows which employees are absent over a chosen date range and lets the user record one absence
 * for several ticked employees at once. setConnectionManager must run first: it gives each data
 * manager its ADO object, shares optionManager with the four drop-downs and takes appData from the
 * host, all of which later code uses. Load builds the chart table and absenceList, then fills the
 * option lists. showAttendanceData refills the employee grid before the absence grid and chart,
 * because absences are matched against the employee grid's row tags. The entry fields recompute
 * the duration and toggle an absence-event note, tracked in two shared fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinGrid;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Integration;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Utils;
using Calrinix.Utils.Integration;
using Calrinix;
using Calrinix.Controls;


namespace Calrinix.Forms.Controls

{
	public class AttendanceControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised once in setConnectionManager, and its return value becomes appData, so a handler
		/// has to be attached before that call.
		/// </summary>
		public event GetApplicationDataEventHandler GetApplicationData;

		/// <summary>
		/// grid_DoubleClick raises this directly with the clicked row's employee, so a handler must
		/// be attached before either grid is double-clicked.
		/// </summary>
		public event SearchSelectEventHandler SearchSelectEmployee;

		public event ShowHomeEventHandler	ShowHome;

		/// <summary>
		/// Supplies attendance records for the range, validation, conflict checks, saves and
		/// updates, and the Bradford occasion value.
		/// </summary>
		private EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();

		private EmployeeManagerData employeeManager = new EmployeeManagerData();

		/// <summary>
		/// Used only to recount working days when an open-ended absence is refreshed.
		/// </summary>
		private EmployeeWorkPatternManagerData workManager = new EmployeeWorkPatternManagerData();

		private OptionManagerData optionManager = new OptionManagerData();
		/// <summary>
		/// Gives per-option properties: planner colours for chart slices, the Bradford flag for
		/// reasons, and input to absence-event checks.
		/// </summary>
		private OptionPropertiesManagerData propertiesManager = new OptionPropertiesManagerData();
		private AbsenceEventManagerData absenceEventManager = new AbsenceEventManagerData();
		/// <summary>
		/// After initialiseAttendanceChart this holds the configurable attendance codes, then one
		/// blank OptionData, then the absence reasons. updateGridRow scans it to turn IDs into
		/// names, and initialiseKey adds one colour per entry in this same order.
		/// </summary>
		private ArrayList absenceList = new ArrayList();

		private ApplicationData appData = null;

		/// <summary>
		/// Kept only so the Bradford calculation can read its DSN.
		/// </summary>
		private AdoConnectionManager adoManager = null;
		private CompanyManagerData companyManager = new CompanyManagerData();
        /// <summary>
        /// True while the notes box holds text that HandleAbsenceEventWarning inserted. The data
        /// field keeps the matched event so the same text can be rebuilt and removed later.
        /// </summary>
        private bool AppendAbsenceEventMatchMessage = false;
        private AbsenceEventData AppendAbsenceEventMatchData = null;

		/// <summary>
		/// Columns are Category name, Employees count and id; the last row, with id 0, is the At
		/// Work slice.
		/// </summary>
		private System.Data.DataTable chartDataTable = new DataTable("Attendance Chart");
		
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel attendanceLabel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox attendancePicture;
		private Infragistics.Win.UltraWinChart.UltraChart attendanceChart;
		private Infragistics.Win.Misc.UltraLabel categoryLabel;
		private Calrinix.Forms.Controls.CalrinixUltraGrid employeeGrid;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo startDate;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel notesLabel;
		private Infragistics.Win.Misc.UltraLabel reasonLabel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor notes;
		private Infragistics.Win.Misc.UltraLabel endDateLabel;
		private Infragistics.Win.Misc.UltraLabel startDateLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox category;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo endDate;
		private Calrinix.Forms.Controls.DropDownLists.DataAbsenceReasonComboBox reason;
		private Infragistics.Win.Misc.UltraButton addButton;
		private Calrinix.Controls.CalrinixNumericEditor duration;
		private Infragistics.Win.Misc.UltraLabel durationLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo absentStartDate;
		private Infragistics.Win.Misc.UltraLabel absentFromLabel;
		private Infragistics.Win.Misc.UltraLabel absentToLabel;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo absentEndDate;
		private Calrinix.Forms.Controls.CalrinixUltraGrid dataGrid;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor followUp;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo followUpDate;
		private Infragistics.Win.Misc.UltraLabel departmentLabel;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private CalrinixGroupBox homeBox;
		private Infragistics.Win.Misc.UltraButton homeButton;
		private Infragistics.Win.Misc.UltraLabel homeLabel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Any change to the duration re-runs the absence-event match with the current field
		/// values.
		/// </summary>
		protected void duration_ValueChanged(object sender, EventArgs e)
		{
			DetectAbsenceEventConflictChange(startDate.Value, endDate.Value, duration.Value, category.Value, reason.Value);
		}

		public AttendanceControl()
		{
			InitializeComponent();
			// Creates the grid columns at construction, before any data is loaded into them.
			initialiseGrids();
		}
		
		/// <summary>
		/// The column order here must match the object arrays built in updateGridRow (six values)
		/// and showEmployees (four values), because rows are added by position.
		/// </summary>
		private void initialiseGrids()
		{
			dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
			dataGrid.addColumn("Employee", "System.String");
			dataGrid.addColumn("Start Date", "System.DateTime");
			dataGrid.addColumn("End Date", "System.DateTime");
			dataGrid.addColumn("Duration", "System.Double");
			dataGrid.addColumn("Category", "System.String");
			dataGrid.addColumn("Reason", "System.String");
			dataGrid.DataBind();
			UltraGridColumn gridColumn = dataGrid.DisplayLayout.Bands[0].Columns["Duration"];
			gridColumn.Format = "0.00";
			gridColumn.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

			employeeGrid.addColumn("Surname", "System.String");
			employeeGrid.addColumn("Forename", "System.String");
			employeeGrid.addColumn("Employee ID", "System.String");
			employeeGrid.addColumn("Absent", "System.Boolean");
			employeeGrid.DataBind();
		}

		/// <summary>
		/// Each drop-down receives the same optionManager, so their later getOptions calls read
		/// through the ADO object set just above it.
		/// </summary>
		public void setConnectionManager(AdoConnectionManager ado)
		{
			adoManager = ado;

			manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
			employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
			workManager.setEmployeeWorkPatternManagerAdo(ado.getEmployeeWorkPatternManagerAdo());
			optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
			absenceEventManager.setAbsenceEventManagerAdo(ado.getAbsenceEventManagerAdo());
			propertiesManager.setOptionPropertiesManagerAdo(ado.getOptionPropertiesManagerAdo());
			companyManager.setCompanyManagerAdo(ado.getCompanyManagerAdo());
			category.setOptionManager(optionManager);
			reason.setOptionManager(optionManager);
			department.setOptionManager(optionManager);
			location.setOptionManager(optionManager);

			appData = GetApplicationData(this, new EventArgs());
		}
		
		/// <summary>
		/// Skipped in the designer. The chart table is built before getOptions because selecting a
		/// department or location can raise list_ValueChanged, and that refresh writes into
		/// chartDataTable.
		/// </summary>
		private void AttendanceControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				Cursor = Cursors.WaitCursor;
				initialiseAttendanceChart();
				getOptions();
				Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// category_ValueChanged is called explicitly so the reason list is filled even when
		/// setting the index raises no change event. Setting the department and location indexes
		/// may trigger a refresh through list_ValueChanged.
		/// </summary>
		private void getOptions()
		{
			category.getOptions(false, false);
			if (category.Items.Count > 0)
			{
				category.SelectedIndex = 0;
			}
			category_ValueChanged(this, new EventArgs());

			department.getOptions(false, true);
			location.getOptions(false, true);
			if (department.Items.Count > 0)
			{
				department.SelectedIndex = 0;
			}
			if (location.Items.Count > 0)
			{
				location.SelectedIndex = 0;
			}
		}
		
		private void AttendanceControl_VisibleChanged(object sender, EventArgs e)
		{
			// Reloads every time the control becomes visible, so it reflects records saved
			// elsewhere.
			if (Visible)
			{
				showAttendanceData();
			}
		}
		
		private void list_ValueChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				showAttendanceData();
			}
		}
		
		/// <summary>
		/// The absent-range dates can be cast directly because both pickers have AllowNull set to
		/// false. An ID of 0 for department or location skips the access check. For example,
		/// department 3 with location 0 loads without asking appData. Denied access clears both
		/// grids instead.
		/// </summary>
		private void showAttendanceData()
		{
			if (!DesignMode)
			{
				Cursor = Cursors.WaitCursor;
				DateTime start = (DateTime)absentStartDate.Value;
				DateTime end = (DateTime)absentEndDate.Value;
				attendanceChart.TitleTop.Text = "Employee Attendance " + start.ToShortDateString() + " to " + end.ToShortDateString();

				long deptID = department.getSelectedItem();
				long locID = location.getSelectedItem();

				if (deptID == 0 || locID == 0 ||  appData.isAccessGranted(deptID, locID))
				{
					showEmployees(deptID, locID);
					showAbsent(start, end, deptID, locID);
				}
				else
				{
					resetData();
				}
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Clears both grids and the chart's exploded slice; the chart table's counts are left as
		/// they were.
		/// </summary>
		private void resetData()
		{
			attendanceChart.PieChart.ColumnIndex = -1;
			employeeGrid.removeAllRows();
			dataGrid.removeAllRows();

			employeeGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
			dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
		}
		
		/// <summary>
		/// Builds the six dataGrid values for one record. An end date of MinValue marks an
		/// open-ended absence and shows as blank through DBNull. Category and reason names come
		/// from a linear scan of absenceList. An entry whose ID equals the reason ID is taken as
		/// the reason and is not tested against the category.
		/// </summary>
		private void updateGridRow(EmployeeAttendanceData data, EmployeeData employee)
		{
			object[] rowArray = new object[6];

			if (employeeManager != null)
			{
				rowArray[0] = employeeManager.formatName(employee, NameFormat.SurnameForename);
			}
			else
			{
				rowArray[0] = string.Empty;
			}

			rowArray[1] = data.getStartDate();
			if (data.getEndDate() == DateTime.MinValue)
			{
				rowArray[2] = DBNull.Value;
			}
			else
			{
				rowArray[2] = data.getEndDate();
			}
			rowArray[3] = data.getDurationDays();

			OptionData result = null;
			OptionData category = null;
			OptionData reason = null;
			if (absenceList != null)
			{
				for (int i = 0; i < absenceList.Count; i++)
				{
					result = (OptionData)absenceList[i];
					if (result.getID() == data.getReasonID())
					{
						reason = new OptionData();
						result.CopyTo(reason);
					}
					else if (result.getID() == data.getCategoryID())
					{
						category = new OptionData();
						result.CopyTo(category);
					}
				}
			}

			if (category != null)
			{
				rowArray[4] = category.getName();
			}
			else
			{
				rowArray[4] = string.Empty;
			}
			if (reason != null)
			{
				rowArray[5] = reason.getName();
			}
			else
			{
				rowArray[5] = string.Empty;
			}

			dataGrid.addRow(rowArray);
			// The row tag carries the employee, which showAbsent uses for at-work matching and
			// grid_DoubleClick passes on.
			dataGrid.Rows[dataGrid.getRowCount() - 1].Tag = employee;
		}
		
		/// <summary>
		/// First zeros every chart count, then adds one grid row per record and increments the
		/// chart row whose id equals the record's category. Records whose employee is not in
		/// employeeGrid are skipped. Example: ten listed employees, with A absent twice and B once,
		/// gives three rows, A counted twice in its category, and eight at work.
		/// </summary>
		public void showAbsent(DateTime start, DateTime end, long departmentID, long locationID)
		{
			dataGrid.removeAllRows();

			foreach (DataRow row in chartDataTable.Rows)
			{
				// ItemArray returns a copy, so the array is edited and assigned back to make the
				// change stick.
				object[] array = row.ItemArray;
				array[1] = 0;
				row.ItemArray = array;
			}

			if (manager != null && employeeManager != null)
			{
				// The current security level from appData is passed with the range, department and
				// location.
				ArrayList absentList = manager.getAttendanceList(start, end, 0, departmentID, locationID, appData.getSecurityLevel());
				if (absentList != null)
				{
					EmployeeData employee = null;
					DataRow chartCategoryRow = null;
					foreach (EmployeeAttendanceData data in absentList)
					{
						// Returns null for employees outside the current employee grid, which
						// drops their records from grid and chart.
						employee = getEmployeeData(data.getCalrinixID());

						if (employee != null)
						{
							//  Update the duration for open-ended absences.
							if (manager.isOpenEnded(data))
							{
								// The grid shows the recalculated copy, whose duration runs to
								// today, rather than the stored record.
								updateGridRow(updateOpenAbsence(data), employee);
							}
							else
							{
								updateGridRow(data, employee);
							}
							
							if (data != null)
							{
								Int64 categoryID = data.getCategoryID();
								for (int index = 0; index < chartDataTable.Rows.Count; index++)
								{
									chartCategoryRow = chartDataTable.Rows[index];
									// Column 2 holds the option id; the first matching row gets
									// the increment and the loop stops.
									if (Int64.Parse(chartCategoryRow.ItemArray[2].ToString()) == categoryID)
									{
										int newValue = int.Parse(chartCategoryRow.ItemArray[1].ToString()) + 1;
										object[] array = chartCategoryRow.ItemArray;
										array[1] = newValue;
										chartCategoryRow.ItemArray = array;

										break;
									}
								}
							}
						}
					}

                    //Update employees at work
					for (int index = 0; index < chartDataTable.Rows.Count; index++)
					{
						chartCategoryRow = chartDataTable.Rows[index];
						// Stops on the first row with id 0, the At Work row appended last by
						// initialiseAttendanceChart.
						if (Int64.Parse(chartCategoryRow.ItemArray[2].ToString()) == 0)
						{
							break;
						}
					}

					EmployeeData employeeAbsent = null;

					// An employee counts as at work only if no absence row's tag has the same ID,
					// so an employee with several absences is still excluded just once.
					int rowCount = employeeGrid.getRowCount();
					int dataCount = dataGrid.getRowCount();
					int atWork = 0;
					for (int i = 0; i < rowCount; i++)
					{
						bool match = false;
						employee = employeeGrid.getRow(i).Tag as EmployeeData;
						for (int j = 0; j < dataCount; j++)
						{
							employeeAbsent = dataGrid.getRow(j).Tag as EmployeeData;
							if (employee.getID() == employeeAbsent.getID())
							{
								match = true;
								break;
							}
						}
						if (!match)
						{
							atWork++;
						}
					}

					if (chartCategoryRow != null)
					{
						object[] array = chartCategoryRow.ItemArray;
						array[1] = atWork;
						chartCategoryRow.ItemArray = array;
					}

					dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
					dataGrid.setSelectedRowIndex(0);

					// Clearing the exploded slice and rebinding redraws the pie with the new
					// counts.
					attendanceChart.PieChart.ColumnIndex = -1;
					attendanceChart.DataBind();
				}
			}
		}
		
		/// <summary>
		/// Linear search over the employee grid; returns a new EmployeeData filled by CopyTo from
		/// the first tag with that ID, or null.
		/// </summary>
		private EmployeeData getEmployeeData(long id)
		{
			EmployeeData emp;
			EmployeeData result = null;
			foreach (UltraGridRow row in employeeGrid.Rows)
			{
				emp = row.Tag as EmployeeData;
				if (emp != null && emp.getID() == id)
				{
					result = new EmployeeData();
					emp.CopyTo(result);
					break;
				}
			}

			return result;
		}
		
		/// <summary>
		/// Adds one colour-fill paint per non-null entry of absenceList, in list order, to the
		/// custom skin. Holiday is yellow, Absence red, and an empty name blue. Other names use the
		/// planner colour from their properties, or red when there are none. Calling this again
		/// would append a second set of paints.
		/// </summary>
		private void initialiseKey()
		{
			if (absenceList != null)
			{
				Color appearanceColour;
				OptionPropertiesData propertiesData = null;
				PaintElement paint;
				foreach (OptionData option in absenceList)
				{
					if (option != null)
					{
						if (option.getName().CompareTo("Holiday") == 0)
						{
							appearanceColour = Color.Yellow;
						}
						else if (option.getName().CompareTo("Absence") == 0)
						{
							appearanceColour = Color.Red;
						}
						else if (option.getName().Length == 0)
						{
							appearanceColour = Color.Blue;
						}
						else
						{
							appearanceColour = Color.Red;
							if (propertiesManager != null)
							{
								propertiesData = propertiesManager.getPropertiesForOption(option.getID());
								if (propertiesData != null)
								{
									appearanceColour = Color.FromArgb(propertiesData.getPlannerColour());
								}
							}
						}

						paint = new PaintElement();
						paint.ElementType = PaintElementType.ColorFill;
						paint.Fill = appearanceColour;
						attendanceChart.ColorModel.Skin.PEs.Add(paint);
					}
				}
			}
		}

		/// <summary>
		/// Run once from Load; a second call would fail because DataTable.Columns.Add rejects
		/// duplicate column names. rowArray can be reused because assigning ItemArray copies its
		/// values into the row.
		/// </summary>
		private void initialiseAttendanceChart()
		{
			Cursor = Cursors.WaitCursor;
			
			chartDataTable.Columns.Add("Category", typeof(String));
			chartDataTable.Columns.Add("Employees", typeof(int));
			chartDataTable.Columns.Add("id", typeof(Int64));

			if (optionManager != null)
			{
				absenceList = optionManager.getOptionList(DataOptionType.ConfigurableAttendanceCode, true);
				if (absenceList != null)
				{
					object[] rowArray = new object[3];
					DataRow row = null;
					foreach (OptionData opt in absenceList)
					{
						rowArray[0] = opt.getName();
						rowArray[1] = 0;
						rowArray[2] = opt.getID();
						
						row = chartDataTable.NewRow();
						row.ItemArray = rowArray;
						
						chartDataTable.Rows.Add(row);
					}
					attendanceChart.DataSource = chartDataTable;

					//Append 'At Work' category on the end of absenceList
					absenceList.Add(new OptionData());

					rowArray[0] = "At Work";
					rowArray[1] = 0;
					rowArray[2] = 0;

					row = chartDataTable.NewRow();
					row.ItemArray = rowArray;

					chartDataTable.Rows.Add(row);

					attendanceChart.PieChart.BreakSlice(0, true); // Only do first two because that is enough as subsequent ones dont need their labels repositioning
					attendanceChart.PieChart.BreakSlice(1, true);

					// The placeholder goes in before the reasons so absenceList keeps the chart's
					// row order first. A null reason list would make AddRange throw
					// ArgumentNullException.
					ArrayList reasons = optionManager.getOptionList(DataOptionType.AbsenceReason, true);
					absenceList.AddRange(reasons);
				}
			}
			attendanceChart.PieChart.OthersCategoryPercent = 0.01;//1 percent

			initialiseKey();
			
			Cursor = Cursors.Default;
		}

		//  We need to update the duration for open-ended absences.
		//  This will allow the chart data and grids to be updated.
		private EmployeeAttendanceData updateOpenAbsence(EmployeeAttendanceData data)
		{
			// Returns null unless the record is open-ended and both managers exist. Otherwise it
			// returns a copy whose duration is workManager's day count from start to today, and
			// saves that copy. A failed save is only traced, and the copy is still returned.
			EmployeeAttendanceData result = null;

			if (data != null && manager != null && workManager != null && manager.isOpenEnded(data))
			{
				//  Copy and save the data.
				result = new EmployeeAttendanceData();
				data.CopyTo(result);
				
				//  Update the duration.
				result.setDurationDays(workManager.getNumberOfDays(data.getCalrinixID(), data.getStartDate(), DateTime.Today));

				//  Save it.
				try
				{
					manager.update(result);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
				}
			}

			//  Return the updated data.
			return result;
		}

		/// <summary>
		/// Known-as takes the Forename column when non-empty. Every row starts unticked and is
		/// tagged with its EmployeeData. A null employee list would make the foreach throw.
		/// </summary>
		private void showEmployees(long deptID, long locID)
		{
			if (!DesignMode)
			{
				employeeGrid.removeAllRows();

				if (employeeManager != null)
				{
					ArrayList employeeList = employeeManager.getEmployeeSearchList("", "", "", false, deptID, locID, 0, appData.getSecurityLevel(), appData.getDepartmentLocationList());
					
					object[] rowArray = new object[4];
					foreach (EmployeeData data in employeeList)
					{
						rowArray[0] = data.getSurname();
						if (data.getKnownAs().Length > 0)
						{
							rowArray[1] = data.getKnownAs();
						}
						else
						{
							rowArray[1] = data.getForename();
						}
						rowArray[2] = data.getEmployeeID();
						rowArray[3] = false;
						//Is this absent?
						employeeGrid.addRow(rowArray);
						employeeGrid.Rows[employeeGrid.getRowCount() - 1].Tag = data;
					}

					employeeGrid.setSelectedRowIndex(0);//select first row
					employeeGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
				}
			}
		}
		
		/// <summary>
		/// Toggles the Absent tick only when the click landed on a checkbox; clickedOnCheckBox
		/// returns a negative index otherwise. Ticked rows turn light blue and unticked rows get
		/// their colour back.
		/// </summary>
		private void employeeGrid_Click(object sender, EventArgs e)
		{
			//What row and column clicked.
			int rowClick = employeeGrid.clickedOnCheckBox();
			if (rowClick >= 0)
			{
				//We have clicked on a check box. Change the data for the Absent column.
				int columnIndex = employeeGrid.getColumnIndex("Absent");
				object value = employeeGrid.getCellValue(rowClick, columnIndex);
				if (value != null)
				{
					bool val2 = (bool)value;
					//Change selection state
					if (val2)
					{
						//Reset back style
						employeeGrid.Rows[rowClick].Appearance.ResetBackColor();
					}
					else
					{
						//backstyle.
						employeeGrid.Rows[rowClick].Appearance.BackColor = Color.LightBlue;
					}
					employeeGrid.setCellValue(rowClick, columnIndex, !val2);
				}
			}
		}
		
		/// <summary>
		/// Maps an ArgumentException's ParamName, compared in lower case, to the input to focus;
		/// any other name leaves focus unchanged.
		/// </summary>
		private void validateControls(string control)
		{
            if (control.ToLower().CompareTo("end date") == 0)
            {
                endDate.Focus();
            }
            else if (control.ToLower().CompareTo("category") == 0)
            {
                category.Focus();
            }
            else if (control.ToLower().CompareTo("reason") == 0)
            {
                reason.Focus();
            }
            else if (control.ToLower().CompareTo("follow up date") == 0)
            {
                followUpDate.Focus();
            }
		}
		
		private void addButton_Click(object sender, System.EventArgs e)
		{
			// A null or zero duration is refused before anything else is checked.
			if (duration.Value == null || Convert.ToDouble(duration.Value) == 0)
			{
				MessageBox.Show("No absence duration entered. Please enter a duration for this absence and try again.", Application.ProductName,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// A ticked follow-up with no date asks first; answering Yes saves MinValue as the
			// follow-up date.
			if (followUp.Checked && (followUpDate.Value == DBNull.Value &&
				MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_NoFollowUpDate, Application.ProductName,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
			{
				return;
			}

			bool selectedAny = false;

			int columnAbsent = employeeGrid.getColumnIndex("Absent");
			for (int i = 0; i < employeeGrid.getRowCount(); i++)
			{
				if ((bool) employeeGrid.getCellValue(i, columnAbsent))
				{
					selectedAny = true;
					break;
				}
			}

			if (!selectedAny)
			{
				MessageBox.Show("No employees selected. Please select at least one employee and try again.", Application.ProductName,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			if (manager != null)
			{
				// One absence object serves every ticked employee. ID, follow-up and notes are
				// reset on each pass because save takes it by ref and the Bradford step may have
				// changed it for the previous employee.
				EmployeeAttendanceData absence = new EmployeeAttendanceData();

				//Hold erroneous data entries for display purposes after saving valid records.
				List<EmployeeData> erroneousEmployeeData = new List<EmployeeData>();

				DateTime entryStartDate = (DateTime)startDate.Value;
				DateTime entryEndDate = DateTime.Today;

				absence.setDurationDays(Convert.ToDouble(duration.Value));
				absence.setCategoryID(category.getSelectedItem());
				absence.setReasonID(reason.getSelectedItem());
				absence.setNotes(notes.Text);
				absence.setStartDate(entryStartDate);
				// An empty end date is stored as MinValue, the same open-ended marker that
				// updateGridRow and updateOpenAbsence read.
				if (endDate.Value == DBNull.Value)
				{
					absence.setEndDate(DateTime.MinValue);
				}
				else
				{
					entryEndDate = (DateTime)endDate.Value;
					absence.setEndDate(entryEndDate);
				}
				absence.setFollowUp(followUp.Checked);
				if (followUpDate.Value == DBNull.Value)
				{
					absence.setFollowUpDate(DateTime.MinValue);
				}
				else
				{
					absence.setFollowUpDate((DateTime) followUpDate.Value);
				}

				try
				{
					// If this returns false nothing is saved and the view is not refreshed. The
					// method may also throw ArgumentException, handled below.
					if (manager.validateData(absence))
					{
						EmployeeData employee = null;
						
						columnAbsent = employeeGrid.getColumnIndex("Absent");
						Cursor = Cursors.WaitCursor;

						for (int i = 0; i < employeeGrid.getRowCount(); i++)
						{
							if ((bool) employeeGrid.getCellValue(i, columnAbsent))
							{
								employee = employeeGrid.getRow(i).Tag as EmployeeData;
								if (employee != null)
								{
									absence.setID(0);
									absence.setFollowUp(followUp.Checked);
									absence.setFollowUpDate(followUpDate.Value == DBNull.Value ? DateTime.MinValue : (DateTime) followUpDate.Value);
									absence.setNotes(notes.Text);
									absence.setCalrinixID(employee.getID());
									// Employees who start after the absence's start date are not
									// saved. They are collected and reported together after the
									// loop.
									if (employee.getStartDate().CompareTo(startDate.Value) > 0)
									{
										//Employee has not started. Default message
										erroneousEmployeeData.Add(employee);
									}
									else
									{
										try
										{
											// Answering No to the overlap question skips only this
											// employee; the loop goes on.
											if (manager.absenceConflict(absence))
											{
												if (MessageBox.Show(string.Format("{0} already has an attendance recorded during this date range. Do you still wish to save for this employee?", employeeManager.formatName(employee, NameFormat.FullName)),
													Application.ProductName,
													MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
												{
													continue;
												}
											}

                                            manager.save(ref absence);

                                            //Calculate Bradford Factor if this is not due to FOllowup and not Annual Holiday
                                            if(absence.getFollowUp() == false && manager.isHoliday(absence) == false)
                                            {
                                                //Does this type of Absence provide a Brandford Factor.  Find Properties
                                                //Associated with the reason.
                                                bool needBradfordFactor = false;
                                                // Only reasons whose properties set the Bradford
                                                // flag go on to the calculation; a reason with no
                                                // properties never does.
                                                OptionPropertiesData reasonProperties = propertiesManager.getPropertiesForOption(absence.getReasonID());
                                                if (reasonProperties != null)
                                                {
                                                    needBradfordFactor = reasonProperties.getBradfordFactor();
                                                }
                                                // Going back one year and forward one day makes the
                                                // inclusive window exactly one year of days ending
                                                // today.
                                                DateTime CurrDate = DateTime.Today;
                                                DateTime LastYear = CurrDate.AddYears(-1);
                                                LastYear = LastYear.AddDays(1);//ensure  within a year inclusive of today
                                                if (needBradfordFactor)
                                                {
                                                    //get absences in prev 365 days
                                                    if ((absence.getStartDate() <= CurrDate && absence.getStartDate() >= LastYear) ||
                                                        (absence.getEndDate() <= CurrDate && absence.getEndDate() >= LastYear))
                                                    {
                                                        // The absence qualifies if either its start or its
                                                        // end falls inside that window.
                                                        double NoOfOccasions = manager.getEmployeeBradfordFactor(absence.getCalrinixID());
                                                        //Calculate brandford factor
                                                        Calrinix.Data.BradfordFactor BR = new Calrinix.Data.BradfordFactor(adoManager.getDSN());
                                                        // Scans indexes from the last down to 1, so index 0
                                                        // is never used. The first limit the value reaches
                                                        // wins: its text is appended to the form's notes,
                                                        // follow-up is set to today, and the saved record is
                                                        // updated.
                                                        for (int j = BR.BRADFORD_FACTOR_LIMITS.Length - 1; j > 0; j--)
                                                        {
                                                            if (NoOfOccasions >= BR.BRADFORD_FACTOR_LIMITS[j])
                                                            {
                                                                string followUpNotes = this.notes.Text;
                                                                if (followUpNotes.Length > 0)
                                                                {
                                                                    followUpNotes += "\n";
                                                                }
                                                                followUpNotes += BR.BRADFORD_FACTOR_TEXT[j];
                                                                absence.setFollowUp(true);
                                                                absence.setFollowUpDate(DateTime.Today);
                                                                absence.setNotes(followUpNotes);
                                                                manager.update(absence);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
										}
										catch (Exception ex2)
										{
											// A failure for one employee is reported by name and
											// the loop moves on to the next.
											string basicMessage = string.Format("Failed to save the data for {0}\n\n",
												employeeManager.formatName(employee, NameFormat.ForenameSurname));
											MessageBox.Show(basicMessage + ex2.Message, Application.ProductName,
											                MessageBoxButtons.OK, MessageBoxIcon.Warning);
										}
									}
								}
							}
						}

						if (erroneousEmployeeData.Count > 0)
						{
							string detailedMessage = string.Empty;
							foreach (EmployeeData data in erroneousEmployeeData)
							{
								detailedMessage += data.ToString() + " - Start Date: " + data.getStartDate().ToShortDateString() + Environment.NewLine;
							}

							MessageDialogue message = new MessageDialogue();
							message.Message = Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_StartDateInvalidMultiple + Environment.NewLine + Environment.NewLine + detailedMessage;
							message.MessageSubject = Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_StartDateInvalidMultipleSubject;
							message.ShowDialog();
						}

						Cursor = Cursors.Default;

						// Refreshes grids and chart so the new records appear.
						showAttendanceData();
					}
				}
				catch (ArgumentException ae)
				{
					// Returns before the form reset, so the user's input stays for correction,
					// with focus moved to the named field.
					MessageBox.Show(ae.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					validateControls(ae.ParamName);
					return;
				}
				catch (Exception ex)
				{
					// Other errors are shown, then fall through to the absence-event check and the
					// form reset.
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

                // Uses the first company's setting and passes the absence object as last left by
                // the loop.
                if ((companyManager.getCompanyList()[0] as CompanyData).getAbsenceEventsEnabled())
                {
                    absenceEventManager.DoAbsenceEventThresholdCheck(absence, manager, propertiesManager, employeeManager);
                }

				// Each assignment raises its ValueChanged handler. The start and end handlers
				// recompute duration first, so the duration is set to 0 last to end at 0.
				startDate.Value = DateTime.Today;
				endDate.Value = DateTime.Today;
				duration.Value = 0.0;
				notes.Text = string.Empty;
				followUp.Checked = false;
				followUpDate.Value = DateTime.Today;
			}
		}
		
		private void absentStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			DateTime start = (DateTime)absentStartDate.Value;
			DateTime end = (DateTime)absentEndDate.Value;
			// Pushing the end date forward raises absentEndDate_ValueChanged, which refreshes too,
			// so the view loads twice in that case.
			if (start.CompareTo(end) > 0)
			{
				//set the end date
				absentEndDate.Value = start;
			}
			showAttendanceData();
		}
		
		private void absentEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			DateTime start = (DateTime)absentStartDate.Value;
			DateTime end = (DateTime)absentEndDate.Value;
			// Mirrors the start handler: an end before the start pulls the start back, which
			// raises that handler as well.
			if (end.CompareTo(start) < 0)
			{//set the start date
				absentStartDate.Value = end;
			}
			showAttendanceData();
		}
		
		private void startDate_ValueChanged(object sender, System.EventArgs e)
		{
			// The event check runs on the values as they were before the end date is adjusted.
			DetectAbsenceEventConflictChange(startDate.Value, endDate.Value, duration.Value, category.Value, reason.Value);
			if (endDate.Value != DBNull.Value)
			{
				DateTime start = (DateTime) startDate.Value;
				DateTime end = (DateTime) endDate.Value;
				// A start after the end moves the end date onto the start day.
				if (start.CompareTo(end) > 0)
				{
					//set the end date
					endDate.Value = start;
				}
			}

			// A weekend start counts calendar days inclusively; a Saturday to the following Monday
			// gives 3. An empty end date skips this branch and leaves the case to WeekDaysBetween.
			if (startDate.Value != null && startDate.Value is DateTime && endDate.Value != null && endDate.Value is DateTime &&
			    (((DateTime) startDate.Value).DayOfWeek == DayOfWeek.Saturday || ((DateTime) startDate.Value).DayOfWeek == DayOfWeek.Sunday))
			{
				// Calculate the calendar days covered by this absence
				duration.Value = ((DateTime) endDate.Value - (DateTime) startDate.Value).Days + 1;
			}
			else
			{
				// Calculate the work days covered by this absence
				int overallDays;
				// A failed count, or one above the editor's maximum, shows a warning and caps the
				// duration at MaxValue.
				if (DateTimeUtils.WeekDaysBetween(startDate.Value, endDate.Value, out overallDays) && overallDays <= (int)duration.MaxValue)
				{
					duration.Value = overallDays;
				}
				else
				{
					MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_DurationMaximumExceeded, Application.ProductName,
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
					duration.Value = duration.MaxValue;
				}
			}
		}
		
		private void endDate_ValueChanged(object sender, EventArgs e)
		{
			// Same steps as startDate_ValueChanged with the roles swapped; the over-maximum
			// message here uses an information icon.
			DetectAbsenceEventConflictChange(startDate.Value, endDate.Value, duration.Value, category.Value, reason.Value);
			if (endDate.Value != DBNull.Value)
			{
				DateTime start = (DateTime) startDate.Value;
				DateTime end = (DateTime) endDate.Value;
				if (end.CompareTo(start) < 0)
				{
					//set the start date
					startDate.Value = end;
				}
			}

			if (startDate.Value != null && startDate.Value is DateTime && endDate.Value != null && endDate.Value is DateTime &&
			    (((DateTime) startDate.Value).DayOfWeek == DayOfWeek.Saturday || ((DateTime) startDate.Value).DayOfWeek == DayOfWeek.Sunday))
			{
				// Calculate the calendar days covered by this absence
				duration.Value = ((DateTime) endDate.Value - (DateTime) startDate.Value).Days + 1;
			}
			else
			{
				// Calculate the work days covered by this absence
				int overallDays;
				if (DateTimeUtils.WeekDaysBetween(startDate.Value, endDate.Value, out overallDays) && overallDays <= (int)duration.MaxValue)
				{
					duration.Value = overallDays;
				}
				else
				{
					MessageBox.Show(Calrinix.Controls.Properties.Resources.UI_AbsenceEntry_DurationMaximumExceeded, Application.ProductName,
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
					duration.Value = duration.MaxValue;
				}
			}
		}
		
		/// <summary>
		/// Recounts weekdays from start to end inclusive when the duration is 0 or the end date is
		/// empty, using today as the end in that case. Monday to Friday gives 5. An open absence
		/// from Thursday, entered on Monday, gives 3.
		/// </summary>
		private void duration_Enter(object sender, EventArgs e)
		{
			DateTime end = DateTime.Today;
			bool isOpenEnd = endDate.Value == DBNull.Value;
			if (!isOpenEnd)
			{
				end = (DateTime)endDate.Value;
			}

			double currentValue = Convert.ToDouble(duration.Value);

			if ((currentValue == 0 && !isOpenEnd) || isOpenEnd)
			{
				currentValue = 0;
				DateTime start = (DateTime) startDate.Value;
				TimeSpan span = new TimeSpan(1, 0, 0, 0);
				while (start <= end)
				{
					if (start.DayOfWeek != DayOfWeek.Saturday && start.DayOfWeek != DayOfWeek.Sunday)
					{
						currentValue++;
					}

					start = start + span;
				}

				duration.Value = currentValue;
			}
		}
		
		private void category_ValueChanged(object sender, EventArgs e)
		{
			// The event check runs before the reason list is rebuilt, so it sees the previous
			// reason value.
			DetectAbsenceEventConflictChange(startDate.Value, endDate.Value, duration.Value, category.Value, reason.Value);
			OptionData selectedData = category.getSelectedItemData();
			//The reason list is cleared due to possibly changing selections for the category
			reason.ResetItems();//Remove any previous entries in the list
			
			if (selectedData != null)
			{
				// A category named Holiday loads holiday reasons; every other category loads
				// absence reasons. The first reason is then selected.
				if (selectedData.getName().CompareTo("Holiday") == 0)
				{
					reason.getHolidayOptions(false, false);
				}
				else
				{
					reason.getAbsenceOptions(false, false);
				}
			}

			if (reason.Items.Count > 0)
			{
				reason.SelectedIndex = 0;
			}
		}
		
		private void grid_DoubleClick(object sender, EventArgs e)
		{
			// Shared by both grids, since each tags its rows with EmployeeData.
			CalrinixUltraGrid grid = sender as CalrinixUltraGrid;
			Infragistics.Win.UltraWinGrid.UltraGridRow row = grid.getRowClicked();

			if (row != null && row.Tag != null)
			{
				SearchSelectEventArgs args = new SearchSelectEventArgs(row.Tag as EmployeeData, "employeeAttendanceSummaryItem");
				SearchSelectEmployee(this, args);
			}
		}
		
		private void followUp_CheckedChanged(object sender, EventArgs e)
		{
			// The follow-up date can only be edited while the follow-up box is ticked.
			followUpDate.Enabled = followUp.Checked;
		}
		
		private void backHome_Click(object sender, EventArgs e)
		{
			ShowHome(this, e);
		}
		
		/// <summary>
		/// Explodes only the hovered slice, clearing the slices broken out earlier.
		/// </summary>
		private void attendanceChart_DataItemOver(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
		{
			attendanceChart.PieChart.ColumnIndex = -1;//If this is not clicked it remains on
			attendanceChart.PieChart.BreakSliceReset();
			attendanceChart.PieChart.BreakSlice(e.DataRow, true);
		}
		
		private void reason_ValueChanged(object sender, EventArgs e)
		{
			DetectAbsenceEventConflictChange(startDate.Value, endDate.Value, duration.Value, category.Value, reason.Value);
		}

		/// <summary>
		/// Check to see if the input values match and absence event selects to evaluate.
		/// A returned result will be stored in this control's state and appended to absence note text.
		/// </summary>
		private void DetectAbsenceEventConflictChange(object startDate, object endDate, object absenceDuration, object attendanceCategory, object attendanceReason)
		{
			// Do nothing if Absence Events is not enabled.
			if (!((CompanyData)companyManager.getCompanyList()[0]).getAbsenceEventsEnabled())
			{
				return;
			}

			// Works as a two-state toggle. A match while no note is present stores the event,
			// inserts the note and sets the flag. No match while a note is present removes it and
			// clears the flag. A match while a note is already present changes nothing, even if a
			// different event matched.
			AbsenceEventData AppendedAbsenceEvent;

			if (absenceEventManager.DetectAbsenceEventConflictState(startDate, endDate, absenceDuration, attendanceCategory, attendanceReason, this.propertiesManager, out AppendedAbsenceEvent))
			{
				if (!AppendAbsenceEventMatchMessage)
				{
					AppendAbsenceEventMatchData = AppendedAbsenceEvent;

					HandleAbsenceEventWarning(true);

					AppendAbsenceEventMatchMessage = true;
					return;
				}
			}
			else
			{
				if (AppendAbsenceEventMatchMessage)
				{
					HandleAbsenceEventWarning(false);

					AppendAbsenceEventMatchMessage = false;
				}
			}
		}

		private void HandleAbsenceEventWarning(bool ShouldBeInserted)
		{
			// The note is the event template formatted with the event name, plus a trailing space.
			string msg = string.Format(AppendAbsenceEventMatchData.AbsenceNoteTemplate + " ", AppendAbsenceEventMatchData.EventName);

			if (ShouldBeInserted)
			{
                // The note is placed before any text the user typed, and follow-up is ticked.
                notes.Text = msg + notes.Text;
				followUp.Checked = true;
				return;
			}
			// Removal only happens if the trimmed note text is still present. It removes every
			// occurrence and unticks follow-up; if the user edited the note, nothing is removed
			// and follow-up stays ticked.
			if (notes.Text.Contains(msg.Trim()))
			{
				this.notes.Text = notes.Text.Replace(msg.Trim(), string.Empty).Trim();
				followUp.Checked = false;
			}
		}		// End HandleAbsenceEventWarning()


		#region Generated Code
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

		/// <summary>
		/// Designer layout and event wiring; the duration editor's maximum of 366 set here is the
		/// cap used by the date handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pieChartAppearance2 = new Infragistics.UltraChart.Resources.Appearance.PieChartAppearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttendanceControl));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton5 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.notesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.reasonLabel = new Infragistics.Win.Misc.UltraLabel();
            this.endDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.startDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.categoryLabel = new Infragistics.Win.Misc.UltraLabel();
            this.notes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.attendanceChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.dataGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.absentFromLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absentStartDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.absentToLabel = new Infragistics.Win.Misc.UltraLabel();
            this.absentEndDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.attendanceLabel = new Infragistics.Win.Misc.UltraLabel();
            this.attendancePicture = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.startDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.endDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.followUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.followUpDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.duration = new Calrinix.Controls.CalrinixNumericEditor();
            this.durationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.addButton = new Infragistics.Win.Misc.UltraButton();
            this.category = new Calrinix.Forms.Controls.DropDownLists.DataAttendanceComboBox();
            this.reason = new Calrinix.Forms.Controls.DropDownLists.DataAbsenceReasonComboBox();
            this.employeeGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.departmentLabel = new Infragistics.Win.Misc.UltraLabel();
            this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.homeBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.homeButton = new Infragistics.Win.Misc.UltraButton();
            this.homeLabel = new Infragistics.Win.Misc.UltraLabel();
            this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
            this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attendanceChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absentStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absentEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBox)).BeginInit();
            this.homeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
            this.SuspendLayout();
            // 
            // notesLabel
            // 
            this.notesLabel.Location = new System.Drawing.Point(8, 160);
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Size = new System.Drawing.Size(64, 16);
            this.notesLabel.TabIndex = 10;
            this.notesLabel.Text = "Notes:";
            // 
            // reasonLabel
            // 
            this.reasonLabel.Location = new System.Drawing.Point(8, 134);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(64, 16);
            this.reasonLabel.TabIndex = 8;
            this.reasonLabel.Text = "Reason:";
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(8, 56);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(64, 16);
            this.endDateLabel.TabIndex = 2;
            this.endDateLabel.Text = "To:";
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(8, 30);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(64, 16);
            this.startDateLabel.TabIndex = 0;
            this.startDateLabel.Text = "From:";
            // 
            // categoryLabel
            // 
            this.categoryLabel.Location = new System.Drawing.Point(8, 108);
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Size = new System.Drawing.Size(64, 16);
            this.categoryLabel.TabIndex = 6;
            this.categoryLabel.Text = "Category:";
            // 
            // notes
            // 
            this.notes.Location = new System.Drawing.Point(108, 158);
            this.notes.Multiline = true;
            this.notes.Name = "notes";
            this.notes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.notes.Size = new System.Drawing.Size(196, 44);
            this.notes.TabIndex = 11;
            // 
            // attendanceChart
            // 
            this.attendanceChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
            this.attendanceChart.Axis.X.Labels.Flip = false;
            this.attendanceChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.attendanceChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.X.Labels.OrientationAngle = 0;
            this.attendanceChart.Axis.X.Labels.SeriesLabels.Flip = false;
            this.attendanceChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
            this.attendanceChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.attendanceChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.X.MajorGridLines.Thickness = 1;
            this.attendanceChart.Axis.X.MajorGridLines.Visible = true;
            this.attendanceChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.attendanceChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.X.MinorGridLines.Thickness = 1;
            this.attendanceChart.Axis.X.MinorGridLines.Visible = false;
            this.attendanceChart.Axis.X.ScrollScale.Height = 10;
            this.attendanceChart.Axis.X.ScrollScale.Visible = false;
            this.attendanceChart.Axis.X.ScrollScale.Width = 15;
            this.attendanceChart.Axis.X.TickmarkInterval = 0;
            this.attendanceChart.Axis.X.Visible = true;
            this.attendanceChart.Axis.X2.Labels.Flip = false;
            this.attendanceChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.X2.Labels.OrientationAngle = 0;
            this.attendanceChart.Axis.X2.Labels.SeriesLabels.Flip = false;
            this.attendanceChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
            this.attendanceChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.attendanceChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.X2.MajorGridLines.Thickness = 1;
            this.attendanceChart.Axis.X2.MajorGridLines.Visible = true;
            this.attendanceChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.attendanceChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.X2.MinorGridLines.Thickness = 1;
            this.attendanceChart.Axis.X2.MinorGridLines.Visible = false;
            this.attendanceChart.Axis.X2.ScrollScale.Height = 10;
            this.attendanceChart.Axis.X2.ScrollScale.Visible = false;
            this.attendanceChart.Axis.X2.ScrollScale.Width = 15;
            this.attendanceChart.Axis.X2.TickmarkInterval = 0;
            this.attendanceChart.Axis.X2.Visible = false;
            this.attendanceChart.Axis.Y.Labels.Flip = false;
            this.attendanceChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
            this.attendanceChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Y.Labels.OrientationAngle = 0;
            this.attendanceChart.Axis.Y.Labels.SeriesLabels.Flip = false;
            this.attendanceChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
            this.attendanceChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.attendanceChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Y.MajorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Y.MajorGridLines.Visible = true;
            this.attendanceChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.attendanceChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Y.MinorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Y.MinorGridLines.Visible = false;
            this.attendanceChart.Axis.Y.ScrollScale.Height = 10;
            this.attendanceChart.Axis.Y.ScrollScale.Visible = false;
            this.attendanceChart.Axis.Y.ScrollScale.Width = 15;
            this.attendanceChart.Axis.Y.TickmarkInterval = 0;
            this.attendanceChart.Axis.Y.Visible = true;
            this.attendanceChart.Axis.Y2.Labels.Flip = false;
            this.attendanceChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Y2.Labels.OrientationAngle = 0;
            this.attendanceChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
            this.attendanceChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
            this.attendanceChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.attendanceChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Y2.MajorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Y2.MajorGridLines.Visible = true;
            this.attendanceChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.attendanceChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Y2.MinorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Y2.MinorGridLines.Visible = false;
            this.attendanceChart.Axis.Y2.ScrollScale.Height = 10;
            this.attendanceChart.Axis.Y2.ScrollScale.Visible = false;
            this.attendanceChart.Axis.Y2.ScrollScale.Width = 15;
            this.attendanceChart.Axis.Y2.TickmarkInterval = 0;
            this.attendanceChart.Axis.Y2.Visible = false;
            this.attendanceChart.Axis.Z.Labels.Flip = false;
            this.attendanceChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Z.Labels.OrientationAngle = 0;
            this.attendanceChart.Axis.Z.Labels.SeriesLabels.Flip = false;
            this.attendanceChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
            this.attendanceChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.attendanceChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Z.MajorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Z.MajorGridLines.Visible = true;
            this.attendanceChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.attendanceChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Z.MinorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Z.MinorGridLines.Visible = false;
            this.attendanceChart.Axis.Z.ScrollScale.Height = 10;
            this.attendanceChart.Axis.Z.ScrollScale.Visible = false;
            this.attendanceChart.Axis.Z.ScrollScale.Width = 15;
            this.attendanceChart.Axis.Z.TickmarkInterval = 0;
            this.attendanceChart.Axis.Z.Visible = false;
            this.attendanceChart.Axis.Z2.Labels.Flip = false;
            this.attendanceChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Z2.Labels.OrientationAngle = 0;
            this.attendanceChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
            this.attendanceChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.attendanceChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.attendanceChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
            this.attendanceChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.attendanceChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.attendanceChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Z2.MajorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Z2.MajorGridLines.Visible = true;
            this.attendanceChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.attendanceChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.attendanceChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.attendanceChart.Axis.Z2.MinorGridLines.Thickness = 1;
            this.attendanceChart.Axis.Z2.MinorGridLines.Visible = false;
            this.attendanceChart.Axis.Z2.ScrollScale.Height = 10;
            this.attendanceChart.Axis.Z2.ScrollScale.Visible = false;
            this.attendanceChart.Axis.Z2.ScrollScale.Width = 15;
            this.attendanceChart.Axis.Z2.TickmarkInterval = 0;
            this.attendanceChart.Axis.Z2.Visible = false;
            this.attendanceChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
            this.attendanceChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.attendanceChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.attendanceChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
            this.attendanceChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.attendanceChart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.attendanceChart.Legend.Visible = true;
            this.attendanceChart.Location = new System.Drawing.Point(533, 56);
            this.attendanceChart.Name = "attendanceChart";
            pieChartAppearance2.ColumnIndex = 0;
            pieChartAppearance2.RadiusFactor = 80;
            this.attendanceChart.PieChart = pieChartAppearance2;
            this.attendanceChart.Size = new System.Drawing.Size(459, 255);
            this.attendanceChart.TabIndex = 0;
            this.attendanceChart.TitleBottom.Visible = false;
            this.attendanceChart.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.attendanceChart.Tooltips.FormatString = "<SERIES_LABEL>: <DATA_VALUE:0> Employees";
            this.attendanceChart.Tooltips.HighlightDataPoint = false;
            this.attendanceChart.Tooltips.UseControl = false;
            this.attendanceChart.DataItemOver += new Infragistics.UltraChart.Shared.Events.DataItemOverEventHandler(this.attendanceChart_DataItemOver);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.ultraGroupBox2.Controls.Add(this.dataGrid);
            this.ultraGroupBox2.Controls.Add(this.absentFromLabel);
            this.ultraGroupBox2.Controls.Add(this.absentStartDate);
            this.ultraGroupBox2.Controls.Add(this.absentToLabel);
            this.ultraGroupBox2.Controls.Add(this.absentEndDate);
            appearance3.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance3.ForeColor = System.Drawing.Color.AliceBlue;
            this.ultraGroupBox2.HeaderAppearance = appearance3;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupBox2.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomInsideBorder;
            this.ultraGroupBox2.Location = new System.Drawing.Point(5, 56);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(520, 255);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 2;
            this.ultraGroupBox2.Text = "Employees Absent";
            // 
            // dataGrid
            // 
            this.dataGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance4.BackColor2 = System.Drawing.Color.Yellow;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.dataGrid.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dataGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.dataGrid.DisplayLayout.Override.CardAreaAppearance = appearance9;
            this.dataGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance5;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance6;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 56);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(504, 191);
            this.dataGrid.TabIndex = 4;
            this.dataGrid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // absentFromLabel
            // 
            this.absentFromLabel.Location = new System.Drawing.Point(8, 30);
            this.absentFromLabel.Name = "absentFromLabel";
            this.absentFromLabel.Size = new System.Drawing.Size(36, 16);
            this.absentFromLabel.TabIndex = 0;
            this.absentFromLabel.Text = "From:";
            // 
            // absentStartDate
            // 
            this.absentStartDate.AllowNull = false;
            this.absentStartDate.BackColor = System.Drawing.SystemColors.Window;
            this.absentStartDate.DateButtons.Add(dateButton1);
            this.absentStartDate.Location = new System.Drawing.Point(46, 28);
            this.absentStartDate.Name = "absentStartDate";
            this.absentStartDate.NonAutoSizeHeight = 23;
            this.absentStartDate.Size = new System.Drawing.Size(88, 21);
            this.absentStartDate.TabIndex = 1;
            this.absentStartDate.ValueChanged += new System.EventHandler(this.absentStartDate_ValueChanged);
            // 
            // absentToLabel
            // 
            this.absentToLabel.Location = new System.Drawing.Point(164, 30);
            this.absentToLabel.Name = "absentToLabel";
            this.absentToLabel.Size = new System.Drawing.Size(27, 16);
            this.absentToLabel.TabIndex = 2;
            this.absentToLabel.Text = "To:";
            // 
            // absentEndDate
            // 
            this.absentEndDate.AllowNull = false;
            this.absentEndDate.BackColor = System.Drawing.SystemColors.Window;
            this.absentEndDate.DateButtons.Add(dateButton2);
            this.absentEndDate.Location = new System.Drawing.Point(192, 28);
            this.absentEndDate.Name = "absentEndDate";
            this.absentEndDate.NonAutoSizeHeight = 23;
            this.absentEndDate.Size = new System.Drawing.Size(88, 21);
            this.absentEndDate.TabIndex = 3;
            this.absentEndDate.ValueChanged += new System.EventHandler(this.absentEndDate_ValueChanged);
            // 
            // attendanceLabel
            // 
            appearance12.ForeColor = System.Drawing.Color.RoyalBlue;
            this.attendanceLabel.Appearance = appearance12;
            this.attendanceLabel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attendanceLabel.Location = new System.Drawing.Point(64, 10);
            this.attendanceLabel.Name = "attendanceLabel";
            this.attendanceLabel.Size = new System.Drawing.Size(362, 33);
            this.attendanceLabel.TabIndex = 1;
            this.attendanceLabel.Text = "Attendance";
            // 
            // attendancePicture
            // 
            this.attendancePicture.BorderShadowColor = System.Drawing.Color.Empty;
            this.attendancePicture.Image = ((object)(resources.GetObject("attendancePicture.Image")));
            this.attendancePicture.Location = new System.Drawing.Point(16, 4);
            this.attendancePicture.Name = "attendancePicture";
            this.attendancePicture.Size = new System.Drawing.Size(48, 48);
            this.attendancePicture.TabIndex = 0;
            // 
            // startDate
            // 
            this.startDate.AllowNull = false;
            this.startDate.BackColor = System.Drawing.SystemColors.Window;
            this.startDate.DateButtons.Add(dateButton3);
            this.startDate.Location = new System.Drawing.Point(108, 28);
            this.startDate.Name = "startDate";
            this.startDate.NonAutoSizeHeight = 23;
            this.startDate.Size = new System.Drawing.Size(88, 21);
            this.startDate.TabIndex = 1;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // endDate
            // 
            this.endDate.BackColor = System.Drawing.SystemColors.Window;
            this.endDate.DateButtons.Add(dateButton4);
            this.endDate.Location = new System.Drawing.Point(108, 54);
            this.endDate.Name = "endDate";
            this.endDate.NonAutoSizeHeight = 23;
            this.endDate.Size = new System.Drawing.Size(88, 21);
            this.endDate.TabIndex = 3;
            this.endDate.ValueChanged += new System.EventHandler(this.endDate_ValueChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.followUp);
            this.ultraGroupBox1.Controls.Add(this.followUpDate);
            this.ultraGroupBox1.Controls.Add(this.duration);
            this.ultraGroupBox1.Controls.Add(this.durationLabel);
            this.ultraGroupBox1.Controls.Add(this.addButton);
            this.ultraGroupBox1.Controls.Add(this.startDateLabel);
            this.ultraGroupBox1.Controls.Add(this.endDateLabel);
            this.ultraGroupBox1.Controls.Add(this.reasonLabel);
            this.ultraGroupBox1.Controls.Add(this.notesLabel);
            this.ultraGroupBox1.Controls.Add(this.endDate);
            this.ultraGroupBox1.Controls.Add(this.startDate);
            this.ultraGroupBox1.Controls.Add(this.category);
            this.ultraGroupBox1.Controls.Add(this.reason);
            this.ultraGroupBox1.Controls.Add(this.notes);
            this.ultraGroupBox1.Controls.Add(this.categoryLabel);
            this.ultraGroupBox1.Controls.Add(this.employeeGrid);
            appearance7.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance7.ForeColor = System.Drawing.Color.AliceBlue;
            this.ultraGroupBox1.HeaderAppearance = appearance7;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupBox1.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomInsideBorder;
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 319);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(988, 263);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "Add Absence";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(202, 56);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "(inclusive)";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(202, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "(inclusive)";
            // 
            // followUp
            // 
            this.followUp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.followUp.Location = new System.Drawing.Point(0, 208);
            this.followUp.Name = "followUp";
            this.followUp.Size = new System.Drawing.Size(120, 20);
            this.followUp.TabIndex = 13;
            this.followUp.Text = "Flag For Follow Up";
            this.followUp.CheckedChanged += new System.EventHandler(this.followUp_CheckedChanged);
            // 
            // followUpDate
            // 
            this.followUpDate.BackColor = System.Drawing.SystemColors.Window;
            this.followUpDate.DateButtons.Add(dateButton5);
            this.followUpDate.Enabled = false;
            this.followUpDate.Location = new System.Drawing.Point(126, 208);
            this.followUpDate.Name = "followUpDate";
            this.followUpDate.NonAutoSizeHeight = 20;
            this.followUpDate.Size = new System.Drawing.Size(88, 21);
            this.followUpDate.TabIndex = 15;
            // 
            // duration
            // 
            this.duration.Location = new System.Drawing.Point(108, 80);
            this.duration.MaskInput = "{LOC}-nnnnnnnnnn.nn";
            this.duration.MaxValue = 366;
            this.duration.MinValue = 0;
            this.duration.Name = "duration";
            this.duration.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.duration.PromptChar = ' ';
            this.duration.Size = new System.Drawing.Size(110, 21);
            this.duration.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.duration.TabIndex = 5;
            this.duration.Value = 1;
            this.duration.ValueChanged += new System.EventHandler(this.duration_ValueChanged);
            this.duration.Enter += new System.EventHandler(this.duration_Enter);
            // 
            // durationLabel
            // 
            this.durationLabel.BackColor = System.Drawing.Color.Transparent;
            this.durationLabel.Location = new System.Drawing.Point(8, 82);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(60, 16);
            this.durationLabel.TabIndex = 4;
            this.durationLabel.Text = "Duration:";
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(220, 205);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(83, 23);
            this.addButton.TabIndex = 12;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // category
            // 
            this.category.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.category.Location = new System.Drawing.Point(108, 106);
            this.category.Name = "category";
            this.category.Size = new System.Drawing.Size(196, 21);
            this.category.TabIndex = 7;
            this.category.ValueChanged += new System.EventHandler(this.category_ValueChanged);
            // 
            // reason
            // 
            this.reason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.reason.Location = new System.Drawing.Point(108, 132);
            this.reason.Name = "reason";
            this.reason.Size = new System.Drawing.Size(196, 21);
            this.reason.TabIndex = 9;
            this.reason.ValueChanged += new System.EventHandler(this.reason_ValueChanged);
            // 
            // employeeGrid
            // 
            this.employeeGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance19.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance19.BackColor2 = System.Drawing.Color.Yellow;
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.employeeGrid.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.employeeGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.employeeGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.employeeGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.employeeGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.employeeGrid.DisplayLayout.Override.CardAreaAppearance = appearance20;
            this.employeeGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.employeeGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance21.FontData.BoldAsString = "True";
            appearance21.FontData.Name = "Arial";
            appearance21.FontData.SizeInPoints = 10F;
            appearance21.ForeColor = System.Drawing.Color.White;
            appearance21.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.employeeGrid.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.employeeGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.employeeGrid.DisplayLayout.Override.RowSelectorAppearance = appearance22;
            this.employeeGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance23.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.employeeGrid.DisplayLayout.Override.SelectedRowAppearance = appearance23;
            this.employeeGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.employeeGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.employeeGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.employeeGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.employeeGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.employeeGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.employeeGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.employeeGrid.Location = new System.Drawing.Point(318, 28);
            this.employeeGrid.Name = "employeeGrid";
            this.employeeGrid.Size = new System.Drawing.Size(662, 229);
            this.employeeGrid.TabIndex = 16;
            this.employeeGrid.Click += new System.EventHandler(this.employeeGrid_Click);
            this.employeeGrid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // departmentLabel
            // 
            this.departmentLabel.BackColor = System.Drawing.Color.Transparent;
            this.departmentLabel.Location = new System.Drawing.Point(533, 18);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(72, 16);
            this.departmentLabel.TabIndex = 4;
            this.departmentLabel.Text = "Department:";
            // 
            // locationLabel
            // 
            this.locationLabel.BackColor = System.Drawing.Color.Transparent;
            this.locationLabel.Location = new System.Drawing.Point(790, 18);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(66, 16);
            this.locationLabel.TabIndex = 6;
            this.locationLabel.Text = "Location:";
            // 
            // homeBox
            // 
            appearance1.FontData.BoldAsString = "True";
            this.homeBox.Appearance = appearance1;
            this.homeBox.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.homeBox.ContentAreaAppearance = appearance2;
            this.homeBox.Controls.Add(this.homeButton);
            this.homeBox.Controls.Add(this.homeLabel);
            this.homeBox.Location = new System.Drawing.Point(790, 585);
            this.homeBox.Name = "homeBox";
            this.homeBox.Size = new System.Drawing.Size(203, 50);
            this.homeBox.SupportThemes = false;
            this.homeBox.TabIndex = 8;
            // 
            // homeButton
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance16.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.homeButton.Appearance = appearance11;
            this.homeButton.ImageSize = new System.Drawing.Size(24, 24);
            this.homeButton.Location = new System.Drawing.Point(8, 8);
            this.homeButton.Name = "homeButton";
            this.homeButton.Size = new System.Drawing.Size(34, 34);
            this.homeButton.TabIndex = 0;
            this.homeButton.Click += new System.EventHandler(this.backHome_Click);
            // 
            // homeLabel
            // 
            this.homeLabel.BackColor = System.Drawing.Color.Transparent;
            this.homeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.homeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            appearance13.FontData.UnderlineAsString = "True";
            this.homeLabel.HotTrackAppearance = appearance13;
            this.homeLabel.HotTracking = true;
            this.homeLabel.Location = new System.Drawing.Point(48, 11);
            this.homeLabel.Name = "homeLabel";
            this.homeLabel.Size = new System.Drawing.Size(146, 24);
            this.homeLabel.TabIndex = 1;
            this.homeLabel.Text = "Back To Home";
            this.homeLabel.Click += new System.EventHandler(this.backHome_Click);
            // 
            // location
            // 
            this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.location.Location = new System.Drawing.Point(848, 16);
            this.location.Name = "location";
            this.location.Size = new System.Drawing.Size(144, 21);
            this.location.TabIndex = 7;
            this.location.ValueChanged += new System.EventHandler(this.list_ValueChanged);
            // 
            // department
            // 
            this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.department.Location = new System.Drawing.Point(605, 16);
            this.department.Name = "department";
            this.department.Size = new System.Drawing.Size(144, 21);
            this.department.TabIndex = 5;
            this.department.ValueChanged += new System.EventHandler(this.list_ValueChanged);
            // 
            // AttendanceControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.homeBox);
            this.Controls.Add(this.location);
            this.Controls.Add(this.department);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.departmentLabel);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.attendanceLabel);
            this.Controls.Add(this.attendancePicture);
            this.Controls.Add(this.attendanceChart);
            this.Name = "AttendanceControl";
            this.Size = new System.Drawing.Size(1000, 630);
            this.Load += new System.EventHandler(this.AttendanceControl_Load);
            this.VisibleChanged += new System.EventHandler(this.AttendanceControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attendanceChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absentStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absentEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.followUpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBox)).EndInit();
            this.homeBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
