using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Calrinix;
using Calrinix.Data;
using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// System→Absence Events Maintenance (AbsenceEventsMaintenanceForm with its AbsenceEventsEditForm), and the download of
    /// the absence events service's events when the program closes.
    /// </summary>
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

        [Fact]
        public void FileExitDownloadsTheAbsenceEvents()
        {
            // the absence events stand-in with its own data, on the address of the program's setting
            string bin = Path.GetDirectoryName(typeof(CalrinixForm).Assembly.Location);
            string data = Path.Combine(Path.GetTempPath(), Screen.Unique("aes-") + ".xml");
            File.Copy(Path.Combine(bin, "AbsenceEventsServer.xml"), data);
            int port = new Uri(new Calrinix.Data.AbsenceEventsService.EventService().Url).Port;
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "AbsenceEventsServer.exe") + "\" " + port + " \"" + data + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();

            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(db.Ado.getCompanyManagerAdo());
            CompanyData company = (CompanyData)companies.getCompanyList()[0];
            bool enabled = company.getAbsenceEventsEnabled(), downloads = company.getAbsenceEventsDownloadsEnabled();
            company.setAbsenceEventsEnabled(true);
            company.setAbsenceEventsDownloadsEnabled(true);
            companies.update(company);
            try
            {
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                using (MainWindow window = new MainWindow(db, answerer))
                {
                    window.Click("processFileMenu", "fileExitItem");
                    Assert.True(window.Window.IsDisposed);
                }
            }
            finally
            {
                company.setAbsenceEventsEnabled(enabled);
                company.setAbsenceEventsDownloadsEnabled(downloads);
                companies.update(company);
                server.Kill();
            }

            // the service took the program's key and logged its request; the program keeps the service's event
            Assert.Contains("<UpdateRequest>", File.ReadAllText(data));
            File.Delete(data);
            AbsenceEventManagerData events = new AbsenceEventManagerData();
            events.setAbsenceEventManagerAdo(db.Ado.getAbsenceEventManagerAdo());
            Assert.Contains(events.getAbsenceEventList().ToArray(), e => ((AbsenceEventData)e).EventGuid == "0c9d7e5a-1b2f-4e3d-8a6c-5f4e3d2c1b0a");
        }
    }
}
