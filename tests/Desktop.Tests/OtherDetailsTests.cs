using System;
using System.Windows.Forms;
using Calrinix.Controls;
using Calrinix.Data;
using Calrinix.Forms.Controls.Employee;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Employee→Other Details (EmployeeOtherDetailsControl): the CRB check details are saved with the employee.</summary>
    [Collection("desktop")]
    public class OtherDetailsTests
    {
        private readonly DesktopDatabase db;

        public OtherDetailsTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void CrbCheckIsSavedWithTheEmployee()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Sutcliffe"), new DateTime(2021, 4, 12)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            long id = employees.getEmployee(employeeID).getID();

            using (Form host = new Form())
            {
                EmployeeOtherDetailsControl details = new EmployeeOtherDetailsControl();
                host.Controls.Add(details);
                details.setManagers(db.Ado, db.AppData("ADMIN"));
                host.Show();
                details.showEmployee(id);

                CRBControl crb = Screen.Field<CRBControl>(details, "crbControl");
                Screen.Field<UltraCheckEditor>(crb, "crbRequired").Checked = true;
                Screen.Field<UltraCheckEditor>(crb, "crbReceived").Checked = true;
                Screen.Field<UltraTextEditor>(crb, "crbReference").Text = "CRB-4471";
                Assert.True(details.haveDetailsChanged());
                using (new MessageBoxAnswerer())
                {
                    Assert.True(details.saveEmployee());
                }
            }

            EmployeeData saved = employees.getEmployee(id);
            Assert.Equal(1, saved.getCRBRequired());
            Assert.Equal(1, saved.getCRBReceived());
            Assert.Equal(0, saved.getCRBAccepted());
            Assert.Equal("CRB-4471", saved.getCRBReference());
        }
    }
}
