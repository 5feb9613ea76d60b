/*
 * Builds a per-employee absence and holiday summary grid, filtered by department, location and
 * position and measured over a selected holiday year. setConnectionManager wires the data managers
 * and the drop-downs; showData later reads the stored connection manager's DSN, so this call is
 * expected before the form loads. Load fills the drop-downs, builds the grid columns, turns on
 * change detection and draws the first result, after which every drop-down change reruns showData.
 * showData checks access, then showEmployees fetches the employees and the period's attendance
 * once, adds one row per employee and calls countAttendance to fill the numeric cells.
 * Double-clicking a row or pressing View opens a per-employee dialog for the employee stored in
 * that row's Tag.
 */
namespace Calrinix.Forms.Reports
{
    using System;
    using System.Collections;
    using System.Drawing.Printing;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;

    using Calrinix.Ado;
    using Calrinix.Data;
    using Calrinix.Reports;
    using Calrinix.Utils;

    /// <summary>
    /// Summary description for ReportsEmployeeAttendanceSummaryForm.
    /// </summary>
    public partial class ReportsEmployeeAttendanceSummaryForm : ReportsForm
    {
        /// <summary>
        /// Stored so showData can read its DSN and showEmployeeSummary can pass it on to the
        /// employee dialog.
        /// </summary>
        private AdoConnectionManager adoManager;
        /// <summary>
        /// Attendance category that countAttendance counts as holiday; records in any other
        /// category count as absence.
        /// </summary>
        private long holidayCategoryID;

        /// <summary>
        /// These managers exist from construction but get their data access only in
        /// setConnectionManager.
        /// </summary>
        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeAttendanceManagerData manager = new EmployeeAttendanceManagerData();
        private EmployeeHolidayYearManagerData employeeYearManager = new EmployeeHolidayYearManagerData();
        private EmployeeJobManagerData jobManager = new EmployeeJobManagerData();

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportsEmployeeAttendanceSummaryForm()
        {
            // The printing set-up passes this.Text as the document title, so it has to run after
            // InitializeComponent has set the form's caption.
            this.InitializeComponent();

            // Prepare printing
            this.calrinixPrinting.initialisePrintDocument(this.ultraPrintDocument, this.Text);
        }

        /// <inheritdoc/>
        public override void setConnectionManager(AdoConnectionManager ado)
        {
            this.adoManager = ado;
            // With a null connection manager only the field is stored; the managers and drop-downs
            // stay unwired.
            if (ado != null)
            {
                this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
                this.manager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
                this.employeeYearManager.setEmployeeHolidayYearManagerAdo(ado.getEmployeeHolidayYearManagerAdo());
                this.jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());

                // The holiday-year drop-down gets its own year manager, which its getHolidayYears
                // call in Load relies on.
                HolidayYearManagerData yearsManager = new HolidayYearManagerData();
                yearsManager.setHolidayYearManagerAdo(ado.getHolidayYearManagerAdo());
                this.holidayYears.setManager(yearsManager);

                // A single option manager instance is handed to all three option drop-downs.
                OptionManagerData optionManager = new OptionManagerData();
                optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
                this.department.setOptionManager(optionManager);
                this.location.setOptionManager(optionManager);
                this.position.setOptionManager(optionManager);

                // Read only after the attendance manager has its data access, since this query
                // goes through it.
                this.holidayCategoryID = this.manager.getHolidayCategoryID();

                // Sets the company name through the base class from the company data access.
                this.setCompanyName(ado.getCompanyManagerAdo());
            }
        }

        /// <summary>
        /// Runs after setConnectionManager has wired the managers; the drop-downs are filled here
        /// before any data is shown.
        /// </summary>
        private void ReportsEmployeeAttendanceSummaryForm_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Prepare printing
            this.printChart = false;
            // Printing is landscape and chart printing is off, so only the seven-column grid and
            // the criteria are printed.
            this.ultraPrintDocument.DefaultPageSettings.Landscape = true;

