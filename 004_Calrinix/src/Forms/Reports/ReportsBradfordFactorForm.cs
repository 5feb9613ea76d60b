/*
 * Lists the employees in a chosen department and location with each one's Bradford Factor as of a
 * chosen date, and colours rows amber or red against thresholds read from a BradfordFactor object.
 * setConnectionManager has to run before Load, because Load reads adoManager and optionManager to
 * build the legend text, the grid columns and the first data set. Later changes to department,
 * location or date rerun showData once Load has set detectChange, while the sort option only
 * re-sorts rows already shown. printCriteria writes the filters and the legend above printed
 * pages, and double-click or View opens an attendance summary for the employee held in the
 * selected row's Tag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Calrinix.Ado;
using Calrinix.Data;

namespace Calrinix.Forms.Reports
{
	public partial class ReportsBradfordFactorForm : ReportsForm
	{
        public ReportsBradfordFactorForm()
        {
            //required for Windows form designer support
            InitializeComponent();
            // Uses this.Text as the print title, so it must come after InitializeComponent, which
            // sets the title.
            calrinixPrinting.initialisePrintDocument(this.ultraPrintDocument, this.Text);
        }

        /// <summary>
        /// When ado is null the data managers keep their previous connections, but the combo boxes
        /// are still given the option manager and still load their options.
        /// </summary>
        public override void setConnectionManager(AdoConnectionManager ado)
        {
            this.adoManager = ado;
            if (ado != null)
            {
                this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
                this.jobManager.setEmployeeJobManagerAdo(ado.getEmployeeJobManagerAdo());
                this.attendanceManager.setEmployeeAttendanceManagerAdo(ado.getEmployeeAttendanceManagerAdo());
                this.optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
                this.setCompanyName(ado.getCompanyManagerAdo());
            }

            this.department.setOptionManager(this.optionManager);
            this.department.getOptions(false, true);
            this.location.setOptionManager(this.optionManager);
            this.location.getOptions(false, true);
            
            // Picking the first entry raises ValueChanged, which reloads only if detectChange is
            // already true; an empty list leaves nothing selected.
            if (this.department.Items.Count > 0)
                this.department.SelectedIndex = 0;
            if (this.location.Items.Count > 0)
                this.location.SelectedIndex = 0;
        }

        #region Event Handling

        /// <summary>
        /// Legend and grid columns are built before detectChange is switched on, and the option
        /// lists are loaded before the first showData because showEmployees resolves department and
        /// location names from them.
        /// </summary>
        private void ReportsBradfordFactorForm_Load(object sender, System.EventArgs e)
        {
            this.printChart = false;
            this.printGridTotals = false;
            this.setDescriptionText();
            this.initialiseGrid();
            this.detectChange = true;
            this.ultraPrintDocument.DefaultPageSettings.Landscape = true;

            this.locationList = this.optionManager.getOptionList(Data.Enums.DataOptionType.Location, true);
            this.departmentList = this.optionManager.getOptionList(Data.Enums.DataOptionType.Department, true);
            
            this.showData();
        }

        private void setDescriptionText()
        {
            BradfordFactor bradfordFactor = new BradfordFactor(this.adoManager.getDSN());
            StringBuilder rtf = new StringBuilder(200);
            rtf.Append(@"{\rtf1 ");
            rtf.Append(String.Format("{0} - {1}\t\tNo Action", bradfordFactor.BRADFORD_FACTOR_LIMITS[0], bradfordFactor.BRADFORD_FACTOR_LIMITS[1]));
            rtf.Append(@"{\par}{\par}");
            rtf.Append(String.Format("{0} - {1}\t\tPotential Action - ", bradfordFactor.BRADFORD_FACTOR_LIMITS[1], bradfordFactor.BRADFORD_FACTOR_LIMITS[2]));
            rtf.Append(@"{\b Contact CALRINIX} - ");
            // Keeps the text from two characters after the first '-'; for "Abc - Def" the '-' is
            // at index 4, so the result starts at index 6 and is "Def".
            rtf.Append(bradfordFactor.BRADFORD_FACTOR_TEXT[1].Substring(bradfordFactor.BRADFORD_FACTOR_TEXT[1].IndexOf('-') + 2));
            rtf.Append(@"{\par}{\par}");
            rtf.Append(String.Format("{0} - {1}\t\tPotential Action - ", bradfordFactor.BRADFORD_FACTOR_LIMITS[2], bradfordFactor.BRADFORD_FACTOR_LIMITS[3]));
            rtf.Append(@"{\b Contact CALRINIX} - ");
            rtf.Append(bradfordFactor.BRADFORD_FACTOR_TEXT[2].Substring(bradfordFactor.BRADFORD_FACTOR_TEXT[2].IndexOf('-') + 2));
            rtf.Append(@"{\par}{\par}");
            rtf.Append(String.Format("{0} - {1}\t\tPotential Action - ", bradfordFactor.BRADFORD_FACTOR_LIMITS[3], bradfordFactor.BRADFORD_FACTOR_LIMITS[4]));
            rtf.Append(@"{\b Contact CALRINIX} - ");
            rtf.Append(bradfordFactor.BRADFORD_FACTOR_TEXT[3].Substring(bradfordFactor.BRADFORD_FACTOR_TEXT[3].IndexOf('-') + 2));
            rtf.Append(@"{\par}{\par}");
            // The top band has no upper limit, so it is shown as LIMITS[4] followed by a plus
            // sign.
            rtf.Append(String.Format("{0}+\t\tPotential Action - ", bradfordFactor.BRADFORD_FACTOR_LIMITS[4]));
            rtf.Append(@"{\b Contact CALRINIX} - ");
            rtf.Append(bradfordFactor.BRADFORD_FACTOR_TEXT[4].Substring(bradfordFactor.BRADFORD_FACTOR_TEXT[4].IndexOf('-') + 2));
            rtf.Append(" }");

            this.descriptionRTF.Rtf = rtf.ToString();
        }

        /// <summary>
        /// The four entries of columnType follow the grid column order, so printing treats the
        /// Bradford Factor as a number while the other three columns print as text.
        /// </summary>
        private void initialiseGrid()
        {
            Type stringType = typeof(string);
            this.calrinixPrinting.columnType = new Type[4];
            this.calrinixPrinting.columnType[0] = stringType;
            this.calrinixPrinting.columnType[1] = stringType;
            this.calrinixPrinting.columnType[2] = stringType;
            this.calrinixPrinting.columnType[3] = typeof(double);

            this.dataGrid.addColumn("Employee", "System.String");
            this.dataGrid.addColumn("Department", "System.String");
            this.dataGrid.addColumn("Location", "System.String");
            this.dataGrid.addColumn("Bradford Factor", "System.Double");
            this.dataGrid.DataBind();

            UltraGridColumn values = this.dataGrid.getColumn("Bradford Factor");
            values.Format = "0.00";
            values.CellAppearance.TextHAlign = HAlign.Right;
            UltraGridBand band = this.dataGrid.DisplayLayout.Bands[0];
            // With the designer width of 778 the minimum widths come out as 195, 117, 117 and 140
            // pixels; adding 0.5 before the int cast rounds to the nearest pixel.
            double width = this.dataGrid.Width;
            band.Columns[0].MinWidth = (int)(0.25 * width + 0.5);
            band.Columns[1].MinWidth = (int)(0.15 * width + 0.5);
            band.Columns[2].MinWidth = band.Columns[1].MinWidth;
            band.Columns[3].MinWidth = (int)(0.18 * width + 0.5);

            this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
        }

        /// <summary>
        /// Shared by the date, department and location controls; it does nothing until Load has set
        /// detectChange.
        /// </summary>
        private void valueChanged(object sender, System.EventArgs e)
        {
            if (this.detectChange)
                this.showData();
        }

        /// <summary>
        /// Only the sort indicators change, so switching the sort needs no database round trip.
        /// </summary>
        private void sortByOption_ValueChanged(object sender, System.EventArgs e)
        {
            this.sortGrid();
        }

        #endregion

        #region Auxiliary methods

        /// <summary>
        /// Value 0 sorts by Bradford Factor from highest to lowest, and any other value sorts by
        /// employee name ascending; the other column's indicator is cleared so only one sort key
        /// applies.
        /// </summary>
        private void sortGrid()
        {
            int selectedSort = (int)this.sortByOption.Value;
            if (selectedSort == 0)
            {
                this.dataGrid.getColumn("Employee").SortIndicator = SortIndicator.None;
                this.dataGrid.getColumn("Bradford Factor").SortIndicator = SortIndicator.Descending;
            }
            else
            {
                this.dataGrid.getColumn("Employee").SortIndicator = SortIndicator.Ascending;
                this.dataGrid.getColumn("Bradford Factor").SortIndicator = SortIndicator.None;
            }
        }

        /// <summary>
        /// The "all locations" option id is mapped to 0, and a zero department or location skips
        /// the isAccessGranted check; if access is refused, the grid is emptied instead of loaded.
        /// </summary>
        private void showData()
        {
            this.Cursor = Cursors.WaitCursor;
            long deptID = this.department.getSelectedItem();
            long locID = this.location.getSelectedItem();
            if (locID == OptionManagerData.GetAllLocationDataOptionID(this.adoManager.getDSN()))
                locID = 0;
            if (deptID == 0 || locID == 0 || this.appData.isAccessGranted(deptID, locID))
                this.showEmployees(deptID, locID, (DateTime)this.startDate.Value);
            else
            {
                this.dataGrid.removeAllRows();
                this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the grid from scratch, one row per employee from the search who had started by
        /// the report date; if appData is null the grid is only cleared.
        /// </summary>
        private void showEmployees(long deptID, long locID, DateTime startDate)
        {
            this.dataGrid.removeAllRows();

            if (this.appData != null)
            {
                ArrayList employees = this.employeeManager.getEmployeeSearchList(String.Empty, String.Empty, String.Empty, false, deptID, locID, 0, this.appData.getSecurityLevel(), this.appData.getDepartmentLocationList());
                if (employees != null)
                {
                    object[] values = new object[4];
                    long employeeID;
                    double bradfordFactor;
                    BradfordFactor bff = new BradfordFactor(this.adoManager.getDSN());
                    // Red starts at LIMITS[3] and amber at LIMITS[1]; with limits of 50 and 200, a
                    // factor of 250 gives red, 120 gives amber and 40 leaves the row uncoloured.
                    int red = bff.BRADFORD_FACTOR_LIMITS[3];
                    int amber = bff.BRADFORD_FACTOR_LIMITS[1];
                    Color warningColourRed = Color.FromArgb(255, 0, 0);
                    Color warningColourAmber = Color.FromArgb(252, 185, 20);
                    int index;

                    foreach (EmployeeData employee in employees)
                    {
                        if (employee != null && startDate >= employee.getStartDate())
                        {
                            employeeID = employee.getID();
                            // The same values array is reused for every row, so department and
                            // location are reset here to stop the previous employee's names
                            // carrying over when a job is missing or has no ids.
                            values[1] = String.Empty;
                            values[2] = String.Empty;

                            // Employee name
                            values[0] = employeeManager.formatName(employee, Calrinix.Data.Enums.NameFormat.LastnameFirstname);

                            // Department and location
                            EmployeeJobData job = jobManager.getLatestJob(employeeID);
                            // Only the latest job is used, and ids of zero or below are not looked
                            // up; an id absent from the loaded option lists shows as blank.
                            if (job != null)
                            {
                                if (job.getDepartmentID() > 0)
                                {
                                    Calrinix.Data.OptionData option = this.optionManager.getOption(job.getDepartmentID(), this.departmentList);
                                    values[1] = option == null ? String.Empty : option.getName();
                                }

                                if (job.getLocationID() > 0)
                                {
                                    Calrinix.Data.OptionData option = this.optionManager.getOption(job.getLocationID(), this.locationList);
                                    values[2] = option == null ? String.Empty : option.getName();
                                }
                            }

                            bradfordFactor = this.attendanceManager.getEmployeeBradfordFactor(employeeID, startDate);
                            values[3] = bradfordFactor;
                            this.dataGrid.addRow(values);
                            // Takes the last row as the one just added, then stores the
                            // EmployeeData in its Tag so that showEmployeeSummary can open the
                            // right employee.
                            index = this.dataGrid.getRowCount() - 1;
                            this.dataGrid.Rows[index].Tag = employee;

                            // Colour rows based on bradford factor.
                            if (bradfordFactor >= red)
                                this.dataGrid.setRowColour(index, warningColourRed);
                            else if (bradfordFactor >= amber)
                                this.dataGrid.setRowColour(index, warningColourAmber);
                        }
                    }
                    
                }

                // Sorting runs after all rows are added, and clearing ActiveRow leaves no row
                // highlighted after a reload.
                this.sortGrid();
                this.dataGrid.ActiveRow = null;
                this.dataGrid.autoResizeColumns(PerformAutoSizeType.VisibleRows);
            }
        }

        /// <summary>
        /// Prints the filter values, the sort choice and the legend one line at a time, moving
        /// marginBounds.Y down by each line's height, and returns the total height used.
        /// </summary>
        protected override int printCriteria(Rectangle marginBounds, Graphics g)
        {
            int y = 0;
            System.Drawing.Font font = new System.Drawing.Font("Tahoma", 14);
            Color textColor = Color.Black;
            int height = this.calrinixPrinting.printLine("Department: " + this.department.Text, font, textColor, marginBounds, g);
            marginBounds.Y += height;
            y += height;
            height = this.calrinixPrinting.printLine("Location: " + this.location.Text, font, textColor, marginBounds, g);
            marginBounds.Y += height;
            y += height;
            DateTime date = (DateTime)this.startDate.Value;
            height = this.calrinixPrinting.printLine(this.bfAtLabel.Text + " " + date.ToShortDateString(), font, textColor, marginBounds, g);
            marginBounds.Y += height;
            y += height;
            // CheckedItem gives the display text of the chosen sort, such as "Sort By Employee".
            height = this.calrinixPrinting.printLine(this.sortByOption.CheckedItem.DisplayText, font, textColor, marginBounds, g);
            marginBounds.Y += height;
            y += height;

            if (this.descriptionRTF.Lines.Length > 0)
            {
                height = this.calrinixPrinting.printLabel(this.descriptionLabel.Text, this.descriptionLabel.Font, new Size(marginBounds.Width, this.descriptionLabel.Height), new Point(marginBounds.X, marginBounds.Y), this.descriptionLabel.Appearance.ForeColor, this.descriptionLabel.Appearance.BackColor, g);
                marginBounds.Y += height;
                y += height;
                font = new System.Drawing.Font("Tahoma", 10);

                height = this.calrinixPrinting.printLine(this.descriptionRTF.Lines[0], font, Color.Black, marginBounds, g);
                marginBounds.Y += height;
                y += height;
                height = this.calrinixPrinting.printLine(this.descriptionRTF.Lines[2], font, Color.Black, marginBounds, g);
                marginBounds.Y += height;
                y += height;
                height = this.calrinixPrinting.printLine(this.descriptionRTF.Lines[4].Replace("\t\t", "\t"), font, Color.Black, marginBounds, g);
                marginBounds.Y += height;
                y += height;
                height = this.calrinixPrinting.printLine(this.descriptionRTF.Lines[6].Replace("\t\t", "\t"), font, Color.Black, marginBounds, g);
                marginBounds.Y += height;
                y += height;
                // The height of this last band line is added to y after the block.
                height = this.calrinixPrinting.printLine(this.descriptionRTF.Lines[8], font, Color.Black, marginBounds, g);
                marginBounds.Y += height;
            }
            y += height;
            return y;
        }

        #endregion

        /// <summary>
        /// Double-clicking a row and pressing View both open the same summary.
        /// </summary>
        private void dataGrid_DoubleClick(object sender, EventArgs e)
        {
            this.showEmployeeSummary();
        }

        private void viewButton_Click(object sender, EventArgs e)
        {
            this.showEmployeeSummary();
        }

        /// <summary>
        /// Does nothing when no row was clicked or no connection was set; the summary opens
        /// modally, so the wait cursor stays until it is closed.
        /// </summary>
        private void showEmployeeSummary()
        {
            UltraGridRow row = this.dataGrid.getRowClicked();
            if (row != null && this.adoManager != null)
            {
                this.Cursor = Cursors.WaitCursor;
                ESafeManager.Forms.EmployeeAttendanceSummaryForm attendanceSummaryForm = new ESafeManager.Forms.EmployeeAttendanceSummaryForm();
                attendanceSummaryForm.setConnectionManager(this.adoManager);
                // The Tag set in showEmployees is cast back here; a Tag that is not EmployeeData
                // is passed on as null.
                attendanceSummaryForm.setFormData(row.Tag as EmployeeData, null);
                attendanceSummaryForm.ShowDialog();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
