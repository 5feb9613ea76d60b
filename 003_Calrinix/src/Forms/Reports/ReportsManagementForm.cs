/*
 * Builds a management report form with three grids. The main grid lists employees for the chosen
 * department and location, optionally with Bradford Factor and holidays-left columns. A headcount
 * grid gives per-department counts plus an unassigned row. A process grid counts outstanding
 * workflow processes. setConnectionManager must run first to wire the data managers and fill the
 * two combos; Load then builds grid columns, caches option lists and fills all three grids.
 * Printing walks the three grids in order across pages, using printSection flags and
 * calrinixPrinting.startRow to resume where the last page stopped.
 */
namespace Calrinix.Forms.Reports
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	using Calrinix.Ado;
	using Calrinix.Data;
	using Calrinix.Data.Enums;
	using Calrinix.Workflow;
	using Infragistics.Win.UltraWinProgressBar;
	using Infragistics.Win.Misc;
	using Calrinix.Forms.Controls;

	/// <summary>
	/// Summary description for ReportsManagementForm.
	/// </summary>
	public class ReportsManagementForm : Calrinix.Forms.Reports.ReportsForm
	{
		/// <summary>
		/// Cached location options, loaded on Load and used by showEmployees to turn a job's
		/// location ID into a display name.
		/// </summary>
		private System.Collections.ArrayList locationList;
		/// <summary>
		/// Cached department options, used the same way as locationList for the Department column.
		/// </summary>
		private System.Collections.ArrayList departmentList;

		private System.ComponentModel.IContainer components;
		private Calrinix.Data.EmployeeManagerData employeeManager = new EmployeeManagerData();
		private Calrinix.Data.EmployeeJobManagerData jobManager = new EmployeeJobManagerData();
		private Calrinix.Data.EmployeeAttendanceManagerData attendanceManager = new EmployeeAttendanceManagerData();
		private Calrinix.Data.EmployeeHolidayYearManagerData employeeHolidayYearManager = new EmployeeHolidayYearManagerData();
		private Calrinix.Data.OptionManagerData optionManager = new OptionManagerData();
		private Calrinix.Data.HolidayYearManagerData holidayYearManager = new HolidayYearManagerData();
		private Workflow workflow = new Workflow();
		private Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox location;
		private Infragistics.Win.Misc.UltraLabel locationLabel;
		private Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox department;
		private Infragistics.Win.Misc.UltraLabel deptLabel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor showBradfordFactor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor showHolidaysLeft;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar reportProgressBar;
		private Infragistics.Win.Misc.UltraLabel departmentalLabel;
		private Calrinix.Forms.Controls.CalrinixUltraGrid headcountGrid;
		private Infragistics.Win.Misc.UltraLabel processLabel;
		private Calrinix.Forms.Controls.CalrinixUltraGrid processGrid;
		/// <summary>
		/// One flag per print section, in order: employee grid, headcount grid, process grid. True
		/// means the section still has to be printed; printCriteria sets all three to true on the
		/// first page.
		/// </summary>
		private bool[] printSection = new bool[3];

		public ReportsManagementForm() : base()
		{
			// InitializeComponent runs first because the print document is given this.Text, which
			// the designer sets to the form title.
			InitializeComponent();
			calrinixPrinting.initialisePrintDocument(ultraPrintDocument, this.Text);
		}

		/// <summary>
		/// Hands each data manager its ADO object, then fills both combos from the option manager
		/// and selects their first entries. With a null ado, the managers are left unwired but the
		/// combos are still filled.
		/// </summary>
		public override void setConnectionManager(AdoConnectionManager ado)
		{
			if (ado != null)
			{
				employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
				jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
				attendanceManager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
				employeeHolidayYearManager.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
				optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
				holidayYearManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
				workflow.setManagers(ado);
				setCompanyName(ado.getCompanyManagerAdo());
			}
			department.setOptionManager(optionManager);
			department.getOptions(false, true);
			location.setOptionManager(optionManager);
			location.getOptions(false, true);
			if (department.Items.Count > 0)	// Ensures ValueChanged fires next line
			{
				department.SelectedIndex = 0;
			}
			if (location.Items.Count > 0) // Ensures ValueChanged fires next line
			{
				location.SelectedIndex = 0;
			}
		}

		#region Form Functions

		/// <summary>
		/// Order matters: grid columns must exist before any rows are added, and the option lists
		/// must be cached before showData resolves job department and location names.
		/// </summary>
		private void ReportsManagementForm_Load(object sender, System.EventArgs e)
		{
            printChart = false;
			initialiseGrid();
			detectChange = true;

			// The true argument is passed the same way for both lists; these lists are what
			// optionManager.getOption searches in showEmployees.
			locationList = optionManager.getOptionList(Calrinix.Data.Enums.DataOptionType.LOCATION, true);
			departmentList = optionManager.getOptionList(Calrinix.Data.Enums.DataOptionType.DEPARTMENT, true);
			showData();
			showDepartmentalHeadcount();
			showProcessCount();
		}

		/// <summary>
		/// Defines the columns of all three grids. The two numeric employee columns start hidden
		/// and show two decimals, so 17.5 appears as 17.50. The headcount and process grids each
		/// get a Sum summary under a "Total" footer.
		/// </summary>
		private void initialiseGrid()
		{
			dataGrid.addColumn("Employee", "System.String");
			dataGrid.addColumn("Department", "System.String");
			dataGrid.addColumn("Location", "System.String");
			dataGrid.addColumn("Bradford Factor", "System.Double");
			dataGrid.addColumn("Holidays Left", "System.Double");
			dataGrid.DataBind();
			Infragistics.Win.UltraWinGrid.UltraGridBand band = dataGrid.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.UltraGridColumn column = band.Columns["Bradford Factor"];
			column.Format = "0.00";
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			// Starts hidden so the checkbox handler, which flips Hidden, stays in step with the
			// checkbox.
			column.Hidden = true;
			column = band.Columns["Holidays Left"];
			column.Format = "0.00";
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			column.Hidden = true;
			dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			
			headcountGrid.addColumn("Department", "System.String");
			headcountGrid.addColumn("Head Count", "System.Int32");
			headcountGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			column = headcountGrid.DisplayLayout.Bands[0].Columns["Head Count"];
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			// The sum runs over every row, including the "Unassigned" row that
			// showDepartmentalHeadcount adds last.
			Infragistics.Win.UltraWinGrid.SummarySettings summary = headcountGrid.DisplayLayout.Bands[0].Summaries.Add("totalEmployees", Infragistics.Win.UltraWinGrid.SummaryType.Sum, column);
			summary.DisplayFormat = "{0:####0}";
			summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			headcountGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Total";
			headcountGrid.DataBind();
			headcountGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

			processGrid.addColumn("Process", "System.String");
			processGrid.addColumn("Count", "System.Int32");
			column = processGrid.DisplayLayout.Bands[0].Columns["Count"];
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			summary = processGrid.DisplayLayout.Bands[0].Summaries.Add("totalCount", Infragistics.Win.UltraWinGrid.SummaryType.Sum, column);
			summary.DisplayFormat = "{0:####0}";
			summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			processGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Total";
			processGrid.DataBind();
			processGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
		}

		#endregion

		#region UltraCombo Functions
		/// <summary>
		/// Shared by both combos. Repaints the employee grid only while detectChange is true.
		/// </summary>
		private void list_ValueChanged(object sender, System.EventArgs e)
		{
			if (detectChange == true)
			{
				showData();
			}
		}
		#endregion

		#region Grid Functions

		/// <summary>
		/// Decides whether the user may see the selected department and location combination, then
		/// fills or empties the employee grid.
		/// </summary>
		private void showData()
		{
			this.Cursor = Cursors.WaitCursor;

			long deptID = department.getSelectedItem();	//Just picks out the standard options
			long locID = location.getSelectedItem();
			Ado.AdoConnectionManager connectionManager = new AdoConnectionManager("CALRINIX", 0);
			// The "all locations" option is mapped to 0 so the search is not limited to one
			// location. Its ID is looked up through a fresh connection manager's DSN.
			if (locID == OptionManagerData.GetAllLocationDataOptionID(connectionManager.getDSN())) 
			{
				locID = 0;
			}
			// A 0 for either department or location skips the access check. For example,
			// department 12 with location 0 always loads, while department 12 with location 3
			// loads only if isAccessGranted(12, 3) is true.
			if (deptID == 0 ||  locID == 0 || appData.isAccessGranted(deptID, locID))
			{
				showEmployees(deptID, locID );
			}
			else
			{
				dataGrid.removeAllRows();
				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the employee grid from a search limited by the user's security level and
		/// department/location list. It adds one row per non-null employee and tags each row with
		/// its EmployeeData. The progress bar advances once per list entry, null entries included,
		/// so it reaches Maximum.
		/// </summary>
		private void showEmployees(long deptID, long locID)
		{
			dataGrid.removeAllRows();
			if (appData != null)
			{
				int userSecurityLevel = appData.getSecurityLevel();
				ArrayList userDeptAndLocCodes = appData.getDepartmentLocationList();
				ArrayList empList = employeeManager.getEmployeeSearchList(String.Empty, String.Empty, String.Empty, false, deptID, locID, 0, userSecurityLevel, userDeptAndLocCodes);

				if (empList != null)
				{
					reportProgressBar.Value = 0;
					reportProgressBar.Visible = true;
					reportProgressBar.Maximum = empList.Count;

					// One value array is reused for every row, so each column is reassigned per
					// employee.
					object[] arrDataVal = new object[5]{string.Empty, string.Empty, string.Empty, (double) 0, (double) 0};

					// current year stuff
					DateTime now = DateTime.Today;
					DateTime startDate = now;
					DateTime endDate = now;
					// Without a current holiday year, start and end stay at today, so only days
					// taken today are subtracted.
					HolidayYearData currentHolidayYear = holidayYearManager.getHolidayYear(now);
					if (currentHolidayYear != null)
					{
						startDate = currentHolidayYear.getStartDate();
						endDate = currentHolidayYear.getEndDate();
					}

					foreach(EmployeeData emp in empList)
					{
						if(emp !=null)
						{
							long empID = emp.getID();

							if (emp != null)
							{
								arrDataVal[0] = employeeManager.formatName(emp, NameFormat.SURENAME_FORENAME_INITIALS);
								// Department and location are reset per row, so an employee with
								// no job, or with a job ID of 0, gets blank cells instead of the
								// previous employee's values.
								arrDataVal[1] = string.Empty;
								arrDataVal[2] = string.Empty;
								// These values are fetched only while their checkbox is ticked;
								// otherwise the hidden column holds 0.
								arrDataVal[3] = showBradfordFactor.Checked ? attendanceManager.getEmployeeBradfordFactor(empID) : 0;
								// Holidays left is today's entitlement minus days taken within the
								// current holiday year. For example, an entitlement of 25 with 7.5
								// days taken gives 17.5.
								arrDataVal[4] = showHolidaysLeft.Checked ? employeeHolidayYearManager.getHolidayEntitlement(empID, now) - employeeHolidayYearManager.getDaysHolidayTaken(empID, startDate, endDate) : (double) 0;

								EmployeeJobData job = jobManager.getLatestJob(empID);
								if (job != null)
								{
									if (job.getDepartmentID() > 0)
									{
										OptionData jobDept = optionManager.getOption(job.getDepartmentID(), departmentList);
										arrDataVal[1] = (jobDept == null ? string.Empty : jobDept.getName());
									}
									if (job.getLocationID() > 0)
									{
										OptionData jobLoc = optionManager.getOption(job.getLocationID(), locationList);
										arrDataVal[2] = (jobLoc == null ? string.Empty : jobLoc.getName());
									}
								}

								dataGrid.addRow(arrDataVal);
								// The new row is assumed to be last, so the Tag pairs the grid row
								// with its employee.
								int lastRow = dataGrid.getRowCount() - 1;
								dataGrid.Rows[lastRow].Tag = emp;

							}
						}
                        reportProgressBar.IncrementValue(1);
					}
				}
				// Runs even when the search returned null, filling the bar just before it is
				// hidden.
				reportProgressBar.Value = reportProgressBar.Maximum;
				dataGrid.setSelectedRowIndex(0);
				dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			}
			reportProgressBar.Visible = false;
		}

		#endregion

		#region Check Properties

		/// <summary>
		/// Flips the column's visibility rather than copying Checked. The grid reloads only when
		/// the box is ticked, because rows built while it was unticked hold 0 in this column.
		/// </summary>
		private void showBradfordFactor_CheckedChanged(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridColumn column = dataGrid.DisplayLayout.Bands[0].Columns["Bradford Factor"];
			column.Hidden = !column.Hidden;
			dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            if (showBradfordFactor.Checked)
            {
                showData();
            }
		}

		/// <summary>
		/// Works the same way as the Bradford Factor handler, for the Holidays Left column.
		/// </summary>
		private void showHolidaysLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridColumn column = dataGrid.DisplayLayout.Bands[0].Columns["Holidays Left"];
			column.Hidden = !column.Hidden;
			dataGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            if (showHolidaysLeft.Checked)
            {
                showData();
            }
		}

		#endregion

		#region Bottom Grids

		/// <summary>
		/// Adds one row per department option with an ID above 0 that is present in the department
		/// combo, then a final "Unassigned" row. An employee counts toward a department at most
		/// once, because the job loop breaks on the first job that passes the end-date test for
		/// that department.
		/// </summary>
		private void showDepartmentalHeadcount()
		{
			this.Cursor = Cursors.WaitCursor;

			headcountGrid.removeAllRows();
			OptionData department = null;
			int lastRow;
			int totalAssigned = 0;
			ArrayList employeeList;
			object[] arrDataVal;


			foreach (Infragistics.Win.ValueListItem item in this.department.Items)
			{
				if (item != null)
				{
					department = item.DataValue as OptionData;
					if (department != null && department.getID() > 0)
					{
						arrDataVal = new object[2]{item.DisplayText, 0};
						// The search passes security level 0 and a null code list, so it is not
						// filtered by the current user's access.
						employeeList = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, false, department.getID(), 0, 0, 0, null);
						int headCount = 0;
						foreach (EmployeeData emp in (employeeList != null ? employeeList : new ArrayList()))
						{
							ArrayList empJobs = jobManager.getEmployeeJobList(emp.getID());
							foreach (EmployeeJobData job in empJobs)
							{
								if (job.getDepartmentID() == department.getID())
								{
									if (!(job.getEndDate()).Equals(DBNull.Value))
									{
										headCount++;
										break;
									}
								}
							}
						}

						if (employeeList != null)
						{
							// totalAssigned adds the full search count, not headCount, so the
							// Unassigned row is based on search membership.
							totalAssigned += employeeList.Count;
							arrDataVal[1] = headCount;
						}
						else
						{
							arrDataVal[1] = 0;
						}

						headcountGrid.addRow(arrDataVal);
						lastRow = headcountGrid.getRowCount() - 1;
						headcountGrid.Rows[lastRow].Tag = department;
					}
				}
			}

			{
				int totalEmployees = 0;
				ArrayList allEmpList = employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, false, 0, 0, 0, 0, null);
				if (allEmpList != null)
				{
					totalEmployees = allEmpList.Count;
				}

				// For example, with 40 employees in total and department searches returning 15 and
				// 20, Unassigned shows 40 - 35 = 5.
				arrDataVal = new object[] {"Unassigned", totalEmployees - totalAssigned};
				headcountGrid.addRow(arrDataVal);
				headcountGrid.setSelectedRowIndex(0);
				headcountGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Lists each distinct process description from the workflow life-cycle recordset with its
		/// in-stage count, walking the recordset until EOF.
		/// </summary>
		private void showProcessCount()
		{
			this.Cursor = Cursors.WaitCursor;

			processGrid.removeAllRows();
			processGrid.setSelectedRowIndex(0);
			processGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

			try
			{
				ADODB.Recordset rst = workflow.getValidLifeCycle(0);

				if (rst != null)
				{
					while (!rst.EOF)
					{
						string process = rst.Fields["Description"].Value.ToString();
						// Skips descriptions already in the grid, so repeated descriptions in the
						// recordset produce one row each.
						if (processGrid.getRowCount("Process", process) == 0)
						{
							object[] arrDataVal = {process, workflow.getInstageCount(0, process)};
							processGrid.addRow(arrDataVal);
							int lastRow = processGrid.getRowCount() - 1;
							processGrid.Rows[lastRow].Tag = process;
						}
						rst.MoveNext();
					}
				}
			}
			catch (Exception e)
			{
				// Any workflow or recordset error is shown to the user. Rows added before the
				// failure stay in the grid.
				MessageBox.Show(e.Message, Application.ProductName,  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			processGrid.setSelectedRowIndex(0);
			processGrid.autoResizeColumns(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
			this.Cursor = Cursors.Default;
		}

		#endregion

		#region Print Functions

		/// <summary>
		/// Prints department, location and any ticked column options, one line each, moving down by
		/// each line's height. It returns the total height used. It also resets the section flags,
		/// and because PrintPage calls it only on page one, each print job starts with all three
		/// sections pending.
		/// </summary>
		protected override int printCriteria(Rectangle marginBounds, Graphics g)
		{
			int totalBoundsHeight = 0;
			Font criteriaFont = new Font("Tahoma",14);
			int height = calrinixPrinting.printLine("Department: " + department.Text, criteriaFont, Color.Black, marginBounds, g);
			marginBounds.Y += height;
			totalBoundsHeight +=height;	
			height = calrinixPrinting.printLine("Location: " + location.Text, criteriaFont, Color.Black, marginBounds, g);	
			marginBounds.Y += height;
			totalBoundsHeight += height;	

			if(showBradfordFactor.Checked)
			{
				height = calrinixPrinting.printLine(showBradfordFactor.Text, criteriaFont, Color.Black, marginBounds, g);	
				marginBounds.Y += height;
				totalBoundsHeight += height;	
			}
			if(showHolidaysLeft.Checked)
			{
				height = calrinixPrinting.printLine(showHolidaysLeft.Text, criteriaFont, Color.Black, marginBounds, g);	
				marginBounds.Y += height;
				totalBoundsHeight += height;
			}

			// Initialise section print flags
			for (int i = 0; i < printSection.GetLength(0); i++) 
			{
				printSection[i] = true;
			}

			return totalBoundsHeight;
		}

		/// <summary>
		/// Prints a grid header and as many rows as fit, moving printRect down and shrinking it. It
		/// returns true when another page is needed. calrinixPrinting.startRow carries the next
		/// unprinted row between pages, so a caller must reset it to 0 once a grid is done.
		/// </summary>
		protected bool printDataGrid(Calrinix.Forms.Controls.CalrinixUltraGrid grid, ref Rectangle printRect, Graphics g)
		{
			bool result = false;
			
			if (grid != null) 
			{
				calrinixPrinting.getColumnPositions(grid, printRect);

				int height = calrinixPrinting.printGridHeader(grid, printRect, g);
				printRect.Y += height;
				printRect.Height -= height;
			
				// Print grid rows
				height = calrinixPrinting.printGrid(grid, printRect, g);
				printRect.Y += height;
				printRect.Height -= height;
				
				// Have all rows been printed?
				if (grid.getRowCount() - calrinixPrinting.startRow > 0)
				{
					// If not then record that there are more to print. 
					result = true;
				}
				else if (printGridTotals == true)
				{
					printRect.Y += 10;
					printRect.Height -= 10;
					height = calrinixPrinting.printGridTotals(grid, printRect, g, detailsLabel.Height, detailsLabel.Appearance, detailsLabel.Font);
					printRect.Y += height;
					printRect.Height -= height;
					// A height of -1 from printGridTotals is treated as needing another page.
					result = ((height == -1)? true : false);
				}
			}
			return result;
		}


		/// <summary>
		/// Prints title, criteria and details label on page one only, then tries each section in
		/// order. A later section starts only when the one before it is finished and its header
		/// height fits in the space left. Otherwise HasMorePages is forced true so printing resumes
		/// on the next page.
		/// </summary>
		protected override void ultraPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)  
		{
			pageCount++;
			Rectangle marginBounds = e.MarginBounds;
			int height = 0;

			int gap = 50;
			if(pageCount == 1)
			{
				// Print Title + 5
				height = calrinixPrinting.printTitle(marginBounds, e.Graphics, this.Text) + 5;
				marginBounds.Y += height;
				marginBounds.Height -= height;
				
				// Print Criteria + 10
				height = printCriteria(marginBounds, e.Graphics) + 10;
				marginBounds.Y += height;
				marginBounds.Height -= height;

				// Print details label
				height = calrinixPrinting.printLabel(detailsLabel.Text, detailsLabel.Font, new Size(marginBounds.Width, detailsLabel.Height), new Point(marginBounds.X, marginBounds.Y), detailsLabel.Appearance.ForeColor, detailsLabel.Appearance.BackColor, e.Graphics);
				marginBounds.Y += height;
				marginBounds.Height -= height;
			}

			// Column types are set per section before printing, so calrinixPrinting formats each
			// grid's columns correctly.
			Type dataType = Type.GetType("System.String");
			Type intType = Type.GetType("System.Int32");

			int printIndex = 0;
			if (printSection[printIndex] == true) 
			{
				Type doubleType = Type.GetType("System.Double");

				// Header information
				calrinixPrinting.columnType = new Type[5];
				calrinixPrinting.columnType[0] = dataType;
				calrinixPrinting.columnType[1] = dataType;
				calrinixPrinting.columnType[2] = dataType;
				calrinixPrinting.columnType[3] = doubleType;
				calrinixPrinting.columnType[4] = doubleType;

				// The employee grid prints without totals. The two summary grids set
				// printGridTotals true to print their Sum footers.
				printGridTotals = false;
				e.HasMorePages = printDataGrid(dataGrid, ref marginBounds, e.Graphics);
				// If all rows have been printed then set the print flag to false
				// and leave space before the next section.
				if (e.HasMorePages == false)
				{
					marginBounds.Y += gap;
					marginBounds.Height -= gap;
					printSection[printIndex] = false;
					// startRow is reset so the next grid begins at its first row.
					calrinixPrinting.startRow = 0;
				}
			}
			
			printIndex++;
			height = calrinixPrinting.getGridHeaderHeight(headcountGrid, e.Graphics);
			if (printSection[printIndex] == true && 
				printSection[printIndex - 1] == false &&
				height <= marginBounds.Height)
			{
				// Print Headcount label
				height = calrinixPrinting.printLabel(departmentalLabel.Text, departmentalLabel.Font, new Size(marginBounds.Width, departmentalLabel.Height), new Point(marginBounds.X, marginBounds.Y), 
					departmentalLabel.Appearance.ForeColor, departmentalLabel.Appearance.BackColor, e.Graphics);
				marginBounds.Y += height;
				marginBounds.Height -= height;

				// Header information
				calrinixPrinting.columnType = new Type[2];
				calrinixPrinting.columnType[0] = dataType;
				calrinixPrinting.columnType[1] = intType;

				printGridTotals = true;
				e.HasMorePages = printDataGrid(headcountGrid, ref marginBounds, e.Graphics);
				// If all rows have been printed then set the print flag to false
				// and leave space before the next section.
				if (e.HasMorePages == false)
				{
					marginBounds.Y += gap;
					marginBounds.Height -= gap;
					printSection[printIndex] = false;
					calrinixPrinting.startRow = 0;
				}
			}
			else
			{
				// Either the headcount section is already done or it cannot start on this page
				// yet. The process section below may still print on this page.
				e.HasMorePages = true;
			}

			printIndex++;
			height = calrinixPrinting.getGridHeaderHeight(processGrid, e.Graphics);
			if (printSection[printIndex] == true && 
				printSection[printIndex - 1] == false &&
				height <= marginBounds.Height)
			{
				// Print process label
				height = calrinixPrinting.printLabel(processLabel.Text, processLabel.Font, new Size(marginBounds.Width, processLabel.Height), new Point(marginBounds.X, marginBounds.Y), 
					processLabel.Appearance.ForeColor, processLabel.Appearance.BackColor, e.Graphics);
				marginBounds.Y += height;
				marginBounds.Height -= height;
				
				// Header information
				calrinixPrinting.columnType = new Type[2];
				calrinixPrinting.columnType[0] = dataType;
				calrinixPrinting.columnType[1] = intType;

				printGridTotals = true;
				e.HasMorePages = printDataGrid(processGrid, ref marginBounds, e.Graphics);
				// If all rows have been printed then set the print flag to false.
				if (e.HasMorePages == false)
				{
					marginBounds.Y += gap;
					marginBounds.Height -= gap;
					printSection[printIndex] = false;
					calrinixPrinting.startRow = 0;
					// Returning here leaves HasMorePages false, so the print job ends after the
					// last section.
					return;
				}
			}
			else
			{
				e.HasMorePages = true;
			}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Disposes designer components when disposing is true, then lets the base form release its
		/// own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		
        /// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinProgressBar.PercentSetting percentSetting2 = new Infragistics.Win.UltraWinProgressBar.PercentSetting();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinProgressBar.PercentSetting percentSetting3 = new Infragistics.Win.UltraWinProgressBar.PercentSetting();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinProgressBar.PercentSetting percentSetting4 = new Infragistics.Win.UltraWinProgressBar.PercentSetting();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsManagementForm));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.location = new Calrinix.Forms.Controls.DropDownLists.DataLocationComboBox();
            this.locationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.department = new Calrinix.Forms.Controls.DropDownLists.DataDepartmentComboBox();
            this.deptLabel = new Infragistics.Win.Misc.UltraLabel();
            this.showBradfordFactor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.showHolidaysLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.reportProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.departmentalLabel = new Infragistics.Win.Misc.UltraLabel();
            this.headcountGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            this.processLabel = new Infragistics.Win.Misc.UltraLabel();
            this.processGrid = new Calrinix.Forms.Controls.CalrinixUltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headcountGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // reportChart
            // 
            this.reportChart.Axis.X.Labels.Flip = false;
            this.reportChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reportChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.X.Labels.OrientationAngle = 0;
            this.reportChart.Axis.X.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.X.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.X.MajorGridLines.Visible = true;
            this.reportChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.X.MinorGridLines.Visible = false;
            this.reportChart.Axis.X.ScrollScale.Height = 10;
            this.reportChart.Axis.X.ScrollScale.Visible = false;
            this.reportChart.Axis.X.ScrollScale.Width = 15;
            this.reportChart.Axis.X.TickmarkInterval = 0D;
            this.reportChart.Axis.X.Visible = true;
            this.reportChart.Axis.X2.Labels.Flip = false;
            this.reportChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.reportChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reportChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.X2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.X2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.X2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X2.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.X2.MajorGridLines.Visible = true;
            this.reportChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.X2.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.X2.MinorGridLines.Visible = false;
            this.reportChart.Axis.X2.ScrollScale.Height = 10;
            this.reportChart.Axis.X2.ScrollScale.Visible = false;
            this.reportChart.Axis.X2.ScrollScale.Width = 15;
            this.reportChart.Axis.X2.TickmarkInterval = 0D;
            this.reportChart.Axis.X2.Visible = false;
            this.reportChart.Axis.Y.Labels.Flip = false;
            this.reportChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.reportChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
            this.reportChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Y.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Y.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Y.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Y.MajorGridLines.Visible = true;
            this.reportChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Y.MinorGridLines.Visible = false;
            this.reportChart.Axis.Y.ScrollScale.Height = 10;
            this.reportChart.Axis.Y.ScrollScale.Visible = false;
            this.reportChart.Axis.Y.ScrollScale.Width = 15;
            this.reportChart.Axis.Y.TickmarkInterval = 0D;
            this.reportChart.Axis.Y.Visible = true;
            this.reportChart.Axis.Y2.Labels.Flip = false;
            this.reportChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.00>";
            this.reportChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Y2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y2.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Y2.MajorGridLines.Visible = true;
            this.reportChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Y2.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Y2.MinorGridLines.Visible = false;
            this.reportChart.Axis.Y2.ScrollScale.Height = 10;
            this.reportChart.Axis.Y2.ScrollScale.Visible = false;
            this.reportChart.Axis.Y2.ScrollScale.Width = 15;
            this.reportChart.Axis.Y2.TickmarkInterval = 0D;
            this.reportChart.Axis.Y2.Visible = false;
            this.reportChart.Axis.Z.Labels.Flip = false;
            this.reportChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.ItemFormatString = "";
            this.reportChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Z.MajorGridLines.Visible = true;
            this.reportChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Z.MinorGridLines.Visible = false;
            this.reportChart.Axis.Z.ScrollScale.Height = 10;
            this.reportChart.Axis.Z.ScrollScale.Visible = false;
            this.reportChart.Axis.Z.ScrollScale.Width = 15;
            this.reportChart.Axis.Z.TickmarkInterval = 0D;
            this.reportChart.Axis.Z.Visible = false;
            this.reportChart.Axis.Z2.Labels.Flip = false;
            this.reportChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.ItemFormatString = "";
            this.reportChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z2.Labels.OrientationAngle = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Flip = false;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.OrientationAngle = 0;
            this.reportChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z2.MajorGridLines.Thickness = 1;
            this.reportChart.Axis.Z2.MajorGridLines.Visible = true;
            this.reportChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.reportChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.reportChart.Axis.Z2.MinorGridLines.Thickness = 1;
            this.reportChart.Axis.Z2.MinorGridLines.Visible = false;
            this.reportChart.Axis.Z2.ScrollScale.Height = 10;
            this.reportChart.Axis.Z2.ScrollScale.Visible = false;
            this.reportChart.Axis.Z2.ScrollScale.Width = 15;
            this.reportChart.Axis.Z2.TickmarkInterval = 0D;
            this.reportChart.Axis.Z2.Visible = false;
            this.reportChart.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.reportChart.Data.EmptyStyle.LineStyle.EndStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reportChart.Data.EmptyStyle.LineStyle.MidPointAnchors = false;
            this.reportChart.Data.EmptyStyle.LineStyle.StartStyle = Infragistics.UltraChart.Shared.Styles.LineCapStyle.Flat;
            this.reportChart.Enabled = false;
            this.reportChart.Size = new System.Drawing.Size(40, 40);
            this.reportChart.Visible = false;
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
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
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
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.dataGrid.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dataGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.dataGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.dataGrid.DisplayLayout.Override.SelectedRowAppearance = appearance13;
            this.dataGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dataGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dataGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dataGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dataGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dataGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dataGrid.Location = new System.Drawing.Point(8, 337);
            this.dataGrid.Size = new System.Drawing.Size(727, 192);
            this.dataGrid.TabIndex = 12;
            // 
            // ultraPrintPreviewDialog
            // 
            this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.XofN;
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.Footer.TextCenter = "";
            this.ultraPrintDocument.Footer.TextLeft = "";
            this.ultraPrintDocument.Footer.TextRight = "";
            this.summaryLabel.Location = new System.Drawing.Point(8, 236);
            this.summaryLabel.Size = new System.Drawing.Size(727, 16);
            this.summaryLabel.TabIndex = 4;
            this.summaryLabel.Text = "Criteria";

            // 
            // detailsLabel
            // 
            this.detailsLabel.Size = new System.Drawing.Size(727, 16);
            this.detailsLabel.TabIndex = 11;
            this.closeButton.Location = new System.Drawing.Point(660, 537);
            this.closeButton.TabIndex = 16;
            this.printButton.Location = new System.Drawing.Point(8, 537);
            this.printButton.TabIndex = 13;
            this.exportButton.Location = new System.Drawing.Point(89, 537);
            this.exportButton.TabIndex = 14;
            // 
            // location
            // 
            this.location.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.location.Location = new System.Drawing.Point(82, 288);
            this.location.Name = "location";
            this.location.Size = new System.Drawing.Size(206, 21);
            this.location.TabIndex = 8;
            this.location.ValueChanged += new System.EventHandler(this.list_ValueChanged);

            // 
            // locationLabel
            // 
            this.locationLabel.Location = new System.Drawing.Point(8, 290);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(68, 16);
            this.locationLabel.TabIndex = 7;
            this.locationLabel.Text = "Location:";
            // 
            // department
            // 
            this.department.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.department.Location = new System.Drawing.Point(82, 262);
            this.department.Name = "department";
            this.department.Size = new System.Drawing.Size(206, 21);
            this.department.TabIndex = 6;
            this.department.ValueChanged += new System.EventHandler(this.list_ValueChanged);

            // 
            // deptLabel
            // 
            this.deptLabel.Location = new System.Drawing.Point(8, 263);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(68, 16);
            this.deptLabel.TabIndex = 5;
            this.deptLabel.Text = "Department:";
            // 
            // showBradfordFactor
            // 
            this.showBradfordFactor.Location = new System.Drawing.Point(340, 262);
            this.showBradfordFactor.Name = "showBradfordFactor";
            this.showBradfordFactor.Size = new System.Drawing.Size(188, 20);
            this.showBradfordFactor.TabIndex = 9;
            this.showBradfordFactor.Text = "Show Bradford Factor";
            this.showBradfordFactor.CheckedChanged += new System.EventHandler(this.showBradfordFactor_CheckedChanged);
            // 
            // showHolidaysLeft
            // 
            this.showHolidaysLeft.Location = new System.Drawing.Point(340, 288);
            this.showHolidaysLeft.Name = "showHolidaysLeft";
            this.showHolidaysLeft.Size = new System.Drawing.Size(188, 20);
            this.showHolidaysLeft.TabIndex = 10;
            this.showHolidaysLeft.Text = "Show Holidays Left";
            this.showHolidaysLeft.CheckedChanged += new System.EventHandler(this.showHolidaysLeft_CheckedChanged);
            // 
            // reportProgressBar
            // 
            this.reportProgressBar.Location = new System.Drawing.Point(170, 537);
            this.reportProgressBar.Name = "reportProgressBar";
            appearance5.BackColor = System.Drawing.Color.Red;
            percentSetting2.FillAppearance = appearance5;
            percentSetting2.Percent = new decimal(new int[] {
            0,
            0,
            0,
            0});
            appearance6.BackColor = System.Drawing.Color.Yellow;
            appearance6.ForeColor = System.Drawing.Color.Black;
            percentSetting3.FillAppearance = appearance6;
            percentSetting3.Percent = new decimal(new int[] {
            33,
            0,
            0,
            0});
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            percentSetting4.FillAppearance = appearance7;
            percentSetting4.Percent = new decimal(new int[] {
            67,
            0,
            0,
            0});
            this.reportProgressBar.PercentSettings.Add(percentSetting2);
            this.reportProgressBar.PercentSettings.Add(percentSetting3);
            this.reportProgressBar.PercentSettings.Add(percentSetting4);
            this.reportProgressBar.Size = new System.Drawing.Size(484, 23);
            this.reportProgressBar.SupportThemes = false;
            this.reportProgressBar.TabIndex = 15;
            this.reportProgressBar.Text = "[Formatted]";
            this.reportProgressBar.Visible = false;
            // 
            // departmentalLabel
            // 
            appearance14.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance14.ForeColor = System.Drawing.Color.AliceBlue;
            this.departmentalLabel.Appearance = appearance14;
            this.departmentalLabel.Location = new System.Drawing.Point(8, 8);
            this.departmentalLabel.Name = "departmentalLabel";
            this.departmentalLabel.Size = new System.Drawing.Size(361, 16);
            this.departmentalLabel.TabIndex = 0;
            this.departmentalLabel.Text = "Departmental Headcount";
            // 
            // headcountGrid
            // 
            this.headcountGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance15.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance15.BackColor2 = System.Drawing.Color.Yellow;
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.headcountGrid.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.headcountGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.headcountGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.headcountGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.headcountGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.headcountGrid.DisplayLayout.Override.CardAreaAppearance = appearance16;
            this.headcountGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.headcountGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.Name = "Arial";
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.headcountGrid.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.headcountGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance18.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.headcountGrid.DisplayLayout.Override.RowSelectorAppearance = appearance18;
            this.headcountGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance19.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.headcountGrid.DisplayLayout.Override.SelectedRowAppearance = appearance19;
            this.headcountGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.headcountGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.headcountGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.headcountGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.headcountGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.headcountGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.headcountGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.headcountGrid.Location = new System.Drawing.Point(8, 28);
            this.headcountGrid.Name = "headcountGrid";
            this.headcountGrid.Size = new System.Drawing.Size(361, 200);
            this.headcountGrid.TabIndex = 1;
            // 
            // processLabel
            // 
            appearance20.BackColor = System.Drawing.Color.CornflowerBlue;
            appearance20.ForeColor = System.Drawing.Color.AliceBlue;
            this.processLabel.Appearance = appearance20;
            this.processLabel.Location = new System.Drawing.Point(374, 8);
            this.processLabel.Name = "processLabel";
            this.processLabel.Size = new System.Drawing.Size(361, 16);
            this.processLabel.TabIndex = 2;
            this.processLabel.Text = "Outstanding Processes";
            // 
            // processGrid
            // 
            this.processGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance21.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            appearance21.BackColor2 = System.Drawing.Color.Yellow;
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.processGrid.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.processGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.processGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.processGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.processGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.processGrid.DisplayLayout.Override.CardAreaAppearance = appearance22;
            this.processGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.processGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance23.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.FontData.BoldAsString = "True";
            appearance23.FontData.Name = "Arial";
            appearance23.FontData.SizeInPoints = 10F;
            appearance23.ForeColor = System.Drawing.Color.White;
            appearance23.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.processGrid.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.processGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance24.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.processGrid.DisplayLayout.Override.RowSelectorAppearance = appearance24;
            this.processGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            appearance25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.processGrid.DisplayLayout.Override.SelectedRowAppearance = appearance25;
            this.processGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.processGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.processGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.processGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.processGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.processGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.processGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.processGrid.Location = new System.Drawing.Point(374, 28);
            this.processGrid.Name = "processGrid";
            this.processGrid.Size = new System.Drawing.Size(361, 200);
            this.processGrid.TabIndex = 3;
            // 
            // ReportsManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 568);
            this.Controls.Add(this.processGrid);
            this.Controls.Add(this.processLabel);
            this.Controls.Add(this.headcountGrid);
            this.Controls.Add(this.departmentalLabel);
            this.Controls.Add(this.reportProgressBar);
            this.Controls.Add(this.showHolidaysLeft);
            this.Controls.Add(this.showBradfordFactor);
            this.Controls.Add(this.location);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.department);
            this.Controls.Add(this.deptLabel);
            this.HelpButton = true;
            this.Name = "ReportsManagementForm";
            this.Text = "Management Report";
            this.Load += new System.EventHandler(this.ReportsManagementForm_Load);
            this.Controls.SetChildIndex(this.exportButton, 0);
            this.Controls.SetChildIndex(this.detailsLabel, 0);
            this.Controls.SetChildIndex(this.dataGrid, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.reportChart, 0);
            this.Controls.SetChildIndex(this.summaryLabel, 0);
            this.Controls.SetChildIndex(this.deptLabel, 0);
            this.Controls.SetChildIndex(this.department, 0);
            this.Controls.SetChildIndex(this.locationLabel, 0);
            this.Controls.SetChildIndex(this.location, 0);
            this.Controls.SetChildIndex(this.showBradfordFactor, 0);
            this.Controls.SetChildIndex(this.showHolidaysLeft, 0);
            this.Controls.SetChildIndex(this.reportProgressBar, 0);
            this.Controls.SetChildIndex(this.departmentalLabel, 0);
            this.Controls.SetChildIndex(this.headcountGrid, 0);
            this.Controls.SetChildIndex(this.processLabel, 0);
            this.Controls.SetChildIndex(this.processGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chartDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headcountGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.processGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
