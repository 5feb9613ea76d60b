using System;
using System.IO;
using System.Windows.Forms;
using Calrinix.Forms;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Help→Backup (BackupForm): the backup runs only once the ADMIN password is given in the authorisation
    /// dialog, and copies the chosen items (the database file, the employee documents) into a dated folder.
    /// </summary>
    [Collection("desktop")]
    public class BackupTests
    {
        private readonly DesktopDatabase db;

        public BackupTests(DesktopDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void BackupIsMadeAfterTheAdminPassword()
        {
            string target = Path.Combine(Path.GetTempPath(), Screen.Unique("bk-"));
            Directory.CreateDirectory(target);
            try
            {
                using (BackupForm form = new BackupForm())
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    form.setConnectionManager(db.Ado);
                    form.Show();
                    Screen.Field<UltraTextEditor>(form, "backupLocation").Text = target;
                    Screen.Field<UltraCheckEditor>(form, "database").Checked = true;
                    Screen.Field<UltraCheckEditor>(form, "employeeDocuments").Checked = true;
                    Screen.Field<UltraCheckEditor>(form, "stationeryPack").Checked = false;

                    // the first password given is wrong, the second is ADMIN's
                    string[] passwords = { "guess", "ADMIN" };
                    int tries = 0;
                    answerer.Answer("AuthorisationForm", dialog =>
                    {
                        if (tries < passwords.Length)
                        {
                            Screen.Field<TextBox>(dialog, "passwordText").Text = passwords[tries++];
                            Screen.Field<Button>(dialog, "okButton").PerformClick();
                        }
                    });
                    Screen.Call(form, "okButton_Click", null, EventArgs.Empty);

                    Assert.Equal(2, tries);
                    Assert.Contains("The password is incorrect.", answerer.Texts);
                    Assert.Contains("Backup complete.", answerer.Texts);
                    form.Close();
                }

                string[] backups = Directory.GetDirectories(target);
                Assert.Single(backups);
                Assert.True(Directory.Exists(Path.Combine(backups[0], "EmployeeDocuments")));
                // the database file, under its own name
                string database = db.Ado.getDatabaseLocation();
                Assert.True(File.Exists(Path.Combine(backups[0], "Database", Path.GetFileName(database))));
            }
            finally
            {
                Directory.Delete(target, true);
            }
        }
    }
}
