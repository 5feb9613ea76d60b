using System;
using System.IO;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Reports→New Starters (ReportsNewStarterForm on the ReportsForm base) over two employees, and its export (ReportsExportForm);
    /// Reports→Absence by Reason (ReportsAbsenceSummaryForm).</summary>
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
        public void ReportIsExportedAsCsv()
        {
            // a comma in a value: the cell is quoted, so it stays one column
            string surname = Screen.Unique("Ormerod") + ", Jr";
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
                Assert.Contains("\"Robin " + surname + "\"", File.ReadAllText(file + ".csv"));
            }
            finally
            {
                File.Delete(file + ".csv");
            }
        }

        [Fact]
        public void AbsenceByReasonCountsTheAbsenceUnderItsReason()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Sutcliffe"), new DateTime(1997, 1, 6)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            AttendanceTests.RecordAbsence(db, employees.getEmployee(employeeID).getID(), new DateTime(1997, 6, 2));

            using (ReportsAbsenceSummaryForm report = new ReportsAbsenceSummaryForm())
            {
                report.setApplicationData(db.AppData("ADMIN"));
                report.setConnectionManager(db.Ado);
                report.Show();
                Screen.Field<UltraCalendarCombo>(report, "startDate").Value = new DateTime(1997, 6, 1);
                Screen.Field<UltraCalendarCombo>(report, "endDate").Value = new DateTime(1997, 6, 30);

                // one row per absence reason; the absence is the second reason's (Medical Appointment)
                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(report, "dataGrid");
                int row = -1;
                for (int i = 0; i < grid.getRowCount(); i++)
                {
                    if (grid.getCellText(i, "Reason") == "Medical Appointment")
                        row = i;
                }
                Assert.True(row >= 0);
                Assert.Equal("1", grid.getCellText(row, "Employees"));
                Assert.Equal("1.00", grid.getCellText(row, "Total Days"));
                report.Close();
            }
        }
    }
}
