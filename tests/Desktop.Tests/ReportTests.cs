using System;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Reports;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Reports→New Starters (ReportsNewStarterForm on the ReportsForm base) over two employees.</summary>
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
    }
}
