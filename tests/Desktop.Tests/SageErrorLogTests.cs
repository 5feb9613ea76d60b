using System;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>The dock pane "Sage Link" (SageErrorsControl) lists the errors the payroll link logged, with their detail.</summary>
    [Collection("desktop")]
    public class SageErrorLogTests
    {
        private readonly DesktopDatabase db;

        public SageErrorLogTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void PayrollLinkErrorIsListedWithItsDetail()
        {
            Assert.True(EmployeeTests.AddEmployee(db, Screen.Unique("E"), Screen.Unique("Sutcliffe"), new DateTime(2023, 5, 2)));
            string expected;
            using (PayrollLink link = new PayrollLink(db, false))
            {
                // the payroll company data is not there: the link logs it
                link.Run(db);
                expected = "Error connecting to Sage database: \"" + link.CompanyFile + "\" not found. Please contact the Employersafe helpdesk.";
            }

            using (Form host = new Form())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                SageErrorsControl control = new SageErrorsControl();
                host.Controls.Add(control);
                host.Show();
                // as CalrinixForm fills the pane when it opens
                SageErrorsManagerData errors = new SageErrorsManagerData();
                errors.setSageErrorsManagerAdo(db.Ado.getSageErrorsManagerAdo());
                control.SageErrorManager = errors;
                control.PopulateErrorGrid(errors.getSageErrorList());

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(control, "sageErrorsGrid");
                Assert.Equal(1, grid.getRowCount("Information", expected));
                int row = 0;
                while (grid.getCellText(row, "Information") != expected)
                    row++;
                Assert.Equal("ADMIN", grid.getCellText(row, "Calrinix Username"));
                grid.setSelectedRowIndex(row);

                string shown = null;
                answerer.Answer("SageErrorMoreInformationForm", dialog =>
                {
                    shown = Screen.Field<TextBox>(dialog, "information").Text;
                    Screen.Field<Button>(dialog, "closeButton").PerformClick();
                });
                Screen.Field<Button>(control, "btnShowMoreInformation").PerformClick();
                Assert.Equal(expected, shown);
            }
        }
    }
}
