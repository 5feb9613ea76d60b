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
    /// System→Holiday Year (HolidayYearMaintenanceForm) and System→Holiday Maintenance (HolidayMaintenanceForm with
    /// its HolidayMaintenanceAddForm), on years long past so that no other test's dates are touched.
    /// </summary>
    [Collection("desktop")]
    public class HolidayTests
    {
        private readonly DesktopDatabase db;

        public HolidayTests(DesktopDatabase db)
        {
            this.db = db;
        }

        private HolidayYearManagerData Years()
        {
            HolidayYearManagerData years = new HolidayYearManagerData();
            years.setHolidayYearManagerAdo(db.Ado.getHolidayYearManagerAdo());
            return years;
        }

        [Fact]
        public void NewHolidayYearIsSaved()
        {
            int year = new Random().Next(1901, 1945);
            string name = Screen.Unique("Y");
            using (HolidayYearMaintenanceForm form = new HolidayYearMaintenanceForm())
            {
                form.setConnectionManager(db.Ado);
                form.Show();
                Screen.Call(form, "newButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(form, "yearname").Text = name;
                Screen.Field<UltraCalendarCombo>(form, "startDate").Value = new DateTime(year, 4, 1);
                Screen.Field<UltraCalendarCombo>(form, "endDate").Value = new DateTime(year + 1, 3, 31);
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);

                Assert.Equal(1, Screen.Field<CalrinixUltraGrid>(form, "dataGrid").getRowCount("Name", name));
                form.Close();
            }

            HolidayYearData saved = Years().getHolidayYear(new DateTime(year, 6, 1));
            Assert.Equal(name, saved.getName());
            Assert.Equal(new DateTime(year + 1, 3, 31), saved.getEndDate());
        }

        [Fact]
        public void BankHolidayIsListedInItsYear()
        {
            int year = new Random().Next(1946, 1990);
            HolidayYearData holidayYear = new HolidayYearData();
            holidayYear.setName(Screen.Unique("Y"));
            holidayYear.setStartDate(new DateTime(year, 1, 1));
            holidayYear.setEndDate(new DateTime(year, 12, 31));
            Assert.True(Years().save(ref holidayYear));

            string name = Screen.Unique("Jubilee");
            DateTime day = new DateTime(year, 6, 3);
            using (HolidayMaintenanceForm form = new HolidayMaintenanceForm())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                form.setManagers(db.Ado);
                form.Show();
                Screen.Field<HolidayYearComboBox>(form, "holidayYears").setSelectedYear(holidayYear.getID());

                answerer.Answer("HolidayMaintenanceAddForm", dialog =>
                {
                    Screen.Field<UltraTextEditor>(dialog, "name").Text = name;
                    Screen.Field<UltraCalendarCombo>(dialog, "startDate").Value = day;
                    Screen.Field<UltraCalendarCombo>(dialog, "endDate").Value = day;
                    Screen.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                });
                Screen.Call(form, "addButton_Click", null, EventArgs.Empty);

                Assert.Equal(1, Screen.Field<CalrinixUltraGrid>(form, "dataGrid").getRowCount("Name", name));
                form.Close();
            }

            HolidayStatutoryManagerData holidays = new HolidayStatutoryManagerData();
            holidays.setHolidayStatutoryManagerAdo(db.Ado.getHolidayStatutoryManagerAdo());
            ArrayList list = holidays.getHolidayStatutoryList(holidayYear.getStartDate(), holidayYear.getEndDate());
            HolidayStatutoryData saved = (HolidayStatutoryData)Assert.Single(list);
            Assert.Equal(name, saved.getName());
            Assert.Equal(day, saved.getStartDate());
            Assert.Equal(1.0, saved.getDuration());
        }
    }
}
