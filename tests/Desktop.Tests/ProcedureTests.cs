using System;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Procedure.ProcedureStart;
using Calrinix.Workflow;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Employee→Disciplinary / Grievance: starting a procedure from the start form (ProcedureFormStart, confirmed in
    /// ProcedureFormStartConfirmation) saves the disciplinary record and starts its workflow; Employee→Other Procedures
    /// (ProcedureFormStartOther) starts a maternity workflow.
    /// </summary>
    [Collection("desktop")]
    public class ProcedureTests
    {
        private readonly DesktopDatabase db;

        public ProcedureTests(DesktopDatabase db)
        {
            this.db = db;
        }

        private string StartDisciplinary(long employeeID)
        {
            using (ProcedureFormStartDisciplinaryGrievance form = new ProcedureFormStartDisciplinaryGrievance())
            {
                form.setManager(db.Ado);
                form.setEmployeeID(employeeID);
                form.Show();
                Screen.Call(form, "disciplinary_Click", null, EventArgs.Empty);
                string instance = form.getInstanceAdded();
                form.Close();
                return instance;
            }
        }

        [Fact]
        public void DisciplinaryStartsForAnEmployee()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Holroyd"), new DateTime(2019, 9, 2)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            long id = employees.getEmployee(employeeID).getID();

            using (new MessageBoxAnswerer("ProcedureFormStartConfirmation"))
            {
                string instance = StartDisciplinary(id);
                Assert.NotEqual(string.Empty, instance);

                EmployeeDisciplinaryManagerData disciplinaries = new EmployeeDisciplinaryManagerData();
                disciplinaries.setEmployeeDisciplinaryManagerAdo(db.Ado.getEmployeeDisciplinaryManagerAdo());
                Assert.Equal(id, disciplinaries.getDisciplinary(instance).getCalrinixID());
                Workflow workflow = new Workflow();
                workflow.setManagers(db.Ado);
                Assert.False(workflow.isLifeCycleComplete(instance));
            }
        }
            [Fact]
        public void MaternityStartsFromOtherProcedures()
        {
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Sutcliffe"), new DateTime(2018, 4, 9)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            long id = employees.getEmployee(employeeID).getID();

            using (new MessageBoxAnswerer("ProcedureFormStartConfirmation"))
            using (ProcedureFormStartOther form = new ProcedureFormStartOther())
            {
                form.setManager(db.Ado);
                form.setEmployeeID(id);
                form.Show();
                Screen.Call(form, "maternity_Click", null, EventArgs.Empty);
                string instance = form.getInstanceAdded();
                form.Close();

                Assert.NotEqual(string.Empty, instance);
                Workflow workflow = new Workflow();
                workflow.setManagers(db.Ado);
                Assert.False(workflow.isLifeCycleComplete(instance));
            }
        }
    }
}
