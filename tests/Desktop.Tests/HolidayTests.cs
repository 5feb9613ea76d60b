using System;
using System.Collections;
using System.Windows.Forms;
using Calrinix.Controls;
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
    /// System→Holiday Year (HolidayYearMaintenanceForm), System→Holiday Maintenance (HolidayMaintenanceForm with
    /// its HolidayMaintenanceAddForm) and System→Holiday Entitlement (HolidayEntitlementMaintenanceForm); years and
    /// rules of their own, so that no other test's dates are touched.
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
            // the first Monday of June: a weekday, so the dialog counts it as one day
            DateTime day = new DateTime(year, 6, 1);
            while (day.DayOfWeek != DayOfWeek.Monday)
                day = day.AddDays(1);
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

                CalrinixUltraGrid grid = Screen.Field<CalrinixUltraGrid>(form, "dataGrid");
                Assert.Equal(1, grid.getRowCount("Name", name));

                // its duration cleared, then Save: the form saves and the holiday keeps its stored duration
                int row = 0;
                while (grid.getCellText(row, "Name") != name)
                    row++;
                grid.setCellValue(row, "Duration", DBNull.Value);
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            HolidayStatutoryManagerData holidays = new HolidayStatutoryManagerData();
            holidays.setHolidayStatutoryManagerAdo(db.Ado.getHolidayStatutoryManagerAdo());
            ArrayList list = holidays.getHolidayStatutoryList(holidayYear.getStartDate(), holidayYear.getEndDate());
            HolidayStatutoryData saved = (HolidayStatutoryData)Assert.Single(list);
            Assert.Equal(name, saved.getName());
            Assert.Equal(day, saved.getStartDate());
            Assert.Equal(1.0, saved.getDuration());
        }
            [Fact]
        public void EntitlementRuleIsSaved()
        {
            int day = new Random().Next(1, 29);
            EntitlementsManagerData rules = new EntitlementsManagerData();
            rules.setEntitlementsManagerAdo(db.Ado.getEntitlementsManagerAdo());
            using (HolidayEntitlementMaintenanceForm form = new HolidayEntitlementMaintenanceForm())
            {
                form.setConnectionManager(db.Ado);
                form.Show();
                Screen.Call(form, "newButton_Click", null, EventArgs.Empty);
                Screen.Field<CalrinixNumericEditor>(form, "month").Value = 2;
                Screen.Field<CalrinixNumericEditor>(form, "day").Value = day;
                Screen.Field<CalrinixNumericEditor>(form, "entitlement").Value = 12.5;
                Screen.Field<CalrinixNumericEditor>(form, "normalEntitlement").Value = 25d;
                Screen.Call(form, "saveButton_Click", null, EventArgs.Empty);
                form.Close();
            }

            EntitlementsData saved = null;
            foreach (EntitlementsData rule in rules.getEntitlementsList())
            {
                if (rule.getMonth() == 2 && rule.getDay() == day)
                    saved = rule;
            }
            Assert.NotNull(saved);
            try
            {
                Assert.Equal(12.5, saved.getProRataEntitlement());
                Assert.Equal(25d, saved.getNormalEntitlement());
            }
            finally
            {
                rules.delete(saved.getID());
            }
        }
    }
}
