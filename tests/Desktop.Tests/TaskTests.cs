using System;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Home→View Tasks (TaskControl): a note follow-up that is overdue is among the outstanding tasks, with the
    /// employee's name and the days it is late.
    /// </summary>
    [Collection("desktop")]
    public class TaskTests
    {
        private readonly DesktopDatabase db;

        public TaskTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void OverdueFollowUpIsAnOutstandingTask()
        {
            string surname = Screen.Unique("Lumb");
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, surname, new DateTime(2017, 10, 2)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            long id = employees.getEmployee(employeeID).getID();
            NotesTests.AddNoteWithFollowUp(db, id, DateTime.Today.AddDays(-3));

            using (Form host = new Form())
            {
                TaskControl tasks = new TaskControl();
                host.Controls.Add(tasks);
                tasks.setConnectionManager(db.Ado);
                tasks.setApplicationData(db.AppData("ADMIN"));
                // the main window listens for the warning light, as the program wires it
                int lightUpdates = 0;
                tasks.UpdateWarningLight += delegate { lightUpdates++; };
                host.Show();
                Assert.Equal(1, lightUpdates);

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(tasks, "procedureGrid");
                string name = surname + ", Robin (" + employeeID + ")";
                int row = -1;
                for (int i = 0; i < grid.getRowCount(); i++)
                {
                    if (grid.getCellText(i, "Employee") == name)
                        row = i;
                }
                Assert.True(row >= 0);
                Assert.Equal(3m, Convert.ToDecimal(grid.getCellValue(row, "Days")));
            }
        }
    }
}