            // Loads the years and then selects the current one, which fixes the start and end
            // dates showEmployees uses.
            this.holidayYears.getHolidayYears();
            this.holidayYears.selectCurrentYear();

            // All three option drop-downs are filled with the same arguments from the shared
            // option manager.
            this.department.getOptions(false, true);
            this.location.getOptions(false, true);
            this.position.getOptions(false, true);

            // The first entry is selected only when the list has items; an empty drop-down is left
            // with no selection.
            if (this.department.Items.Count > 0) 
            {
                this.department.SelectedIndex = 0;
            }

            if (this.location.Items.Count > 0) 
            {
                this.location.SelectedIndex = 0;
            }

            if (this.position.Items.Count > 0) 
            {
                this.position.SelectedIndex = 0;
            }

            // The columns must exist before showData adds rows and sets cells by column name.
            this.initialiseGrid();

            // Change detection is switched on only after every drop-down has its first selection;
            // from here each ValueChanged reruns showData, and this explicit call fills the grid
            // for the initial choices.
            this.detectChange = true;
            this.showData();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Inserts an orange banner where summaryLabel sits and pushes every control down to make
        /// room. With summaryLabel 16 high, moveTop is 16 + 4 + 5 = 25, so the form grows by 25 and
        /// moves up by 12 (integer halving) to stay roughly in place.
        /// </summary>
        private void ShowSalesMessage(string message)
        {
            // Gap from original controls
            int gap = 4;
            int moveTop = this.summaryLabel.Height + gap + 5;
            this.Height += moveTop;
            this.Top -= moveTop / 2;

            // The banner matches summaryLabel's width and is gap pixels taller, 20 for a 16-pixel
            // label, and takes over its old location.
            Label messageLabel = new System.Windows.Forms.Label();
            messageLabel.Name = "SalesMessage";
            messageLabel.Font =  new Font(this.Font, FontStyle.Bold);
            messageLabel.Size = new System.Drawing.Size(this.summaryLabel.Size.Width, this.summaryLabel.Size.Height + gap);
            messageLabel.Location = this.summaryLabel.Location;
            messageLabel.Text = message;
            messageLabel.BackColor = Color.Orange;
            messageLabel.BorderStyle = BorderStyle.FixedSingle;
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(messageLabel);

            // Move down the controls
            this.summaryLabel.Top += moveTop;

            // Each control is shifted by the same moveTop so the layout keeps its spacing; a
            // control missed here would be overlapped by the banner.
            this.deptLabel.Top += moveTop;
            this.department.Top += moveTop;
            this.position.Top += moveTop;
            this.positionLabel.Top += moveTop;
            this.location.Top += moveTop;
            this.locationLabel.Top += moveTop;

            this.holidayYearLabel.Top += moveTop;
            this.holidayYears.Top += moveTop;

            this.detailsLabel.Top += moveTop;
            this.dataGrid.Top += moveTop;
            
            this.printButton.Top += moveTop;
            this.exportButton.Top += moveTop;
            this.viewButton.Top += moveTop;
            this.closeButton.Top += moveTop;

			// Hide the view button
			this.viewButton.Visible = false;
        }

