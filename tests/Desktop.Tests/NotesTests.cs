using System;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Controls.Employee;
using Calrinix.Forms.Reports;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Employee→Notes / Reminders (EmployeeNotesControl) adds a note with a follow-up; Reports→Notes and Reminders
    /// (ReportsNotesForm) lists it among the follow-ups.
    /// </summary>
    [Collection("desktop")]
    public class NotesTests
    {
        private readonly DesktopDatabase db;

        public NotesTests(DesktopDatabase db)
        {
            this.db = db;
        }

        /// <summary>Adds a note to the employee on the notes screen, with a follow-up on the date given.</summary>
        internal static void AddNoteWithFollowUp(DesktopDatabase db, long id, DateTime followUpDate)
        {
            using (Form host = new Form())
            {
                EmployeeNotesControl notes = new EmployeeNotesControl();
                host.Controls.Add(notes);
                notes.setManagers(db.Ado, db.AppData("ADMIN"));
                host.Show();
                notes.showEmployee(id);

                Screen.Call(notes, "addButton_Click", null, EventArgs.Empty);
                Screen.Field<DataNoteCategoryComboBox>(notes, "noteCategory").SelectedIndex = 0;
                Screen.Field<UltraCalendarCombo>(notes, "noteDate").Value = followUpDate.AddDays(-7);
                Screen.Field<UltraTextEditor>(notes, "notes").Text = "Asked for flexible hours";
                Screen.Field<UltraCheckEditor>(notes, "followUp").Checked = true;
                Screen.Field<UltraCalendarCombo>(notes, "followUpDate").Value = followUpDate;
                using (new MessageBoxAnswerer())
                {
                    Assert.True(notes.saveEmployee());
                }
            }
        }

        [Fact]
        public void NoteWithFollowUpIsReported()
        {
            string surname = Screen.Unique("Ackroyd");
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, surname, new DateTime(2018, 2, 5)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            long id = employees.getEmployee(employeeID).getID();

            ApplicationData appData = db.AppData("ADMIN");
            AddNoteWithFollowUp(db, id, DateTime.Today.AddDays(7));

            using (ReportsNotesForm report = new ReportsNotesForm())
            {
                report.setApplicationData(appData);
                report.setConnectionManager(db.Ado);
                report.Show();
                Screen.Field<UltraCheckEditor>(report, "followUp").Checked = true;

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(report, "dataGrid");
                int found = 0;
                for (int row = 0; row < grid.getRowCount(); row++)
                {
                    if (grid.getCellText(row, "Employee").StartsWith(surname))
                    {
                        found++;
                        Assert.True((bool)grid.getCellValue(row, "Follow Up"));
                    }
                }
                Assert.Equal(1, found);
                report.Close();
            }
        }
    }
}
