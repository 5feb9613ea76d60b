/*
 * Runs a three-page wizard for moving employee documents and photos, using the connection manager
 * passed to the constructor. The pages are added in the order documents, photos, confirmation.
 * When the user finishes and confirms, MigrationHelper performs the migration. On success, the new
 * document and photo locations are written into document settings record 0, and the application
 * restarts. On failure with recorded errors, the string errors are written to a timestamped log
 * under the common application data folder, and the user is offered the chance to open it.
 */
using System;
using System.Windows.Forms;
using Calrinix.Controls.Wizard;
using Calrinix.Ado;
using Calrinix.Data;
using System.IO;
using System.Diagnostics;

namespace Calrinix.Controls
{
    public class MigrationWizardForm : WizardForm
    {
        /// <summary>
        /// Static, so every wizard instance and any other caller share one value through
        /// DocumentLocation; it starts empty rather than null.
        /// </summary>
        private static string documentLocation = string.Empty;

        public static string DocumentLocation
        {
            get { return MigrationWizardForm.documentLocation; }
            set { MigrationWizardForm.documentLocation = value; }
        }

        /// <summary>
        /// Assigned after the pages are built and only read in finishWizard.
        /// </summary>
        AdoConnectionManager ado = null;

        private System.ComponentModel.IContainer components = null;

        private MigrationDocumentsControl pageDocuments = new MigrationDocumentsControl();
        private MigrationPhotosControl pagePhotos = new MigrationPhotosControl();
        private MigrationConfirmationControl pageConfirmation = new MigrationConfirmationControl();

        public MigrationWizardForm(AdoConnectionManager adoManager)
		{
			InitializeComponent();
			// Pages are added in this order, so their order here is the order the wizard steps
			// through them.
			initialisePages();
            this.ado = adoManager;
		}

        private void initialisePages()
		{
            this.pageDocuments.Tag = "Documents";
            this.pagePhotos.Tag = "Photos";
            this.pageConfirmation.Tag = "Confirmation";

            this.addPage(pageDocuments);
            this.addPage(pagePhotos);
            this.addPage(pageConfirmation);
		}

        protected override void finishWizard()
        {
            // The base step runs before the confirmation prompt, so it happens even if the user
            // answers No.
            base.finishWizard();

            if (MessageBox.Show("Are you sure you want to migrate employee documents and photos according to the settings above?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Do the migration and then show success screen
                MigrationHelper migrator = new MigrationHelper(this.ado);

                // A false result with an empty MigrationErrors list ends the method with no
                // message at all.
                if (migrator.PerformMigration())
                {
                    // Get Document settings
                    DocumentSettingsManagerData docSettingsData = new DocumentSettingsManagerData();
                    docSettingsData.setDocumentSettingsManagerAdo(this.ado.getDocumentSettingsManagerAdo());
                    // If record 0 is not found, the locations are left unsaved, but success is
                    // still reported and the application still restarts.
                    DocumentSettingsData docSettings = docSettingsData.getDocumentSettings(0);

                    if (docSettings != null)
                    {
                        // Reads the static locations on MigrationHelper, which are expected to
                        // hold the targets from the migration just run.
                        docSettings.setSavedDocumentsLocation(MigrationHelper.NewDocumentLocation);
                        docSettings.setSavedPhotosLocation(MigrationHelper.NewPhotoLocation);
                        docSettingsData.update(docSettings);
                    }

                    MessageBox.Show("Migration completed successfully.\n\n" +
                        "The location of employee documents and photos has been updated in Document Settings according to the selections made.\n\n" +
                        "Click OK to close the wizard.");
                    Application.Restart();
                }
                else if (migrator.MigrationErrors.Count > 0)
                {
                    // Write log file and output details to file
                    string logDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString();
                    string logFolder = Application.CompanyName;
                    string logSubFolder = Application.ProductName;
                    // Produces a path like
                    // CommonApplicationData\Company\Product\MigrationErrors-yyyyMMdd-HHmmss.txt;
                    // the stamp has one-second resolution.
                    string logFile = Path.Combine(logDir + @"\" + logFolder + @"\" + logSubFolder + @"\", String.Format("MigrationErrors-{0:yyyyMMdd-HHmmss}.txt", DateTime.Now));

                    try 
                    {
                        // Check dir exists first
                        if (!Directory.Exists(Path.GetDirectoryName(logFile))) Directory.CreateDirectory(Path.GetDirectoryName(logFile));

                        // CreateNew throws IOException if the file already exists, such as two
                        // failed runs in the same second; the catch below then skips writing.
                        using(FileStream fs = new FileStream(logFile, FileMode.CreateNew, FileAccess.Write))
                        {
                            using(StreamWriter writer = new StreamWriter(fs))
                            {
                                int i = 0;
                                foreach (object o in migrator.MigrationErrors)
                                {
                                    // Only non-null string entries are written, and numbering
                                    // counts only those. For example, errors [string, null,
                                    // string] give entries "1 - …" and "2 - …", each followed by
                                    // blank lines from the extra WriteLine.
                                    if (o != null && o.GetType().Equals(typeof(string)))
                                    {
                                        i++;
                                        writer.WriteLine(i + " - " + o.ToString());
                                        writer.WriteLine("\n");

                                    }
                                }
                            }
                        }
                    }
                    catch (IOException) 
                    {
                        // Can't do anything if the log file can't be saved
                    }

                    // Asked even if the log could not be written; opening a missing file then
                    // fails and is reported by the catches below.
                    if (MessageBox.Show("There were errors encountered during the migration. Do you want to view the error log?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // Opens the log with whatever program the shell associates with .txt
                            // files.
                            Process.Start(logFile);
                        }
                        catch (System.IO.FileNotFoundException ex)
                        {
                            MessageBox.Show(String.Format("The migration error log could not be loaded:\n\n{0}", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (System.ComponentModel.Win32Exception ex)
                        {
                            MessageBox.Show(String.Format("The migration error log could not be loaded:\n\n{0}", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the page controls are left to the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // MigrationWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 608);
            this.Name = "MigrationWizardForm";
            this.Text = "Migration Wizard";
            this.ResumeLayout(false);

		}
		#endregion
    }
}
