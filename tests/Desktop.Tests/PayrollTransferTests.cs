using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Calrinix;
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

    /// <summary>
    /// The payroll link as a new user sets it up: the payroll program's stand-in sets up a company (with a lower-case
    /// password), Sage→Configure Payroll Link points at it, and Sage→Start Payroll Link in the main window finds the
    /// payroll program, checks its version and sends a new employee with its holiday.
    /// </summary>
    [Collection("desktop")]
    public class PayrollTransferTests
    {
        private readonly DesktopDatabase db;

        public PayrollTransferTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void PayrollLinkConfiguredAndStartedFromTheSageMenu()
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
            holiday.setCategoryID(attendance.getHolidayCategoryID());
            holiday.setReasonID(1);
            holiday.setStartDate(new DateTime(2023, 8, 14));
            holiday.setEndDate(new DateTime(2023, 8, 14));
            holiday.setDurationDays(1);
            holiday.setNotes("Summer holiday");
            Assert.True(attendance.save(ref holiday));

            string bin = Path.GetDirectoryName(typeof(CalrinixForm).Assembly.Location);
            string file = Path.Combine(Path.GetTempPath(), Screen.Unique("sage-"), "COMPANY.001");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Process payroll = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Sage Payroll", "Payroll.exe") + "\" \"" + file + "\" Calrinix MANAGER secret") { UseShellExecute = false }))
            {
                payroll.WaitForExit();
                Assert.Equal(0, payroll.ExitCode);
            }

            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            CompanyData before = (CompanyData)companies.getCompanyList()[0];
            try
            {
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                using (MainWindow window = new MainWindow(db, answerer))
                {
                    answerer.Answer("SageLinkConfigurationForm", dialog =>
                    {
                        Screen.Field<CheckBox>(dialog, "payrollLinkEnabled").Checked = true;
                        Screen.Field<TextBox>(dialog, "payrollLocation").Text = file;
                        Screen.Field<TextBox>(dialog, "sageUsername").Text = "MANAGER";
                        Screen.Field<TextBox>(dialog, "sagePassword").Text = "secret";
                        Screen.Field<CheckBox>(dialog, "transferEmployees").Checked = true;
                        Screen.Field<CheckBox>(dialog, "transferAbsences").Checked = true;
                        Screen.Field<CheckBox>(dialog, "allowThisMachine").Checked = true;
                        Screen.Field<Button>(dialog, "okButton").PerformClick();
                    });
                    window.Click("processSageMenu", "configureSagePayrollLink");
                    // "Are you sure you wish to transfer data to Sage now?" is answered Yes; the transfer window closes itself
                    window.Click("processSageMenu", "startPayrollLink");
                    Assert.Contains("Are you sure you wish to transfer data to Sage now?", answerer.Texts);
                    companies.update(before);
                }
            }
            finally
            {
                companies.update(before);
            }

            XmlDocument sent = new XmlDocument();
            sent.Load(file);
            XmlElement absence = (XmlElement)sent.SelectSingleNode("/payroll/employee[@Surname='" + surname + "']/absence");
            Assert.Equal("2023-08-14", absence.GetAttribute("Date"));
            Assert.Equal("eACHoliday", absence.GetAttribute("AbsenceCode"));
            Assert.Empty(attendance.getAttendancesForSageTransfer(employee.getID()));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