        /// <summary>
        /// Sets up seven columns, the numeric formats, the footer totals and minimum widths; the
        /// printing type array must list types in the same order as the columns added below.
        /// </summary>
        private void initialiseGrid()
        {
            Type typeString = typeof(System.String);
            Type typeDouble = typeof(System.Double);

            // Prepare printing
            this.calrinixPrinting.columnType = new Type[]   {   typeString,
                                                            typeString,
                                                            typeString,
                                                            typeString,
                                                            typeDouble,
                                                            typeDouble,
                                                            typeDouble }; 

            // Column order matters: the MinWidth settings below address the columns by index 0 to
            // 6.
            this.dataGrid.addColumn("Employee", "System.String");
            this.dataGrid.addColumn("Department", "System.String");
            this.dataGrid.addColumn("Location", "System.String");
            this.dataGrid.addColumn("Position", "System.String");
            this.dataGrid.addColumn("Days Absent", "System.Double");
            this.dataGrid.addColumn("Holidays", "System.Double");
            this.dataGrid.addColumn("Days Remaining", "System.Double");

            // Binding is done before Bands[0].Columns is read for formatting and summaries.
            this.dataGrid.DataBind();

            // Disable row filtering
            this.dataGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

            // Format columns
            UltraGridColumn column = this.dataGrid.DisplayLayout.Bands[0].Columns["Days Absent"];
            // Each numeric column gets a two-decimal format, centred cells and a Sum summary in
            // the footer, captioned Totals.
            column.Format = "0.00";
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // Footer summaries
            SummarySettings summaryDays = this.dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumDays", SummaryType.Sum, column);
            summaryDays.DisplayFormat = "{0:####0.00}";
            summaryDays.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;

            column = this.dataGrid.DisplayLayout.Bands[0].Columns["Holidays"];
            column.Format = "0.00";
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            SummarySettings summaryHolidays = this.dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumHolidays", SummaryType.Sum, column);
            summaryHolidays.DisplayFormat = "{0:####0.00}";
            summaryHolidays.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;

            column = this.dataGrid.DisplayLayout.Bands[0].Columns["Days Remaining"];
            column.Format = "0.00";
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            SummarySettings summaryRemain = this.dataGrid.DisplayLayout.Bands[0].Summaries.Add("sumRemain", SummaryType.Sum, column);
            summaryRemain.DisplayFormat = "{0:####0.00}";
            summaryRemain.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;

            this.dataGrid.DisplayLayout.Bands[0].SummaryFooterCaption = "Totals";

            // Minimum column widths as a share of the grid width
            UltraGridBand band = this.dataGrid.DisplayLayout.Bands[0];
            // Widths are taken from the grid's width at this moment, 878 as laid out in the
            // designer.
            double gridWidth = this.dataGrid.Width;
            // Rounded shares of the grid width; adding 0.5 before truncating rounds to nearest. At
            // 878: 25% gives 220, 10% gives 88, 11% gives 97 and 13% gives 114. The shares add up
            // to 89% of the width.
            band.Columns[0].MinWidth = (int)(gridWidth * 0.25 + 0.5);
            band.Columns[1].MinWidth = (int)(gridWidth * 0.1 + 0.5);
            band.Columns[2].MinWidth = band.Columns[1].MinWidth;
            band.Columns[3].MinWidth = band.Columns[1].MinWidth;
            band.Columns[4].MinWidth = (int)(gridWidth * 0.11 + 0.5);
            band.Columns[5].MinWidth = (int)(gridWidth * 0.1 + 0.5);
            band.Columns[6].MinWidth = (int)(gridWidth * 0.13 + 0.5);

            this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
        }

