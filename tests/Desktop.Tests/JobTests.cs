using System;
using System.Collections;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Controls.Employee;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Employee→Job (EmployeeJobControl): a new job with the manager the employee reports to.</summary>
    [Collection("desktop")]
    public class JobTests
    {
        private readonly DesktopDatabase db;

        public JobTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void NewJobKeepsWhomTheEmployeeReportsTo()
        {
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            string managerID = Screen.Unique("M");
            string managerName = Screen.Unique("Barraclough");
            Assert.True(EmployeeTests.AddEmployee(db, managerID, managerName, new DateTime(2015, 1, 5)));
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Firth"), new DateTime(2022, 3, 7)));
            long manager = employees.getEmployee(managerID).getID();
            long id = employees.getEmployee(employeeID).getID();

            using (Form host = new Form())
            using (new MessageBoxAnswerer())
            {
                EmployeeJobControl job = new EmployeeJobControl();
                host.Controls.Add(job);
                job.setManagers(db.Ado, db.AppData("ADMIN"));
                host.Show();
                job.showEmployee(id);

                // the open job without an end date is pointed out
                Screen.Call(job, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraCalendarCombo>(job, "startDate").Value = new DateTime(2024, 4, 1);
                ReportsToComboBox reportsTo = Screen.Field<ReportsToComboBox>(job, "reportsTo");
                reportsTo.setSelectedEmployee(manager);
                Assert.Equal(manager, reportsTo.getSelectedEmployee());
                Assert.True(job.saveEmployee());

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(job, "dataGrid");
                Assert.Equal(1, grid.getRowCount("Reports To", managerName + ", Robin (" + managerID + ")"));
            }

            EmployeeJobManagerData jobs = new EmployeeJobManagerData();
            jobs.setEmployeeJobManagerAdo(db.Ado.getEmployeeJobManagerAdo());
            int reporting = 0;
            foreach (EmployeeJobData saved in jobs.getEmployeeJobList(id))
            {
                if (saved.getReportsTo() == manager)
                    reporting++;
            }
            Assert.Equal(1, reporting);
        }
    }
}
