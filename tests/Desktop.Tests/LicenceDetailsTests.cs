using System.Windows.Forms;
using Calrinix;
using Calrinix.Data;
using Calrinix.Forms.Licence;
using DeployLX.Licensing.v3;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>System→Licence Details (LicenceForm) opened from a main window that holds no licence.</summary>
    [Collection("desktop")]
    public class LicenceDetailsTests
    {
        private readonly DesktopDatabase db;

        public LicenceDetailsTests(DesktopDatabase db)
        {
            this.db = db;
        }

        /// <summary>A main window as LicenceForm sees it: the company data and the licence it validated (none).</summary>
        private class UnlicensedWindow : Form, ICalrinixForm
        {
            public CompanyManagerData CompanyManager { get; set; }
            public SecureLicense DeployLXLicence { get { return null; } }
        }

        [Fact]
        public void DetailsReportTheMissingLicence()
        {
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            using (UnlicensedWindow owner = new UnlicensedWindow { CompanyManager = companies })
            using (LicenceForm form = new LicenceForm())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                owner.Show();
                form.Owner = owner;
                form.Show();

                Assert.Contains("No licence is available.", answerer.Texts);
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }
    }
}
