using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Calrinix.Controls.SageForms;
using Calrinix.Data;
using PAYSDOLib;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The payroll link as the program runs it: the company settings with the link on (pointed at a payroll company
    /// of the payroll stand-in, made or not), this machine allowed to run it, and Sage→Start Payroll Link
    /// (SageLinkForm, which closes itself when the transfer is done). The company settings are restored after.
    /// </summary>
    internal sealed class PayrollLink : IDisposable
    {
        private readonly CompanyManagerData companies = new CompanyManagerData();
        private readonly CompanyData before;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Screen.Unique("sage-"));
        public readonly string CompanyFile;

        public PayrollLink(DesktopDatabase db, bool makeCompany)
        {
            Directory.CreateDirectory(folder);
            CompanyFile = Path.Combine(folder, "COMPANY.001");
            if (makeCompany)
                PayrollCompany.Create(CompanyFile, "Calrinix Company", "MANAGER", "");

            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            before = Company();
            CompanyData company = Company();
            company.setPayrollLinkEnabled(true);
            company.setSagePayrollDatabaseLocation(CompanyFile);
            company.setSageUsername("MANAGER");
            company.setSagePassword("");
            company.setTransferEmployees(true);
            company.setTransferAbsences(true);
            companies.update(company);

            SageAllowedMachinesManagerData machines = new SageAllowedMachinesManagerData();
            machines.setSageAllowedMachinesManagerAdo(db.Ado.getSageAllowedMachinesManagerAdo());
            if (!machines.isSageLinkAllowedForMachine(Environment.MachineName))
            {
                SageAllowedMachinesData machine = new SageAllowedMachinesData();
                machine.setMachineName(Environment.MachineName);
                machines.save(ref machine);
            }
        }

        private CompanyData Company()
        {
            ArrayList list = companies.getCompanyList();
            return (CompanyData)list[0];
        }

        /// <summary>Runs the transfer with the stored company details, as CalrinixForm.ShowModalSageTransferForm does.</summary>
        public void Run(DesktopDatabase db)
        {
            using (SageLinkForm form = new SageLinkForm(db.Ado, Company(), "ADMIN"))
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
        }

        public void Dispose()
        {
            CompanyData company = Company();
            company.setPayrollLinkEnabled(before.getPayrollLinkEnabled());
            company.setSagePayrollDatabaseLocation(before.getSagePayrollDatabaseLocation());
            company.setSageUsername(before.getSageUsername());
            company.setSagePassword(before.getSagePassword());
            company.setTransferEmployees(before.getTransferEmployees());
            company.setTransferAbsences(before.getTransferAbsences());
            companies.update(company);
            Directory.Delete(folder, true);
        }
    }

    /// <summary>Sage→Start Payroll Link (SageLinkForm) sends a new employee and its holiday to the payroll company.</summary>
    [Collection("desktop")]
    public class PayrollTransferTests
    {
        private readonly DesktopDatabase db;

        public PayrollTransferTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void NewEmployeeAndHolidayAreTransferredToPayroll()
        {
            string surname = Screen.Unique("Ackroyd");
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), surname, new DateTime(2023, 4, 3)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            EmployeeData employee = (EmployeeData)employees.getEmployeeSearchList(surname, "", "", false, 0, 0, 0, 0, null)[0];

            EmployeeAttendanceManagerData attendance = new EmployeeAttendanceManagerData();
            attendance.setEmployeeAttendanceManagerAdo(db.Ado.getEmployeeAttendanceManagerAdo());
            EmployeeAttendanceData holiday = new EmployeeAttendanceData();
            holiday.setCalrinixID(employee.getID());
            holiday.setCategoryID(68);
            holiday.setReasonID(1);
            holiday.setStartDate(new DateTime(2023, 8, 14));
            holiday.setEndDate(new DateTime(2023, 8, 14));
            holiday.setDurationDays(1);
            holiday.setNotes("Summer holiday");
            Assert.True(attendance.save(ref holiday));

            using (PayrollLink link = new PayrollLink(db, true))
            {
                link.Run(db);

                XmlDocument payroll = new XmlDocument();
                payroll.Load(link.CompanyFile);
                XmlElement sent = (XmlElement)payroll.SelectSingleNode("/payroll/employee[@Surname='" + surname + "']");
                Assert.NotNull(sent);
                Assert.Equal("Robin", sent.GetAttribute("Forename"));
                XmlElement absence = (XmlElement)sent.SelectSingleNode("absence");
                Assert.Equal("2023-08-14", absence.GetAttribute("Date"));
                Assert.Equal("eACHoliday", absence.GetAttribute("AbsenceCode"));
                Assert.Equal("Summer holiday", absence.GetAttribute("Comment"));

                // the HR side maps the employee to its payroll reference and has nothing left to send
                SageEmployeeMappingManagerData mapping = new SageEmployeeMappingManagerData();
                mapping.setMappingManagerAdo(db.Ado.getSageEmployeeMappingManagerAdo());
                Assert.Equal(sent.GetAttribute("Reference"), mapping.getMappingForEmployee(employee.getID()).getSagePayrollId().ToString());
                Assert.Empty(attendance.getAttendancesForSageTransfer(employee.getID()));
            }
        }
    }
}
