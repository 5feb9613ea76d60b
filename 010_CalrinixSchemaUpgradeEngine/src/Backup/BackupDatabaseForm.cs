using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Calrinix.Ado;

namespace Calrinix.SchemaUpgradeEngine.Backup
{
    /// <summary>
    /// Offered before a schema upgrade: the user picks a folder and the database is backed up
    /// into it through SchemaUpgradeEngine.PerformBackup, with its errors shown.
    /// </summary>
    public class BackupDatabaseForm : Form
    {
        private AdoConnectionManager ado;
        private Version employersafeDatabaseVersion;

        private Label folderLabel = new Label();
        private TextBox folderTextBox = new TextBox();
        private Button browseButton = new Button();
        private Button backupButton = new Button();
        private Button closeButton = new Button();

        public BackupDatabaseForm(AdoConnectionManager adoManager, Version databaseVersion)
        {
            ado = adoManager;
            employersafeDatabaseVersion = databaseVersion;

            this.Text = "Backup Database";
            this.ClientSize = new Size(420, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            folderLabel.Text = "Backup folder:";
            folderLabel.SetBounds(12, 15, 90, 20);
            folderTextBox.SetBounds(105, 12, 220, 20);
            folderTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            browseButton.Text = "Browse...";
            browseButton.SetBounds(332, 10, 75, 24);
            browseButton.Click += new EventHandler(browseButton_Click);
            backupButton.Text = "Backup";
            backupButton.SetBounds(251, 70, 75, 24);
            backupButton.Click += new EventHandler(backupButton_Click);
            closeButton.Text = "Close";
            closeButton.SetBounds(332, 70, 75, 24);
            closeButton.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { folderLabel, folderTextBox, browseButton, backupButton, closeButton });
            this.AcceptButton = backupButton;
            this.CancelButton = closeButton;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.SelectedPath = folderTextBox.Text;
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    folderTextBox.Text = folderDialog.SelectedPath;
                }
            }
        }

        private void backupButton_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(folderTextBox.Text) == false)
            {
                MessageBox.Show("Please choose a folder that exists.", Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            //
            // Errors of the backup are shown to the user, as it is not a silent backup
            bool backupFailed = false;
            SchemaUpgradeEngine engine = new SchemaUpgradeEngine(ado);
            engine.UpgradeErrorEvent += delegate(string errorMessage)
            {
                backupFailed = true;
                MessageBox.Show(errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            };
            engine.PerformBackup(folderTextBox.Text, employersafeDatabaseVersion, false);

            if (backupFailed == false)
            {
                MessageBox.Show("The backup of the CALRINIX database is complete.", Application.ProductName, MessageBoxButtons.OK);
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
