using System;
using System.Collections.Generic;
using System.Linq;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Tests;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// Self-service change requests, and the settings the programs set up at start-up (company, documents,
    /// upload).
    /// </summary>
    [Collection("database")]
    public class ChangeRequestSettingsTests
    {
        private readonly AdoConnectionManager ado;

        public ChangeRequestSettingsTests(FreshDatabase db)
        {
            ado = new AdoConnectionManager(db.ConnectionString);
        }

        [Fact]
        public void ContactChangeRequestIsStoredForItsEmployee()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Requester");
            ContactDetailsChangeRequestData request = new ContactDetailsChangeRequestData();
            request.Type = ChangeRequestType.Update;
            request.EmployeeContactDetails.setCalrinixID(employee.getID());
            request.EmployeeContactDetails.setAddress1("2 New Road");
            request.EmployeeContactDetails.setEmail("req@example.com");
            request.Effective = new DateTime(2024, 7, 1);
            ChangeRequestManager requests = new ChangeRequestManager(ado);

            Assert.True(requests.CreateRequest(request));

            ContactDetailsChangeRequestManagerData manager = new ContactDetailsChangeRequestManagerData();
            manager.setContactDetailsChangeRequestManagerAdo(ado.getContactDetailsChangeRequestManagerAdo());
            ContactDetailsChangeRequestData read = manager.getContactDetailsChangeRequest(request.getID());
            Assert.Equal("2 New Road", read.EmployeeContactDetails.getAddress1());
            Assert.Equal(ChangeRequestType.Update, read.Type);
            Assert.Equal(new DateTime(2024, 7, 1), read.Effective);
            Assert.Equal(employee.getID(), ChangeRequestManager.GetRequestingEmployeeID(read));
            manager.delete(request.getID());
            Assert.DoesNotContain(request.getID(), manager.getContactDetailsChangeRequestList().Select(r => r.getID()));
        }

        [Fact]
        public void EmailTemplateKeepsItsTypeAndCategory()
        {
            EmailTemplatesData template = new EmailTemplatesData();
            template.EmailType = 2;
            template.RequestCategoryID = 5;
            template.SubjectText = "Your request";
            template.BodyText = "Done";
            Assert.True(ado.getEmailTemplatesManagerAdo().Save(ref template));

            EmailTemplatesData read = ado.getEmailTemplatesManagerAdo().GetEmailTemplate(template.getID());
            Assert.Equal(2, read.EmailType);
            Assert.Equal(5, read.RequestCategoryID);
        }

        [Fact]
        public void EmployeeDetailsChangeRequestKeepsTheNewDetails()
        {
            EmployeeData employee = EmployeeTests.NewEmployee(ado, "Renamed");
            EmployeeDetailsChangeRequestManagerData manager = new EmployeeDetailsChangeRequestManagerData();
            manager.SetAdoConnectionManager(ado);
            manager.setEmployeeDetailsChangeRequestManagerAdo(ado.getEmployeeDetailsChangeRequestManagerAdo());
            EmployeeDetailsChangeRequestData request = new EmployeeDetailsChangeRequestData();
            request.Type = ChangeRequestType.Update;
            request.EmployeeDetails = employee;
            employee.setSurname("Newname");

            Assert.True(manager.CreateRequest(request));

            EmployeeDetailsChangeRequestData read = manager.getEmployeeDetailsChangeRequest(request.getID());
            Assert.Equal("Newname", read.EmployeeDetails.getSurname());
            Assert.Equal(employee.getID(), ChangeRequestManager.GetRequestingEmployeeID(read));
        }

        [Fact]
        public void CompanyNameWithAnApostropheMustBeUnique()
        {
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(ado.getCompanyManagerAdo());
            CompanyData first = new CompanyData();
            first.setName("O'Neill Ltd");
            Assert.True(companies.save(ref first));
            CompanyData second = new CompanyData();
            second.setName("O'Neill Ltd");

            Assert.Contains("unique", Assert.Throws<ArgumentException>(() => companies.save(ref second)).Message);
        }

        [Fact]
        public void StartUpSettingsComeFromTheDatabase()
        {
            // seed: company 1, document settings 1, upload settings with client id 1001
            CompanyData company = CompanyManagerData.CompanySetup(ado);
            DocumentSettingsData documents = DocumentSettingsManagerData.SetupDocumentSettings(ado);
            FtpSettingsData upload = FtpSettingsManagerData.FtpSetup(ado);

            Assert.Equal("Calrinix Company", company.getName());
            Assert.EndsWith("Documents", documents.getSavedDocumentsLocation());
            Assert.Equal("1001", upload.getClientID());
            Assert.False(FtpSettingsManagerData.ClientIdValid(ado));
        }

        [Fact]
        public void DsnGivenLastInTheConnectionStringIsFound()
        {
            // as the web app's setting gives it, with nothing after the DSN; the desktop's has its user after it
            Assert.Equal("CALRINIX", new AdoConnectionManager("DSN=CALRINIX").getDSN());
            Assert.Equal("CALRINIX", new AdoConnectionManager("CALRINIX", 0).getDSN());
        }

        [Fact]
        public void UploadSettingsExportWithoutAFileIsNoSuccess()
        {
            FtpSettingsManagerData upload = new FtpSettingsManagerData();
            upload.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());

            Assert.False(upload.exportToXml(""));
        }

        [Fact]
        public void CompanyNameMustBeGiven()
        {
            CompanyManagerData companies = new CompanyManagerData();
            companies.setCompanyManagerAdo(ado.getCompanyManagerAdo());
            CompanyData company = (CompanyData)companies.getCompanyList()[0];
            company.setName("");

            Assert.Throws<ArgumentException>(() => companies.update(company));
        }

        [Fact]
        public void ExcellenceApplicationIsWrittenWithTodaysFigures()
        {
            string file = System.IO.Path.Combine(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml"), "Excellence.xml");
            ExcellenceManagerData excellence = new ExcellenceManagerData();
            excellence.setManagerAdo(ado);
            EmployeeData starter = EmployeeTests.NewEmployee(ado, "Excellent");
            EmployeeManagerData employees = new EmployeeManagerData();
            employees.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            int leavers = 0;
            try
            {
                Assert.True(excellence.applyForExcellence("4242", "hr@example.com", true));

                ExcellenceData application = excellence.getExcellenceStatus();
                Assert.Equal(ExcellenceManagerData.StatusFlag.Applied, excellence.getStatus());
                Assert.Equal(DateTime.Today, application.getDateApplied());
                Assert.Equal(employees.getEmployeeCount(ref leavers), application.getEmployees());
                Assert.True(application.getWithoutContracts() >= 1);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
            Assert.Equal(ExcellenceManagerData.StatusFlag.SignUpRequired, excellence.getStatus());
        }
    }
}