        /// <summary>
        /// Shared handler for all four drop-downs; it does nothing until Load turns on
        /// detectChange.
        /// </summary>
        private void data_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.detectChange)
            {
                this.showData();
            }
        }

        /// <summary>
        /// Reads the current department and location and decides whether the user may see them
        /// before filling the grid.
        /// </summary>
        private void showData()
        {
            this.Cursor = Cursors.WaitCursor;

            long deptID = this.department.getSelectedItem();
            long locID = this.location.getSelectedItem();

            // The all-locations option is mapped to 0, which skips the access check below.
            if (locID == OptionManagerData.GetAllLocationDataOptionID(this.adoManager.getDSN()))
            {
                locID = 0;
            }

            // The access check runs only when both IDs are non-zero; a refused pair empties the
            // grid instead of showing employees.
            if (deptID == 0 || locID == 0 || this.appData.isAccessGranted(deptID, locID))
            {
                this.showEmployees(deptID, locID, this.position.getSelectedItem());
            }
            else
            {
                this.dataGrid.removeAllRows();
                this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
            }

            // No row is left active after a refresh.
            this.dataGrid.ActiveRow = null;
            
            this.Cursor = Cursors.Default;
        }

        private void showEmployees(long deptID, long locID, long positionID)
        {
            // Rows are cleared on every call, even when appData is null and nothing is re-added.
            this.dataGrid.removeAllRows();
            
            if (this.appData != null)
            {
                // The text filters are passed as empty strings; the search is narrowed by
                // department, location and position plus the user's security level and
                // department-location list.
                ArrayList empList = this.employeeManager.getEmployeeSearchList(string.Empty,
                                                                                string.Empty,
                                                                                string.Empty,
                                                                                false,                                           
                                                                                deptID,
                                                                                locID,
                                                                                positionID,
                                                                                this.appData.getSecurityLevel(),
                                                                                this.appData.getDepartmentLocationList());

                if (empList != null)
                {
                    // Without a selected holiday year the period is just today, so the counts
                    // cover a single day.
                    DateTime startDate = DateTime.Today;
                    DateTime endDate = DateTime.Today;
                    HolidayYearData holidayYear = this.holidayYears.getSelectedYear();
                    if (holidayYear != null)
                    {
                        startDate = holidayYear.getStartDate();
                        endDate = holidayYear.getEndDate();
                    }
                
                    // Get attendance data for period
                    ArrayList attList = this.manager.getAttendanceList(startDate, 
                                                                        endDate, 
                                                                        0, 
                                                                        0, 
                                                                        0, 
                                                                        this.appData.getSecurityLevel());
               
                    // One array is reused for every row; the resets at the top of each pass keep a
                    // previous employee's names or numbers from carrying into the next row.
                    object[] data = new object[7];
                    long calrinixID;
                    foreach (EmployeeData emp in empList)
                    {
                        if (emp != null)
                        {
                            calrinixID = emp.getID();

                            // Ensure each column has some value by default
                            data[1] = string.Empty;
                            data[2] = string.Empty;
                            data[3] = string.Empty;
                            data[4] = 0.0;
                            data[5] = 0.0;
                            data[6] = 0.0;

                            data[0] = this.employeeManager.formatName(emp, Calrinix.Data.Enums.NameFormat.Forename);

                            // Names come from the latest job's IDs, looked up in the drop-downs'
                            // own items; an ID of zero or below leaves that column empty.
                            EmployeeJobData job = this.jobManager.getLatestJob(calrinixID);
                            if (job != null)
                            {
                                if (job.getDepartmentID() > 0)
                                {
                                    data[1] = this.getOptionName(this.department.Items, job.getDepartmentID());
                                }

                                if (job.getLocationID() > 0)
                                {
                                    data[2] = this.getOptionName(this.location.Items, job.getLocationID());
                                }

                                if (job.getJobID() > 0)
                                {
                                    data[3] = this.getOptionName(this.position.Items, job.getJobID());
                                }
                            }

                            this.dataGrid.addRow(data);
                            // The new row is the last one; its Tag keeps the EmployeeData that
                            // showEmployeeSummary later hands to the dialog.
                            int row = this.dataGrid.getRowCount() - 1;
                            this.dataGrid.Rows[row].Tag = emp;

                            // Count attendance
                            this.countAttendance(emp.getID(), row, attList, startDate, endDate);
                        }
                    }
                }

                this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
            }
        }

        /// <summary>
        /// Linear scan of a drop-down's items, returning the name of the first option with a
        /// matching ID, or an empty string when items is null or nothing matches.
        /// </summary>
        private string getOptionName(Infragistics.Win.ValueListItemsCollection items, long id)
        {
            string opt = string.Empty;
            if (items != null)
            {
                foreach (Infragistics.Win.ValueListItem item in items)
                {
                    OptionData option = item.DataValue as OptionData;
                    if (option != null)
                    {
                        if (option.getID() == id)
                        {
                            opt = option.getName();
                            break;
                        }
                    }
                }
            }

            return opt;
        }

        // Sum the attendance marked in the table and update the cell
        private void countAttendance(long calrinixID, int row, ArrayList list, DateTime startDate, DateTime endDate)
        {
            // Today is clamped into the period, so for a past year the remaining days are taken as
            // of its end date, and for a future year as of its start date.
            DateTime now = DateTime.Today;
            if (now < startDate)
            {
                now = startDate;
            }
            else if (now > endDate)
            {
                now = endDate;
            }

            // With no attendance list the three numeric cells keep the 0.0 set when the row was
            // added.
            if (list != null)
            {
                // Index 0 totals absence days and index 1 totals holiday days for this employee.
                double[] days = new double[2];
                foreach (EmployeeAttendanceData attendance in list)
                {
                    if (attendance.getCalrinixID() == calrinixID)
                    {
                        // Only records in the holiday category go to Holidays; every other
                        // category counts as absence.
                        if (attendance.getCategoryID() == this.holidayCategoryID)
                        {
                            days[1] += attendance.getDurationDays();
                        }
                        else
                        {
                            days[0] += attendance.getDurationDays();
                        }
                    }
                }

                this.dataGrid.setCellValue(row, "Days Absent", days[0]);
                this.dataGrid.setCellValue(row, "Holidays", days[1]);
                // Days Remaining comes from the holiday-year manager at the clamped date, not from
                // the Holidays total computed above.
                this.dataGrid.setCellValue(row, "Days Remaining", this.employeeYearManager.getDaysHolidayRemaining(calrinixID, now));
            }
        }

        /// <inheritdoc/>
        protected override int printCriteria(Rectangle marginBounds, Graphics g)
        {
            // Prints one line per filter as label plus selected text, moving down by each returned
            // height, and returns the total height used. Rectangle is a value type, so moving
            // marginBounds.Y does not change the caller's copy.
            int y = 0;
            // Every criteria line uses this 14-point Tahoma font.
            Font font = new Font("Tahoma", 14);

            int height = this.calrinixPrinting.printLine(	this.deptLabel.Text + " " + this.department.Text, 
                                                        font,
                                                        Color.Black, 
                                                        marginBounds, 
                                                        g);
            marginBounds.Y += height;
            y += height;

            height = this.calrinixPrinting.printLine(this.locationLabel.Text + " " + this.location.Text, 
                                                font,
                                                Color.Black, 
                                                marginBounds, 
                                                g);
            marginBounds.Y += height;
            y += height;

            height = this.calrinixPrinting.printLine(	this.positionLabel.Text + " " + this.position.Text, 
                                                    font,
                                                    Color.Black, 
                                                    marginBounds, 
                                                    g);
            marginBounds.Y += height;
            y += height;

            height = this.calrinixPrinting.printLine(this.holidayYearLabel.Text + " " + this.holidayYears.Text, 
                                                font,
                                                Color.Black, 
                                                marginBounds, 
                                                g);
            marginBounds.Y += height;
            y += height;

            return y;
        }

        private void dataGrid_DoubleClick(object sender, System.EventArgs e)
        {
            this.showEmployeeSummary();
        }

        private void viewButton_Click(object sender, System.EventArgs e)
        {
            this.showEmployeeSummary();
        }

        private void showEmployeeSummary()
        {
            // Nothing opens unless a row was clicked and a connection manager has been set.
            UltraGridRow row = this.dataGrid.getRowClicked();
            if (row != null && this.adoManager != null)
            {
                this.Cursor = Cursors.WaitCursor;
                
                ESafeManager.Forms.EmployeeAttendanceSummaryForm employeeForm = null;
                // The dialog shares this form's connection manager and receives the row's
                // employee.
                employeeForm = new ESafeManager.Forms.EmployeeAttendanceSummaryForm();

                employeeForm.setConnectionManager(this.adoManager);
                // The Tag is cast with as, so a Tag that is not EmployeeData reaches the dialog as
                // null.
                employeeForm.setFormData(row.Tag as EmployeeData, null);
                // Shown modally, so this form waits until the dialog closes before restoring the
                // cursor.
                employeeForm.ShowDialog();

                this.Cursor = Cursors.Default;
            }
        }
    }
}
