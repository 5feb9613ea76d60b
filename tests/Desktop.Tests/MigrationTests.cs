using System;
using System.Collections;
using System.Data.Odbc;
using System.IO;
using System.Reflection;
using Calrinix;
using Calrinix.Ado;
using Calrinix.Controls;
using Calrinix.Data;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// The document/photo path migration of the start-up (MigrationWizardForm): documents and photos kept under an
    /// old folder are moved into the document settings' folders, one folder per employee, and the database names them there.
    /// </summary>
    [Collection("desktop")]
    public class MigrationTests
    {
        private readonly DesktopDatabase db;

        public MigrationTests(DesktopDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// Runs the wizard in a domain of its own over the program's settings (calrinix.exe.config): there is no
        /// entry program, so the restart the finished wizard asks for is refused (NotSupportedException) instead of
        /// starting the test runner again.
        /// </summary>
        public class WizardRun : MarshalByRefObject
        {
            public string[] Finish(string documents, string photos)
            {
                ArrayList texts = new ArrayList();
                using (MigrationWizardForm wizard = new MigrationWizardForm(new AdoConnectionManager("CALRINIX", 0)))
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
                {
                    // the start-up hands the wizard the saved documents location, where the documents page starts
                    MigrationWizardForm.DocumentLocation = documents;
                    wizard.Show();
                    UltraButton next = Screen.Field<UltraButton>(wizard, "nextButton");
                    next.PerformClick();
                    // the photos page fills the wizard, so its folder field is on screen for the user to type into
                    MigrationPhotosControl page = Screen.Field<MigrationPhotosControl>(wizard, "pagePhotos");
                    UltraTextEditor location = Screen.Field<UltraTextEditor>(page, "location");
                    if (!page.ClientRectangle.Contains(location.Bounds))
                        texts.Add("folder field off the page");
                    location.Text = photos;
                    next.PerformClick();
                    try
                    {
                        // Finish: the user answers Yes to the wizard's question and OK to its result
                        next.PerformClick();
                    }
                    catch (NotSupportedException)
                    {
                        texts.Add("restart");
                    }
                    texts.AddRange(answerer.Texts);
                }
                return (string[])texts.ToArray(typeof(string));
            }
        }

        [Fact]
        public void DocumentsAndPhotosMoveToTheDocumentFolders()
        {
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            string employeeID = Screen.Unique("E");
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Migration"), new DateTime(2019, 2, 4)));
            long calrinixID = employees.getEmployee(employeeID).getID();

            // a document and a photo stored the old way: absolute paths under an old folder
            string old = Path.Combine(Path.GetTempPath(), Screen.Unique("mig-"));
            Directory.CreateDirectory(old);
            string letter = Path.Combine(old, "letter.doc");
            string picture = Path.Combine(old, "picture.png");
            File.WriteAllText(letter, "letter");
            File.WriteAllText(picture, "picture");
            EmployeeDocumentManagerData documents = new EmployeeDocumentManagerData();
            documents.setEmployeeDocumentManagerAdo(db.Ado.getEmployeeDocumentManagerAdo());
            EmployeeDocumentData document = new EmployeeDocumentData();
            document.setCalrinixID(calrinixID);
            document.setFilename(letter);
            document.setDocumentType("Letter");
            document.setDescription("Migrated letter");
            document.setDateCreated(DateTime.Today);
            Assert.True(documents.save(ref document));
            EmployeeMediaManagerData media = new EmployeeMediaManagerData();
            media.setEmployeeMediaManagerAdo(db.Ado.getEmployeeMediaManagerAdo());
            EmployeeMediaData photo = new EmployeeMediaData();
            photo.setCalrinixID(calrinixID);
            photo.setPictureFilename(picture);
            Assert.True(media.save(ref photo));

            // the start-up sees the absolute paths and offers the wizard
            typeof(CalrinixForm).GetField("ado", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, db.Ado);
            Assert.True((bool)typeof(CalrinixForm).GetMethod("CheckMigrationRequired", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { db.Ado }));

            DocumentSettingsManagerData settingsManager = new DocumentSettingsManagerData();
            settingsManager.setDocumentSettingsManagerAdo(db.Ado.getDocumentSettingsManagerAdo());
            DocumentSettingsData settings = settingsManager.getDocumentSettings(0);
            string bin = Path.GetDirectoryName(typeof(MigrationTests).Assembly.Location);
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "calrinix.exe.config") };
            AppDomain program = AppDomain.CreateDomain("calrinix", null, setup);
            string[] texts;
            try
            {
                WizardRun run = (WizardRun)program.CreateInstanceAndUnwrap(typeof(WizardRun).Assembly.FullName, typeof(WizardRun).FullName);
                texts = run.Finish(settings.getSavedDocumentsLocation(), settings.getSavedPhotosLocation());
            }
            finally
            {
                AppDomain.Unload(program);
            }

            Assert.Contains("Migration completed successfully.", texts[texts.Length - 1]);
            Assert.Equal("restart", texts[0]);
            // the document is moved, the photo copied, each into the employee's folder, and the database names them there
            string folder = calrinixID.ToString();
            Assert.Equal(Path.Combine(folder, "letter.doc"), documents.getDocument(document.getID()).getFilename());
            Assert.Equal("letter", File.ReadAllText(Path.Combine(settings.getSavedDocumentsLocation(), folder, "letter.doc")));
            Assert.False(File.Exists(letter));
            Assert.Equal(Path.Combine(folder, "picture.png"), media.getEmployeeMedia(calrinixID).getPictureFilename());
            Assert.Equal("picture", File.ReadAllText(Path.Combine(settings.getSavedPhotosLocation(), folder, "picture.png")));
            Directory.Delete(old, true);
        }

        /// <summary>
        /// The last step names each workflow task's document by the folder between its brackets and its file name: a
        /// path it cannot rewrite (a bracket left open) is an error, so the migration does not report success, and the
        /// tasks after it are still taken.
        /// </summary>
        [Fact]
        public void TaskPathThatCannotBeRewrittenFailsTheMigrationNotTheOtherTasks()
        {
            string instance = Screen.Unique("T");
            string[] paths = { Path.Combine(Path.GetTempPath(), "Smith (Jo", "a.doc"), Path.Combine(Path.GetTempPath(), "Jones (Al", "b.doc") };
            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX"))
            {
                connection.Open();
                for (int task = 0; task < paths.Length; task++)
                {
                    OdbcCommand insert = new OdbcCommand("INSERT INTO [WFTask] ([InstanceID], [LifeCycleID], [StageID], [TaskID], [ParentID], [GUID], [Modified], [Rerun], [RerunDropsOut], [StoresNotes], [Offset], [DeleteDiary], [FormPage], [WaitTime], [Auto], [RepeatStage], [RepeatTask], [RepeatMax], [Repeated], [ShowHelpInDialog], [CompleteInDays], [CompleteInDaysWorkingDays], [MultipleParentTask]) " +
                        "VALUES (?, 1, 1, ?, 0, ?, ?, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0)", connection);
                    insert.Parameters.Add("instance", OdbcType.VarChar).Value = instance;
                    insert.Parameters.Add("task", OdbcType.Int).Value = task + 1;
                    insert.Parameters.Add("guid", OdbcType.VarChar).Value = paths[task];
                    insert.Parameters.Add("modified", OdbcType.DateTime).Value = DateTime.Today;
                    insert.ExecuteNonQuery();
                }

                MigrationHelper migrator = new MigrationHelper(db.Ado);
                bool done = (bool)typeof(MigrationHelper).GetMethod("MigrateWorkflowDocuments", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(migrator, null);

                // the tasks go, so the wizard of the test above meets no path it cannot rewrite
                OdbcCommand delete = new OdbcCommand("DELETE FROM [WFTask] WHERE [InstanceID] = ?", connection);
                delete.Parameters.Add("instance", OdbcType.VarChar).Value = instance;
                delete.ExecuteNonQuery();

                Assert.False(done);
                // one error for each of the two tasks
                Assert.Equal(2, migrator.MigrationErrors.Count);
            }
        }
    }
}
