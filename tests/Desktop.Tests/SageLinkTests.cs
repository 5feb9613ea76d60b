using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Calrinix.Controls.SageForms;
using Calrinix.Data;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>Sage→Configure Payroll Link (SageLinkConfigurationForm) stores the link settings in the company details.</summary>
    [Collection("desktop")]
    public class SageLinkTests
    {
        private readonly DesktopDatabase db;

        public SageLinkTests(DesktopDatabase db)
        {
            this.db = db;
        }

        private CompanyData Company(CompanyManagerData companies)
        {
            ArrayList list = companies.getCompanyList();
            return (CompanyData)list[0];
        }

        [Fact]
        public void PayrollLinkIsConfiguredOnlyWithItsDataFile()
        {
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            CompanyData before = Company(companies);
            bool enabled = before.getPayrollLinkEnabled();
            string location = before.getSagePayrollDatabaseLocation();
            string username = before.getSageUsername();
            string file = Path.Combine(Path.GetTempPath(), Screen.Unique("sage-") + ".xml");
            try
            {
                using (SageLinkConfigurationForm form = new SageLinkConfigurationForm(db.Ado, Company(companies), db.AppData("ADMIN")))
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    form.Show();
                    Screen.Field<CheckBox>(form, "payrollLinkEnabled").Checked = true;
                    Screen.Field<TextBox>(form, "payrollLocation").Text = file;
                    Screen.Field<TextBox>(form, "sageUsername").Text = "MANAGER";

                    // the file does not exist yet: refused
                    Screen.Field<Button>(form, "okButton").PerformClick();
                    Assert.Contains("Please choose the Sage Payroll company data file.", answerer.Texts);
                    Assert.False(Company(companies).getPayrollLinkEnabled());

                    File.WriteAllText(file, string.Empty);
                    Screen.Field<Button>(form, "okButton").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                CompanyData saved = Company(companies);
                Assert.True(saved.getPayrollLinkEnabled());
                Assert.Equal(file, saved.getSagePayrollDatabaseLocation());
                Assert.Equal("MANAGER", saved.getSageUsername());
            }
            finally
            {
                CompanyData company = Company(companies);
                company.setPayrollLinkEnabled(enabled);
                company.setSagePayrollDatabaseLocation(location);
                company.setSageUsername(username);
                companies.update(company);
                File.Delete(file);
            }
        }
    }
}
