using System;
using System.IO;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Reports→New Starters (ReportsNewStarterForm on the ReportsForm base) over two employees, and its export (ReportsExportForm); Reports→Absence by Reason.</summary>
    [Collection("desktop")]
    public class ReportTests
    {
        private readonly DesktopDatabase db;

        public ReportTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void NewStarterReportListsTheEmployeesStartedInThePeriod()
        {
            string first = Screen.Unique("Calder");
            string second = Screen.Unique("Dewhurst");
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), first, new DateTime(1993, 5, 10)));
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), second, new DateTime(1993, 5, 12)));
            string later = Screen.Unique("Later");
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), later, new DateTime(1993, 6, 1)));

            using (ReportsNewStarterForm report = new ReportsNewStarterForm())
            {
                report.setApplicationData(db.AppData("ADMIN"));
                report.setConnectionManager(db.Ado);
                report.Show();

                Screen.Field<UltraCalendarCombo>(report, "startDate").Value = new DateTime(1993, 5, 1);
                Screen.Field<UltraCalendarCombo>(report, "endDate").Value = new DateTime(1993, 5, 31);

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(report, "dataGrid");
                Assert.Equal(1, grid.getRowCount("Employee", "Robin " + first));
                Assert.Equal(1, grid.getRowCount("Employee", "Robin " + second));
                Assert.Equal(0, grid.getRowCount("Employee", "Robin " + later));
                report.Close();
            }
        }
        [Fact]
        public void AbsenceByReasonCountsAnAbsenceUnderItsReason()
        {
            // one employee absent for Family Emergency (seed reason 15, category Absence 41) on a day of its own
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Greenwood"), new DateTime(1960, 1, 4)));
            DateTime day = new DateTime(1962, 1, 1).AddDays(7 * new Random().Next(1500) + 2);
            ApplicationData appData = db.AppData("ADMIN");
            using (Form host = new Form())
            using (new MessageBoxAnswerer())
            {
                AttendanceControl attendance = new AttendanceControl();
                attendance.GetApplicationData += delegate { return appData; };
                host.Controls.Add(attendance);
                attendance.setConnectionManager(db.Ado);
                host.Show();
                Screen.Call(attendance, "showEmployees", 0L, 0L);
                CalrinixUltraGrid employees = Screen.Field<CalrinixUltraGrid>(attendance, "employeeGrid");
                for (int row = 0; row < employees.getRowCount(); row++)
                {
                    if (employees.getCellText(row, 2) == employeeID)
                        employees.setCellValue(row, employees.getColumnIndex("Absent"), true);
                }
                Screen.Field<UltraCalendarCombo>(attendance, "startDate").Value = day;
                Screen.Field<UltraCalendarCombo>(attendance, "endDate").Value = day;
                Screen.Field<DataAttendanceComboBox>(attendance, "category").setSelectedItem(41L);
                Screen.Field<DataAbsenceReasonComboBox>(attendance, "reason").setSelectedItem(15L);
                Screen.Field<Calrinix.Controls.CalrinixNumericEditor>(attendance, "duration").Value = 1.0;
                Screen.Call(attendance, "addButton_Click", null, EventArgs.Empty);
            }

            // Reports→Absence by Reason over that day: one row per reason
            using (ReportsAbsenceSummaryForm report = new ReportsAbsenceSummaryForm())
            {
                report.setApplicationData(appData);
                report.setConnectionManager(db.Ado);
                report.Show();
                Screen.Field<UltraCalendarCombo>(report, "startDate").Value = day;
                Screen.Field<UltraCalendarCombo>(report, "endDate").Value = day;

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(report, "dataGrid");
                int row = -1;
                for (int i = 0; i < grid.getRowCount(); i++)
                {
                    if (grid.getCellText(i, "Reason") == "Family Emergency")
                        row = i;
                }
                Assert.True(row >= 0, "no Family Emergency row");
                Assert.Equal("1", grid.getCellText(row, "Employees"));
                // its pie slice in the reason's planner colour (the chart's rows and paint elements in the grid's first order)
                System.Data.DataTable slices = Screen.Field<System.Data.DataTable>(report, "chartDataTable");
                Infragistics.Win.UltraWinChart.UltraChart chart = Screen.Field<Infragistics.Win.UltraWinChart.UltraChart>(report, "reportChart");
                for (int i = 0; i < slices.Rows.Count; i++)
                {
                    if ((string)slices.Rows[i]["Reason"] == "Family Emergency")
                        Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), chart.ColorModel.Skin.PEs[i].Fill.ToArgb());
                }
                report.Close();
            }
        }

        [Fact]
        public void ReportIsExportedAsCsv()
        {
            string surname = Screen.Unique("Ormerod");
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), surname, new DateTime(1994, 2, 7)));
            string file = Path.Combine(Path.GetTempPath(), Screen.Unique("starters"));

            using (ReportsNewStarterForm report = new ReportsNewStarterForm())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                report.setApplicationData(db.AppData("ADMIN"));
                report.setConnectionManager(db.Ado);
                report.Show();
                Screen.Field<UltraCalendarCombo>(report, "startDate").Value = new DateTime(1994, 2, 1);
                Screen.Field<UltraCalendarCombo>(report, "endDate").Value = new DateTime(1994, 2, 28);

                answerer.Answer("ReportsExportForm", dialog =>
                {
                    Screen.Field<UltraTextEditor>(dialog, "filename").Text = file;
                    UltraComboEditor formats = Screen.Field<UltraComboEditor>(dialog, "formatList");
                    foreach (ValueListItem item in formats.Items)
                    {
                        if (item.DisplayText == "CSV")
                            formats.SelectedItem = item;
                    }
                    Screen.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                });
                Screen.Call(report, "exportButton_Click", null, EventArgs.Empty);
                Assert.Contains("Export complete.", answerer.Texts);
                report.Close();
            }

            try
            {
                Assert.Contains("Robin " + surname, File.ReadAllText(file + ".csv"));
            }
            finally
            {
                File.Delete(file + ".csv");
            }
        }
    }
}
