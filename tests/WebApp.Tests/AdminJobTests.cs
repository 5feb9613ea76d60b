using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace WebApp.Tests
{
    [Collection("web site")]
    public class AdminJobTests
    {
        private readonly WebSite _site;

        public AdminJobTests(WebSite site)
        {
            _site = site;
        }

        [Fact]
        public void EmailSettingsAreSavedAndTheTestMailReachesTheServer()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page settings = admin.Get("EmailSettings/EmailSettings.aspx");
            Page saved = admin.Post(settings, "btnSave", new Dictionary<string, string> { { "txtSMTPServer", "127.0.0.1" }, { "txtSMTPPort", _site.SmtpPort.ToString() } });
            Assert.Equal(_site.SmtpPort.ToString(), Convert.ToString(_site.Scalar("SELECT [smtpPort] FROM [SelfServiceEmailSettings]")));

            Page tested = admin.Post(saved, "btnTest", new Dictionary<string, string> { { "txtFrom", "hr@localhost" }, { "txtTo", "ann@localhost" } });
            Assert.Contains("Test email sent successfully", tested.Html);
            string[] mails = Directory.GetFiles(_site.MailFolder, "*.eml");
            Assert.Contains(mails, mail => File.ReadAllText(mail).Contains("To: ann@localhost"));
        }

        [Fact]
        public void EmailSettingsTheDatabaseRefusesLeaveTheOldSettings()
        {
            // the database refuses the new row, as a constraint on the table would
            _site.Execute("CREATE TRIGGER [refuseServer] BEFORE INSERT ON [SelfServiceEmailSettings] WHEN NEW.[smtpServer] = 'mail.example' BEGIN SELECT RAISE(ABORT, 'refused'); END");
            try
            {
                object server = _site.Scalar("SELECT [smtpServer] FROM [SelfServiceEmailSettings]");
                Browser admin = _site.LogIn("ADMIN", "ADMIN");
                admin.Post(admin.Get("EmailSettings/EmailSettings.aspx"), "btnSave", new Dictionary<string, string> { { "txtSMTPServer", "mail.example" }, { "txtSMTPPort", "25" } });
                Assert.Equal(server, _site.Scalar("SELECT [smtpServer] FROM [SelfServiceEmailSettings]"));
            }
            finally
            {
                _site.Execute("DROP TRIGGER [refuseServer]");
            }
        }

        [Fact]
        public void AdminAddsAUserWhoCanThenLogIn()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page details = admin.Get("IUsers/IUsersDetails.aspx?Id=0");
            Assert.Contains("Cara Brown", details.Html);
            admin.Post(details, "btnSave", new Dictionary<string, string>
            {
                { "txtUsername", "CBROWN" }, { "txtPassword", "cherry" }, { "txtConfirmPassword", "cherry" }, { "ddlProfile", "3" }, { "ddlEmployees", "103" },
            });
            Assert.Equal(103L, Convert.ToInt64(_site.Scalar("SELECT [EmployeeId] FROM [SelfServiceIUsers] WHERE [Username] = 'CBROWN'")));
            _site.LogIn("CBROWN", "cherry");
        }

        // saving a login writes its employee back whole: the start date stays, and no request group is chosen unless one is picked
        [Fact]
        public void AdminSavesAUserLeavingTheEmployeeAsItWas()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            admin.Post(admin.Get("RequestGroups/RequestGroupDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "txtRequestGroupName", "Works" }, { "txtRequestGroupEmail", "works@localhost" }, { "ddlAuthoriser", "102" } });
            admin.Post(admin.Get("IUsers/IUsersDetails.aspx?Id=3"), "btnSave", null);
            Assert.Equal(new DateTime(2020, 1, 1), Convert.ToDateTime(_site.Scalar("SELECT [startDate] FROM [employee] WHERE [id] = 102")));
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT [requestGroupID] FROM [employee] WHERE [id] = 102")));
            // the built-in ADMIN login has no employee: its blank employee entry saves
            admin.Post(admin.Get("IUsers/IUsersDetails.aspx?Id=1"), "btnSave", new Dictionary<string, string> { { "txtSecurityLevel", "5" } });
            Assert.Equal(5L, Convert.ToInt64(_site.Scalar("SELECT [SecurityLevel] FROM [SelfServiceIUsers] WHERE [Id] = 1")));
        }

        [Fact]
        public void AdminChangesAProfileButCannotAddASecondOfTheSameType()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page teamLeader = admin.Get("IProfile/IProfileDetails.aspx?Id=5");
            Assert.Equal("on", teamLeader.Value("chkAllowEmergencyUpdate"));
            admin.Post(teamLeader, "btnSave", new Dictionary<string, string> { { "chkAllowEmergencyUpdate", null } });
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT [AllowEmergencyUpdate] FROM [SelfServiceIProfile] WHERE [Id] = 5")));

            Page added = admin.Post(admin.Get("IProfile/IProfileDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "ddlProfileType", "5" } });
            Assert.Contains("already exist", added.Html);
            Assert.Equal(5L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [SelfServiceIProfile]")));
        }

        [Fact]
        public void AdminAddsARequestGroupWithItsAuthoriser()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page details = admin.Get("RequestGroups/RequestGroupDetails.aspx?Id=0");
            admin.Post(details, "btnSave", new Dictionary<string, string> { { "txtRequestGroupName", "Office" }, { "txtRequestGroupEmail", "office@localhost" }, { "ddlAuthoriser", "102" } });
            Assert.Equal(102L, Convert.ToInt64(_site.Scalar("SELECT [authoriserID] FROM [selfServiceRequestGroup] WHERE [groupName] = 'Office'")));
            Assert.Contains("Office", admin.Get("RequestGroups/RequestGroupsTable.aspx").Html);
        }

        [Fact]
        public void DeleteRequestsPurgesOnlyCancelledAndRejectedRequests()
        {
            _site.Execute("INSERT INTO [SelfServiceEmployeeHolidaysRequest] ([Id], [EmployeeId], [StartDate], [EndDate], [DurationDays], [RequestStatusTypeId], [Note]) VALUES (901, 103, '2020-05-04 00:00:00', '2020-05-04 00:00:00', 1, 2, 'cancelled')");
            _site.Execute("INSERT INTO [SelfServiceEmployeeHolidaysRequest] ([Id], [EmployeeId], [StartDate], [EndDate], [DurationDays], [RequestStatusTypeId], [Note]) VALUES (902, 103, '2020-05-05 00:00:00', '2020-05-05 00:00:00', 1, 4, 'rejected')");
            _site.Execute("INSERT INTO [SelfServiceEmployeeHolidaysRequest] ([Id], [EmployeeId], [StartDate], [EndDate], [DurationDays], [RequestStatusTypeId], [Note]) VALUES (903, 103, '2020-05-06 00:00:00', '2020-05-06 00:00:00', 1, 1, 'pending')");
            Page page = _site.LogIn("ADMIN", "ADMIN").Get("EmployeeHolidaysRequest/DeleteRequests.aspx");
            Assert.Contains("were deleted", page.Html);
            Assert.Equal(903L, Convert.ToInt64(_site.Scalar("SELECT [Id] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [EmployeeId] = 103")));
        }

        // locations and departments are the option rows (dataOption, types 12 and 13) that employees' jobs name; a name
        // that is there already is refused
        [Fact]
        public void AdminAddsALocationAndADepartmentEachListedInItsOwnList()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            admin.Post(admin.Get("Sys/LocationDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "txtLocation", "North Office" }, { "chkInUse", "on" } });
            admin.Post(admin.Get("Sys/DepartmentDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "txtDepartment", "Research" }, { "chkInUse", "on" } });
            Assert.Equal(12L, Convert.ToInt64(_site.Scalar("SELECT [typeid] FROM [dataOption] WHERE [name] = 'North Office'")));
            Assert.Equal(13L, Convert.ToInt64(_site.Scalar("SELECT [typeid] FROM [dataOption] WHERE [name] = 'Research'")));
            string locations = admin.Get("Sys/LocationTable.aspx").Html;
            Assert.Contains("North Office", locations);
            Assert.DoesNotContain("Research", locations);
            Assert.DoesNotContain("North Office", admin.Get("Sys/DepartmentTable.aspx").Html);
            Assert.Contains("already exist", admin.Post(admin.Get("Sys/LocationDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "txtLocation", "North Office" } }).Html);
            Assert.Contains("already exist", admin.Post(admin.Get("Sys/DepartmentDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "txtDepartment", "Research" } }).Html);
            Assert.Equal(2L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dataOption] WHERE [name] IN ('North Office', 'Research')")));
        }

        // two templates open in one session (two tabs): saving the first writes the first, not the one opened last
        [Fact]
        public void AdminSavesTheEmailTemplateOnHisForm()
        {
            _site.Execute("INSERT INTO [EmailTemplates] ([id], [emailType], [requestCategoryID], [subjectText], [bodyText], [showChangeDetails]) VALUES (901, 99, 74, 'First', '{0} {1} {2}', 0)");
            _site.Execute("INSERT INTO [EmailTemplates] ([id], [emailType], [requestCategoryID], [subjectText], [bodyText], [showChangeDetails]) VALUES (902, 99, 74, 'Second', '{0} {1} {2}', 0)");
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page first = admin.Get("EmailTemplates/EmailTemplatesDetails.aspx?Id=901");
            admin.Get("EmailTemplates/EmailTemplatesDetails.aspx?Id=902");
            admin.Post(first, "btnSave", new Dictionary<string, string> { { "txtSubjectText", "First changed" } });
            Assert.Equal("First changed", _site.Scalar("SELECT [subjectText] FROM [EmailTemplates] WHERE [id] = 901"));
            Assert.Equal("Second", _site.Scalar("SELECT [subjectText] FROM [EmailTemplates] WHERE [id] = 902"));
        }

        // a template removed since its form was opened is not saved: the form says so
        [Fact]
        public void EmailTemplateNoLongerStoredIsNotSaved()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page details = admin.Get("EmailTemplates/EmailTemplatesDetails.aspx?Id=9901");
            Assert.Contains("The email template does not exist.", admin.Post(details, "btnSave", new Dictionary<string, string> { { "txtSubjectText", "Typed" } }).Html);
        }

        // an absence reason's text is its key: an edited text renames the reason of the form saved (not the one opened
        // last), keeping its settings; the form of a reason no longer stored says so
        [Fact]
        public void AdminRenamesTheAbsenceReasonOnHisForm()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Page unauthorised = admin.Get("WebSimplyPersonnel/ValidAbsenceReasonDetails.aspx?Id=Unauthorised");
            admin.Get("WebSimplyPersonnel/ValidAbsenceReasonDetails.aspx?Id=Sickness");
            admin.Post(unauthorised, "btnSave", new Dictionary<string, string> { { "txtReason", "Unpaid" } });
            Assert.Equal(8421504L, Convert.ToInt64(_site.Scalar("SELECT [Colour] FROM [validAbsenceReason] WHERE [Reason] = 'Unpaid'")));
            Assert.Equal("Sickness", _site.Scalar("SELECT [Reason] FROM [validAbsenceReason] WHERE [Colour] = 255"));
            Assert.Contains("Unauthorised does not exist", admin.Post(unauthorised, "btnSave", null).Html);
        }

        [Fact]
        public void SystemTablesListTheirRows()
        {
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            Assert.Contains("Administration", admin.Get("Sys/DepartmentTable.aspx").Html);
            Assert.Contains("Head Office", admin.Get("Sys/LocationTable.aspx").Html);
        }
    }
}
