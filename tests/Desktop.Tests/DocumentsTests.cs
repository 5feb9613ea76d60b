using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Calrinix.Data;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.DropDownLists;
using Calrinix.Forms.Controls.Employee;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Desktop.Tests
{
    /// <summary>
    /// Employee→Documents (EmployeeDocumentsControl with its AddEmployeeDocumentForm): a letter made from a stationery
    /// template of the database's Stationery folder (merged through the Word stand-in), and a file attached.
    /// </summary>
    [Collection("desktop")]
    public class DocumentsTests
    {
        private readonly DesktopDatabase db;

        public DocumentsTests(DesktopDatabase db)
        {
            this.db = db;
        }

        /// <summary>A new employee's id and his document folder settings.</summary>
        private long NewEmployee(string employeeID, out DocumentSettingsData settings)
        {
            Assert.True(EmployeeTests.AddEmployee(db, employeeID, Screen.Unique("Sutcliffe"), new DateTime(2021, 4, 6)));
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(db.Ado.getEmployeeManagerAdo());
            DocumentSettingsManagerData settingsManager = new DocumentSettingsManagerData();
            settingsManager.setDocumentSettingsManagerAdo(db.Ado.getDocumentSettingsManagerAdo());
            settings = settingsManager.getDocumentSettings(0);
            return employees.getEmployee(employeeID).getID();
        }

        /// <summary>
        /// Adds a document on the employee's Documents screen (in the host) through the Add Document dialog, without
        /// opening it, and saves it.
        /// </summary>
        private EmployeeDocumentsControl AddDocument(Form host, long id, Action<Form> chooseDocument, MessageBoxAnswerer answerer)
        {
            EmployeeDocumentsControl documents = new EmployeeDocumentsControl();
            documents.setManagers(db.Ado, db.AppData("ADMIN"));
            host.Controls.Add(documents);
            host.Show();
            documents.showEmployee(id);

            answerer.Answer("AddEmployeeDocumentForm", chooseDocument);
            Screen.Call(documents, "addButton_Click", null, EventArgs.Empty);
            Screen.Field<UltraTextEditor>(documents, "description").Text = "Added by a test";
            Screen.Field<UltraCheckEditor>(documents, "viewDocument").Checked = false;
            Assert.True(documents.saveEmployee());
            return documents;
        }

        [Fact]
        public void StationeryLetterIsMadeForTheEmployeeAndListed()
        {
            string employeeID = Screen.Unique("E");
            DocumentSettingsData settings;
            long id = NewEmployee(employeeID, out settings);
            string template = Screen.Unique("Welcome");
            string stationery = Path.Combine(settings.getStationeryLocation(), template + ".doc");
            File.WriteAllText(stationery, "Dear [[EMPLOYEE FORENAME]] ([[EMPLOYEE ID]]) of [[COMPANY NAME]]");

            using (Form host = new Form())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                EmployeeDocumentsControl documents = AddDocument(host, id, dialog =>
                {
                    Screen.Field<DataDocumentTypeComboBox>(dialog, "stationeryType").selectString("Letter");
                    UltraTree tree = Screen.Field<UltraTree>(dialog, "documentTree");
                    tree.ActiveNode = tree.GetNodeByKey(stationery);
                    Screen.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                }, answerer);

                Assert.Empty(answerer.Texts);
                Assert.Equal(1, Screen.Field<CalrinixUltraGrid>(documents, "dataGrid").getRowCount("Stationery", template));
            }

            EmployeeDocumentData letter = SavedDocument(id);
            Assert.Equal("Letter", letter.getDocumentType());
            Assert.Equal("Dear Robin (" + employeeID + ") of Calrinix Company",
                File.ReadAllText(Path.Combine(settings.getSavedDocumentsLocation(), letter.getFilename())));
        }

        [Fact]
        public void AttachedFileIsCopiedToTheEmployeeDocuments()
        {
            string employeeID = Screen.Unique("E");
            DocumentSettingsData settings;
            long id = NewEmployee(employeeID, out settings);
            string attachment = Path.Combine(Path.GetTempPath(), Screen.Unique("contract") + ".txt");
            File.WriteAllText(attachment, "Signed contract of employment");

            using (Form host = new Form())
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer())
            {
                // a signed contract (the type the dialog offers first)
                EmployeeDocumentsControl documents = AddDocument(host, id, dialog =>
                {
                    Screen.Field<UltraOptionSet>(dialog, "documentSelection").Value = "file";
                    Screen.Field<UltraTextEditor>(dialog, "linkLocation").Text = attachment;
                    Screen.Call(dialog, "okButton_Click", null, EventArgs.Empty);
                }, answerer);

                Assert.Empty(answerer.Texts);
                Assert.Equal(1, Screen.Field<CalrinixUltraGrid>(documents, "contractGrid").getRowCount("Description", "Added by a test"));

                // its description edited afterwards
                Screen.Call(documents, "updateButton_Click", null, EventArgs.Empty);
                Screen.Field<UltraTextEditor>(documents, "description").Text = "Signed and dated";
                Assert.True(documents.saveEmployee());
            }

            EmployeeDocumentData document = SavedDocument(id);
            Assert.Equal("Signed and dated", document.getDescription());
            // still named inside the employee's folder of the saved documents
            Assert.StartsWith(employeeID, document.getFilename());
            Assert.Equal("Signed contract of employment",
                File.ReadAllText(Path.Combine(settings.getSavedDocumentsLocation(), document.getFilename())));
            File.Delete(attachment);
        }

        /// <summary>
        /// The employee's one document as the database holds it. Its record is then removed: the start-up migration
        /// (MigrationTests, on the same database) moves every document the database names.
        /// </summary>
        private EmployeeDocumentData SavedDocument(long id)
        {
            EmployeeDocumentManagerData documents = new EmployeeDocumentManagerData();
            documents.setEmployeeDocumentManagerAdo(db.Ado.getEmployeeDocumentManagerAdo());
            ArrayList list = documents.getEmployeeDocumentList(id);
            foreach (EmployeeDocumentData data in list)
                Assert.True(documents.delete(data.getID()));
            return Assert.Single(list) as EmployeeDocumentData;
        }
    }
}
