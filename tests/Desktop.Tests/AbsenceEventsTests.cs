using System;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>System→Absence Events Maintenance (AbsenceEventsMaintenanceForm with its AbsenceEventsEditForm).</summary>
    [Collection("desktop")]
    public class AbsenceEventsTests
    {
        private readonly DesktopDatabase db;

        public AbsenceEventsTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void NewAbsenceEventIsListedAndSaved()
        {
            string name = Screen.Unique("Final");
            // a day of its own, so that no in-use event clashes with it
            DateTime eventDay = new DateTime(2090, 1, 1).AddDays(new Random().Next(0, 3000));
            using (AbsenceEventsMaintenanceForm form = new AbsenceEventsMaintenanceForm())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                form.setManagers(db.Ado);
                form.SetApplicationData(db.AppData("ADMIN"));
                form.Show();

                answerer.Answer("AbsenceEventsEditForm", dialog =>
                {
                    Screen.Field<UltraTextEditor>(dialog, "tbEventName").Text = name;
                    DataAbsenceEventTypeComboBox type = Screen.Field<DataAbsenceEventTypeComboBox>(dialog, "cbAbsenceEventType");
                    type.SelectedIndex = type.Items.Count - 1;
                    Screen.Field<UltraDateTimeEditor>(dialog, "dtEventDate").Value = eventDay;
                    Screen.Field<UltraTextEditor>(dialog, "tbEventDescription").Text = "Cup final";
                    Screen.Field<UltraTextEditor>(dialog, "tbAbsenceWarning").Text = "Absent the day after the final";
                    Screen.Field<UltraCheckEditor>(dialog, "chkInUse").Checked = true;
                    Screen.Call(dialog, "mainSaveButton_Click", null, EventArgs.Empty);
                    // a failed save keeps the dialog open: close it, so the test fails instead of saving again
                    if (dialog.Visible)
                        dialog.DialogResult = DialogResult.Cancel;
                });
                Screen.Call(form, "btnAddEvent_Click", null, EventArgs.Empty);

                Assert.Empty(answerer.Texts);

                Assert.Equal(1, Screen.Field<CalrinixUltraGrid>(form, "dataGrid").getRowCount("Name", name));
                form.Close();
            }

            AbsenceEventManagerData events = new AbsenceEventManagerData();
            events.setAbsenceEventManagerAdo(db.Ado.getAbsenceEventManagerAdo());
            AbsenceEventData saved = null;
            foreach (AbsenceEventData data in events.getAbsenceEventList())
            {
                if (data.EventName == name)
                    saved = data;
            }
            Assert.NotNull(saved);
            Assert.True(saved.InUse);
            Assert.Equal(eventDay.AddDays(1), saved.ExpectedAbsenceDate);
            Assert.Equal("ADMIN", saved.CreatedBy);
        }
    }
}
