using System;
using System.Drawing;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// System→Company Information (CompanyInformationForm) and System→Attendance Categories
    /// (AttendanceMaintenanceForm), each read back from the database.
    /// </summary>
    [Collection("desktop")]
    public class SystemSettingsTests
    {
        private readonly DesktopDatabase db;

        public SystemSettingsTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void CompanyTelephoneIsSaved()
        {
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            string before = ((CompanyData)companies.getCompanyList()[0]).getTelephone();
            string telephone = "0113 " + new Random().Next(100000, 999999);
            try
            {
                using (CompanyInformationForm form = new CompanyInformationForm())
                {
                    form.setManagers(db.Ado);
                    form.Show();
                    Screen.Field<UltraTextEditor>(form, "telephone").Text = telephone;
                    Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
                }
                Assert.Equal(telephone, ((CompanyData)companies.getCompanyList()[0]).getTelephone());
            }
            finally
            {
                CompanyData company = (CompanyData)companies.getCompanyList()[0];
                company.setTelephone(before);
                companies.update(company);
            }
        }

        [Fact]
        public void AttendanceCategoryCountsForBradfordFactor()
        {
            OptionManagerData options = new OptionManagerData();
            options.setOptionManagerAdo(db.Ado.getOptionManagerAdo());
            OptionData option = new OptionData();
            option.setTypeID((long)DataOptionType.ATTENDANCE);
            option.setName(Screen.Unique("Jury"));
            option.setInUse(true);
            option.setCanDelete(true);
            Assert.True(options.save(ref option));

            using (AttendanceMaintenanceForm form = new AttendanceMaintenanceForm())
            {
                form.setManagers(db.Ado);
                form.Show();
                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(form, "dataGrid");
                int row = 0;
                while (grid.getCellText(row, "Attendance Option") != option.getName())
                    row++;
                grid.setSelectedRowIndex(row);

                Screen.Call(form, "updateButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraCheckEditor>(form, "bradfordFactor").Checked = true;
                Screen.Field<UltraColorPicker>(form, "colour").Color = Color.Red;
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                form.Close();
            }

            OptionPropertiesManagerData properties = new OptionPropertiesManagerData();
            properties.setOptionPropertiesManagerAdo(db.Ado.getOptionPropertiesManagerAdo());
            OptionPropertiesData saved = properties.getPropertiesForOption(option.getID());
            Assert.True(saved.getBradfordFactor());
            Assert.False(saved.getHoliday());
            Assert.Equal(Color.Red.ToArgb(), saved.getPlannerColour());
        }
    }
}
