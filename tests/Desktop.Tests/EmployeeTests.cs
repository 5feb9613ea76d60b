using System;
using System.Collections;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// File→New Employee (AddEmployeeForm) and File→Employee Details (EmployeeSearchControl), on the program's
    /// ApplicationData for ADMIN.
    /// </summary>
    [Collection("desktop")]
    public class EmployeeTests
    {
        private readonly DesktopDatabase db;

        public EmployeeTests(DesktopDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// Fills the new-employee form's required fields as a user would and saves it; picked: the start date is
        /// picked in the box (its picker keeps the time of day it was made at) rather than set; department: the job's
        /// department chosen in its box.
        /// </summary>
        internal static bool AddEmployee(DesktopDatabase db, string employeeID, string surname, DateTime startDate, bool picked = false, long department = 0)
        {
            using (AddEmployeeForm form = new AddEmployeeForm())
            {
                form.setConnectionManager(db.Ado);
                form.setSecurityLevel(db.AppData("ADMIN").getSecurityLevel());
                form.Show();

                Screen.Field<UltraTextEditor>(form, "employeeID").Text = employeeID;
                Screen.Field<Control>(form, "surname").Text = surname;
                Screen.Field<Control>(form, "forename").Text = "Robin";
                UltraCalendarCombo start = Screen.Field<UltraCalendarCombo>(form, "startDate");
                if (picked)
                {
                    DateTimePicker picker = (DateTimePicker)start.Controls[0];
                    picker.Value = startDate + picker.Value.TimeOfDay;
                }
                else
                    start.Value = startDate;
                Screen.Field<DataNoticePeriodComboBox>(form, "noticePeriod").SelectedIndex = 0;
                if (department != 0)
                    Screen.Field<DataDepartmentComboBox>(form, "department").setSelectedItem(department);
                Screen.Field<UltraTextEditor>(form, "address1").Text = "1 Mill Lane";
                Screen.Field<UltraTextEditor>(form, "address2").Text = "Leeds";

                bool saved = form.saveEmployee();
                form.Close();
                return saved;
            }
        }

        /// <summary>File→Employee Details in the host, as ADMIN: the search control after searching for the surname.</summary>
        internal static EmployeeSearchControl Search(DesktopDatabase db, Form host, string surname)
        {
            EmployeeSearchControl search = new EmployeeSearchControl();
            host.Controls.Add(search);
            search.setConnectionManager(db.Ado);
            search.setApplicationData(db.AppData("ADMIN"));
            host.Show();
            Screen.Field<Control>(search, "surname").Text = surname;
            search.search();
            return search;
        }

        [Fact]
        public void NewEmployeeIsFoundBySearch()
        {
            string surname = Screen.Unique("Hartley");
            Assert.True(AddEmployee(db, Screen.Unique("E"), surname, new DateTime(2024, 3, 4)));

            using (Form host = new Form())
            {
                EmployeeSearchControl search = Search(db, host, surname);

                CalrinixUltraGrid results = Screen.Field<CalrinixUltraGrid>(search, "resultsGrid");
                Assert.Equal(1, results.getRowCount());
                Assert.Equal(surname, results.getCellText(0, "Surname"));
            }
        }

        /// <summary>
        /// A user restricted to Administration (46) at any location, as User Maintenance saves one, finds only that
        /// department's employees: on opening, with all locations chosen, and with no location chosen.
        /// </summary>
        [Fact]
        public void DepartmentUserFindsOnlyTheirDepartment()
        {
            LoginManagerData logins = new LoginManagerData();
            logins.setLoginManagerAdo(db.Ado.getLoginManagerAdo());
            LoginData clerk = new LoginData();
            clerk.setUserID(Screen.Unique("CLERK"));
            clerk.setPassword("Secret5");
            clerk.setLoginProfileID(1);
            Assert.True(logins.save(ref clerk));
            LoginDepartmentLocationData deptLoc = new LoginDepartmentLocationData();
            deptLoc.setLoginID(clerk.getID());
            deptLoc.setDepartmentID(46);
            LoginDepartmentLocationManagerData deptLocations = new LoginDepartmentLocationManagerData();
            deptLocations.setLoginDepartmentLocationManagerAdo(db.Ado.getLoginDepartmentLocationManagerAdo());
            Assert.True(deptLocations.save(clerk.getID(), new ArrayList { deptLoc }));
            string surname = Screen.Unique("Ackroyd");
            Assert.True(AddEmployee(db, Screen.Unique("E"), surname + "Admin", new DateTime(2023, 5, 2), false, 46));
            Assert.True(AddEmployee(db, Screen.Unique("E"), surname + "Sales", new DateTime(2023, 5, 2), false, 47));

            using (Form host = new Form())
            {
                EmployeeSearchControl search = new EmployeeSearchControl();
                host.Controls.Add(search);
                search.setConnectionManager(db.Ado);
                search.setApplicationData(db.AppData(clerk.getUserID()));
                host.Show();
                CalrinixUltraGrid results = Screen.Field<CalrinixUltraGrid>(search, "resultsGrid");
                Assert.Equal(1, results.getRowCount("Surname", surname + "Admin"));
                Assert.Equal(0, results.getRowCount("Surname", surname + "Sales"));

                Screen.Field<Control>(search, "surname").Text = surname;
                DataLocationComboBox location = Screen.Field<DataLocationComboBox>(search, "location");
                foreach (long choice in new[] { OptionManagerData.GetAllLocationDataOptionID("CALRINIX"), 0 })
                {
                    location.setSelectedItem(choice);
                    search.search();
                    Assert.Equal(1, results.getRowCount());
                    Assert.Equal(surname + "Admin", results.getCellText(0, "Surname"));
                }
            }
        }

        [Fact]
        public void EmployeeWithoutAddressIsNotSaved()
        {
            string employeeID = Screen.Unique("E");
            using (AddEmployeeForm form = new AddEmployeeForm())
            {
                form.setConnectionManager(db.Ado);
                form.Show();
                Screen.Field<UltraTextEditor>(form, "employeeID").Text = employeeID;
                Screen.Field<Control>(form, "surname").Text = "Noaddress";
                Screen.Field<Control>(form, "forename").Text = "Sam";
                Screen.Field<DataNoticePeriodComboBox>(form, "noticePeriod").SelectedIndex = 0;

                // the form refuses it with a message, which the test answers
                using (new MessageBoxAnswerer())
                {
                    Assert.False(form.saveEmployee());
                }
                form.Close();
            }

            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            Assert.Null(employees.getEmployee(employeeID));
        }

        [Fact]
        public void StartDatePickedOnTheFormIsThatDay()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(AddEmployee(db, employeeID, Screen.Unique("Greenwood"), new DateTime(2021, 3, 1), true));

            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            Assert.Equal(new DateTime(2021, 3, 1), employees.getEmployee(employeeID).getStartDate());
        }
    }
}
