/*
 * Lets the user pick which data sets to back up (database file, employee documents, stationery
 * pack, risk assessment documents) and a destination folder, then copies them into a new
 * timestamped folder. Load disables the options that do not apply to the current connection or
 * product. OK checks the choices, asks for authorisation, and only then runs backupFiles, which
 * creates the root folder and calls one helper per checked option. The document helpers share one
 * settings object and use copyFolder to copy directory trees recursively. setConnectionManager
 * must be called before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Utils;

namespace Calrinix.Forms
{
    public class BackupForm : Form
    {
        private System.ComponentModel.IContainer components;

        private UltraButton cancelButton;
        /// <summary>
        /// okButton has no DialogResult, unlike cancelButton, so clicking it never closes the form;
        /// the dialog stays open after a backup or a refused authorisation.
        /// </summary>
        private UltraButton okButton;

        private Calrinix.Forms.Controls.CalrinixGroupBox calrinixGroupBox;
        private UltraCheckEditor database;
        private UltraCheckEditor riskDocuments;
        private UltraCheckEditor employeeDocuments;
        private UltraCheckEditor stationeryPack;
        private UltraButton setLocationButton;
        private UltraTextEditor backupLocation;
        private UltraLabel backupLocationLabel;

        /// <summary>
        /// When this stays null, Load leaves every option as designed, OK never starts a backup,
        /// and getDocumentSettings returns null.
        /// </summary>
        AdoConnectionManager adoManager = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupForm));
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.okButton = new Infragistics.Win.Misc.UltraButton();
            this.calrinixGroupBox = new Calrinix.Forms.Controls.CalrinixGroupBox();
            this.setLocationButton = new Infragistics.Win.Misc.UltraButton();
            this.backupLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.backupLocationLabel = new Infragistics.Win.Misc.UltraLabel();
            this.database = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.riskDocuments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.employeeDocuments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.stationeryPack = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox)).BeginInit();
            this.calrinixGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(392, 145);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(313, 145);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // calrinixGroupBox
            // 
            appearance1.FontData.BoldAsString = "True";
            this.calrinixGroupBox.Appearance = appearance1;
            this.calrinixGroupBox.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.calrinixGroupBox.ContentAreaAppearance = appearance2;
            this.calrinixGroupBox.Controls.Add(this.setLocationButton);
            this.calrinixGroupBox.Controls.Add(this.backupLocation);
            this.calrinixGroupBox.Controls.Add(this.backupLocationLabel);
            this.calrinixGroupBox.Controls.Add(this.database);
            this.calrinixGroupBox.Controls.Add(this.riskDocuments);
            this.calrinixGroupBox.Controls.Add(this.employeeDocuments);
            this.calrinixGroupBox.Controls.Add(this.stationeryPack);
            this.calrinixGroupBox.Location = new System.Drawing.Point(8, 8);
            this.calrinixGroupBox.Name = "calrinixGroupBox";
            this.calrinixGroupBox.Size = new System.Drawing.Size(459, 129);
            this.calrinixGroupBox.SupportThemes = false;
            this.calrinixGroupBox.TabIndex = 0;
            this.calrinixGroupBox.Text = "Backup Details:";
            // 
            // setLocationButton
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.setLocationButton.Appearance = appearance3;
            this.setLocationButton.Location = new System.Drawing.Point(427, 90);
            this.setLocationButton.Name = "setLocationButton";
            this.setLocationButton.Size = new System.Drawing.Size(24, 24);
            this.setLocationButton.TabIndex = 6;
            this.setLocationButton.Click += new System.EventHandler(this.setLocationButton_Click);
            // 
            // backupLocation
            // 
            this.backupLocation.Location = new System.Drawing.Point(106, 92);
            this.backupLocation.Name = "backupLocation";
            this.backupLocation.ReadOnly = true;
            this.backupLocation.Size = new System.Drawing.Size(320, 21);
            this.backupLocation.TabIndex = 5;
            // 
            // backupLocationLabel
            // 
            this.backupLocationLabel.Location = new System.Drawing.Point(8, 94);
            this.backupLocationLabel.Name = "backupLocationLabel";
            this.backupLocationLabel.Size = new System.Drawing.Size(92, 16);
            this.backupLocationLabel.TabIndex = 4;
            this.backupLocationLabel.Text = "Backup Location:";
            // 
            // database
            // 
            this.database.Checked = true;
            this.database.CheckState = System.Windows.Forms.CheckState.Checked;
            this.database.Location = new System.Drawing.Point(8, 24);
            this.database.Name = "database";
            this.database.Size = new System.Drawing.Size(120, 20);
            this.database.TabIndex = 0;
            this.database.Text = "Database";
            // 
            // riskDocuments
            // 
            this.riskDocuments.Checked = true;
            this.riskDocuments.CheckState = System.Windows.Forms.CheckState.Checked;
            this.riskDocuments.Location = new System.Drawing.Point(185, 50);
            this.riskDocuments.Name = "riskDocuments";
            this.riskDocuments.Size = new System.Drawing.Size(168, 20);
            this.riskDocuments.TabIndex = 3;
            this.riskDocuments.Text = "Risk Assessment Documents";
            // 
            // employeeDocuments
            // 
            this.employeeDocuments.Checked = true;
            this.employeeDocuments.CheckState = System.Windows.Forms.CheckState.Checked;
            this.employeeDocuments.Location = new System.Drawing.Point(185, 24);
            this.employeeDocuments.Name = "employeeDocuments";
            this.employeeDocuments.Size = new System.Drawing.Size(132, 20);
            this.employeeDocuments.TabIndex = 1;
            this.employeeDocuments.Text = "Employee Documents";
            // 
            // stationeryPack
            // 
            this.stationeryPack.Checked = true;
            this.stationeryPack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stationeryPack.Location = new System.Drawing.Point(8, 50);
            this.stationeryPack.Name = "stationeryPack";
            this.stationeryPack.Size = new System.Drawing.Size(120, 20);
            this.stationeryPack.TabIndex = 2;
            this.stationeryPack.Text = "Stationery Pack";
            // 
            // BackupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(474, 176);
            this.ControlBox = false;
            this.Controls.Add(this.calrinixGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BackupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup";
            this.Load += new System.EventHandler(this.BackupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.calrinixGroupBox)).EndInit();
            this.calrinixGroupBox.ResumeLayout(false);
            this.calrinixGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupLocation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public BackupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the form, because BackupForm_Load reads the manager only once,
        /// when the form loads.
        /// </summary>
        public void setConnectionManager(AdoConnectionManager ado)
        {
            adoManager = ado;
        }

        private void BackupForm_Load(object sender, EventArgs e)
        {
            if (adoManager != null)
            {
                // backupDatabase copies a .mdb file, so on a SQL Server connection the database
                // option is cleared and locked.
                if (adoManager.isSQLServerConnection() == true)
                {
                    this.database.Checked = false;
                    this.database.Enabled = false;
                }

                // Lower-casing makes the substring checks below ignore case. Employee documents
                // and stationery pack share one product-name test and risk documents has its own,
                // so a product name matching neither leaves only the database option enabled.
                string name = Application.ProductName.ToLower();
                if (name.Contains("employersafe") == false)
                {
                    this.employeeDocuments.Checked = false;
                    this.employeeDocuments.Enabled = false;
                    this.stationeryPack.Checked = false;
                    this.stationeryPack.Enabled = false;
                }

                if (name.Contains("health and safety") == false)
                {
                    this.riskDocuments.Checked = false;
                    this.riskDocuments.Enabled = false;
                }
            }
        }

        private void setLocationButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Please select a location for the backup.";
            // The location box is read-only, so this dialog is the only way to fill it; cancelling
            // keeps the previous path.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.backupLocation.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Checks run in order: at least one option, then a location, then authorisation. Options
        /// disabled in Load are also unchecked, so clearing every enabled box triggers the first
        /// message.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Check something has been selected for backup...
            if (this.database.Checked == false && this.stationeryPack.Checked == false &&
                this.employeeDocuments.Checked == false && this.riskDocuments.Checked == false)
            {
                MessageBox.Show("Please select something to backup.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.database.Focus();
                return;
            }

            // Check a backup location has been set...
            if (this.backupLocation.Text.Length == 0)
            {
                MessageBox.Show("Please select a location for the backup.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.backupLocation.Focus();
                return;
            }

            // Ask for authorisation when backing up...
            if (adoManager != null)
            {
                AuthorisationForm authorisationForm = new AuthorisationForm();
                authorisationForm.setLoginManagerAdo(adoManager.getLoginManagerAdo());
                // The authorisation form is preset to the ADMIN user, and the backup runs only
                // when that form returns OK.
                authorisationForm.setUsername("ADMIN");
                if (authorisationForm.ShowDialog() == DialogResult.OK)
                {
                    backupFiles();
                }
            }
        }

        /// <summary>
        /// Requests the settings with argument 0, and returns null when there is no manager; each
        /// document helper then skips its copy without an error.
        /// </summary>
        private DocumentSettingsData getDocumentSettings()
        {
            DocumentSettingsData data = null;

            if (adoManager != null)
            {
                DocumentSettingsManagerData manager = new DocumentSettingsManagerData();
                manager.setDocumentSettingsManagerAdo(adoManager.getDocumentSettingsManagerAdo());
                data = manager.getDocumentSettings(0);
            }

            return data;
        }

        private void backupFiles()
        {
            // Builds "<location>\<ProductName> yyyy-MM-dd HH-mm-ss\". The trailing backslash lets
            // helpers append subfolder names directly, and hyphens replace colons in the time
            // because colons are not allowed in Windows paths.
            string backupDirectory = string.Format(@"{0}\{1} {2}\", this.backupLocation.Text, Application.ProductName, DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

            try
            {
                System.IO.Directory.CreateDirectory(backupDirectory);

                // Settings are read once and passed to all three document helpers.
                DocumentSettingsData data = getDocumentSettings();
                if (this.database.Checked == true)
                {
                    backupDatabase(backupDirectory);
                }

                if (this.employeeDocuments.Checked == true)
                {
                    backupEmployeeDocuments(backupDirectory, data);
                }

                if (this.stationeryPack.Checked == true)
                {
                    backupStationeryPack(backupDirectory, data);
                }

                if (this.riskDocuments.Checked == true)
                {
                    backupRiskDocuments(backupDirectory, data);
                }

                // An exception from any helper skips the remaining steps and shows its message
                // instead of this one; anything already copied stays in the backup folder.
                MessageBox.Show("Backup complete.", Application.ProductName, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void backupDatabase(string backupDir)
        {
            try
            {
                if (adoManager != null)
                {
                    string backupPath = backupDir + @"Database\";
                    System.IO.Directory.CreateDirectory(backupPath);

                    string dbLocation = adoManager.getDatabaseLocation();
                    // A location without the extension gets it added, e.g. "C:\Data\app" becomes
                    // "C:\Data\app.mdb" before the copy.
                    if (dbLocation.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase) == false)
                    {
                        dbLocation += ".mdb";
                    }
                    // Keeps only the file name.
                    backupPath += System.IO.Path.GetFileName(dbLocation);
                    // Overwrite is true, but the folder is new and timestamped, so a clash is
                    // unlikely.
                    System.IO.File.Copy(dbLocation, backupPath, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void backupEmployeeDocuments(string backupDir, DocumentSettingsData data)
        {
            try
            {
                if (data != null)
                {
                    string backupPath = backupDir + @"EmployeeDocuments\";
                    System.IO.Directory.CreateDirectory(backupPath);

                    // The trailing backslash is required because copyFolder builds child paths by
                    // plain concatenation.
                    string docLocation = data.getSavedDocumentsLocation() + @"\";
                    copyFolder(docLocation, backupPath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void backupStationeryPack(string backupDir, DocumentSettingsData data)
        {
            try
            {
                if (data != null)
                {
                    string backupPath = backupDir + @"StationeryPack\";
                    System.IO.Directory.CreateDirectory(backupPath);

                    // Same pattern as employee documents, with the stationery folder from the
                    // shared settings.
                    string docLocation = data.getStationeryLocation() + @"\";
                    copyFolder(docLocation, backupPath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void backupRiskDocuments(string backupDir, DocumentSettingsData data)
        {
            try
            {
                if (data != null)
                {
                    string backupPath = backupDir + @"RiskAssessmentDocuments\";
                    System.IO.Directory.CreateDirectory(backupPath);

                    // Same pattern again, using the risk assessments folder.
                    string docLocation = data.getRiskAssessmentsLocation() + @"\";
                    copyFolder(docLocation, backupPath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both arguments must end with a backslash. Subfolders are copied first, recursively, then
        /// the files at this level, and existing target files are overwritten.
        /// </summary>
        private void copyFolder(string source, string destination)
        {
            try
            {
                // Copy the folders within the folder...
                string[] folders = System.IO.Directory.GetDirectories(source);
                string destinationFolder;
                foreach (string folder in folders)
                {
                    // Takes the text after the last backslash as the child name, e.g.
                    // "D:\Docs\Letters" gives destination + "Letters".
                    destinationFolder = destination + folder.Substring(folder.LastIndexOf(@"\") + 1);
                    System.IO.Directory.CreateDirectory(destinationFolder);
                    // Both recursive arguments get a trailing backslash, which keeps copyFolder's
                    // path rule at every depth.
                    copyFolder(folder + @"\", destinationFolder + @"\");
                }

                // Copy the files within the folder...
                string[] files = System.IO.Directory.GetFiles(source);
                foreach (string file in files)
                {
                    // Same name extraction as for folders; the variable here holds the full target
                    // file path.
                    destinationFolder = destination + file.Substring( file.LastIndexOf(@"\") + 1);
                    System.IO.File.Copy(file, destinationFolder, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
