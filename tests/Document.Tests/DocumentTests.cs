using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Document;
using Calrinix.Tests;
using Xunit;

namespace Document.Tests
{
    /// <summary>
    /// Employee letters from stationery (007 CalrinixDocument, through the Word stand-in) on a fresh database.
    /// </summary>
    public class StationeryDocumentTests : IDisposable
    {
        private readonly FreshDatabase db = new FreshDatabase();
        private readonly AdoConnectionManager ado;
        private readonly string folder;

        public StationeryDocumentTests()
        {
            ado = new AdoConnectionManager(db.ConnectionString);
            folder = Path.Combine(db.Folder, "documents");
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            db.Dispose();
        }

        private long AddEmployee()
        {
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            EmployeeData employee = new EmployeeData();
            employee.setEmployeeID("E100");
            employee.setSurname("Smith");
            employee.setForename("Jane");
            employee.setGender(false);
            employee.setStartDate(new DateTime(2020, 3, 2));
            Assert.True(employees.save(ref employee));

            EmployeeContactDetailsManagerData contacts = new EmployeeContactDetailsManagerData();
            contacts.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            EmployeeContactDetailsData contact = new EmployeeContactDetailsData();
            contact.setCalrinixID(employee.getID());
            contact.setAddress1("2 Mill Lane");
            contact.setPostcode("ZZ9 9ZZ");
            contact.setActive(true);
            Assert.True(contacts.save(ref contact));
            return employee.getID();
        }

        [Fact]
        public void StationeryIsMergedForTheEmployee()
        {
            long id = AddEmployee();
            string stationery = Path.Combine(folder, "offer.doc");
            File.WriteAllText(stationery, "Dear [[EMPLOYEE FORENAME]] [[EMPLOYEE SURNAME]] ([[EMPLOYEE ID]], [[EMPLOYEE GENDER]]),\n"
                + "[[EMPLOYEE CONTACT ADDRESS 1]], [[EMPLOYEE CONTACT POSTCODE]]\nfrom [[COMPANY NAME]] [[EMPLOYEE JOB POSITION]]");
            // the callers name the target "<folder>\<employee>\<file>.doc"
            string target = Path.Combine(folder, "E100") + "\\letter.doc";

            CalrinixDocument document = new CalrinixDocument();
            document.setManagers(ado);
            Assert.True(document.createStationeryDocument(id, stationery, target, false));

            Assert.Equal("Dear Jane Smith (E100, Female),\n2 Mill Lane, ZZ9 9ZZ\nfrom Calrinix Company ", File.ReadAllText(Path.Combine(folder, "E100", "letter.doc")));
            Assert.Contains("[[EMPLOYEE FORENAME]]", File.ReadAllText(stationery));
        }

        [Fact]
        public void MissingStationeryIsReported()
        {
            long id = AddEmployee();
            string target = Path.Combine(folder, "E100") + "\\letter.doc";
            string shown = null;

            // the warning is a message box: note its text and close it
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    shown = form.Text;
                    form.Close();
                    break;
                }
            };
            closer.Start();
            CalrinixDocument document = new CalrinixDocument();
            document.setManagers(ado);
            bool created = document.createStationeryDocument(id, Path.Combine(folder, "missing.doc"), target, false);
            closer.Stop();

            Assert.False(created);
            Assert.NotNull(shown);
            Assert.False(File.Exists(Path.Combine(folder, "E100", "letter.doc")));
        }
    }

    /// <summary>FTPDocument (007) against the FTP stand-in (stubs/FtpServer) on 127.0.0.1.</summary>
    public class FtpDocumentTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly FtpServer.FtpServer server;
        private readonly FTPDocument ftp = new FTPDocument();

        public FtpDocumentTests()
        {
            server = new FtpServer.FtpServer(Path.Combine(folder, "store"), 0, "tester", "secret");
            server.Start();
            ftp.setFTPSite("127.0.0.1:" + server.Port);
            ftp.setCredentials("tester", "secret");
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void UploadedFileIsListedAndDownloaded()
        {
            string local = Path.Combine(folder, "letter.doc");
            File.WriteAllBytes(local, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0, 1, 2, 3 });

            ftp.makeDirectory("/letters");
            Assert.Equal(FtpStatusCode.ClosingData, ftp.uploadBinaryFile(local, "/letters/letter.doc").StatusCode);
            FtpFileStruct[] items = ftp.getDirectoryDetails("/letters");
            Assert.Single(items);
            Assert.Equal("letter.doc", items[0].Name);
            Assert.False(items[0].IsDirectory);

            string back = Path.Combine(folder, "back.doc");
            Assert.Equal(FtpStatusCode.ClosingData, ftp.downloadBinaryFile("/letters/letter.doc", back).StatusCode);
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
        }

        [Fact]
        public void DeleteDirectoryRemovesWhatIsInIt()
        {
            string local = Path.Combine(folder, "notes.txt");
            File.WriteAllText(local, "notes");
            ftp.makeDirectory("/employee");
            ftp.makeDirectory("/employee/2024");
            ftp.uploadFile(local, "/employee/2024/notes.txt");

            ftp.deleteDirectory("/employee");

            Assert.False(Directory.Exists(Path.Combine(server.Root, "employee")));
        }
    }
}
