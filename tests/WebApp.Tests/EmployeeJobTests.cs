using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace WebApp.Tests
{
    [Collection("web site")]
    public class EmployeeJobTests
    {
        private readonly WebSite _site;

        public EmployeeJobTests(WebSite site)
        {
            _site = site;
        }

        // The employee workspace (EmployeeMainFrame) selects the user's own record, as the listbar pages expect.
        private Browser Workspace(string user, string password)
        {
            Browser browser = _site.LogIn(user, password);
            Assert.Equal(200, browser.Get("Employee/EmployeeMainFrame.aspx").Status);
            return browser;
        }

        private static string Date(DateTime date)
        {
            return "<DateChooser Value=\"" + date.Year + "x" + date.Month + "x" + date.Day + "\"/>";
        }

        [Fact]
        public void ManagerSavesPersonalDetailsAndReadsThemBack()
        {
            Browser browser = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page details = browser.Get("Employee/EmployeeMainDetails.aspx");
            browser.Post(details, "btnSave", new Dictionary<string, string> { { "txtKnownAs", "Bobby" } });
            Assert.Equal("Bobby", browser.Get("Employee/EmployeeMainDetails.aspx").Value("txtKnownAs"));
            Assert.Equal("Bobby", _site.Scalar("SELECT [knownAs] FROM [employee] WHERE [id] = 102"));
        }

        [Fact]
        public void EmployeeChangeOfPersonalDetailsWaitsUntilTheManagerApprovesIt()
        {
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Page details = employee.Get("Employee/EmployeeMainDetails.aspx");
            employee.Post(details, "btnSave", new Dictionary<string, string> { { "txtKnownAs", "Annie" } });
            Assert.Equal("Ann", _site.Scalar("SELECT [knownAs] FROM [employee] WHERE [id] = 101"));
            object id = _site.Scalar("SELECT [id] FROM [employeeDetailsChangeRequest] WHERE [elasid] = 101 AND [knownas] = 'Annie'");

            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Assert.Contains("Smith, Ann", manager.Get("EmployeeChangeRequests/EmployeeChangeRequestsTable.aspx").Html);
            Page request = manager.Get("EmployeeChangeRequests/EmployeeChangeRequestsDetails.aspx?id=0&crid=" + id + "&crtype=EmployeeDetailsChangeRequestData");
            manager.Post(request, "btnApprove", null);
            Assert.Equal("Annie", _site.Scalar("SELECT [knownAs] FROM [employee] WHERE [id] = 101"));
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [employeeDetailsChangeRequest] WHERE [elasid] = 101")));

            // with no emergency contact she asks for a new doctor: the request is hers, for her manager to see
            _site.Execute("DELETE FROM [employeeEmergencyContact] WHERE [calrinixID] = 101");
            employee.Post(employee.Get("EmployeeEmergencyContacts/EmployeeEmergencyContacts.aspx"), "btnSave", new Dictionary<string, string> { { "txtDoctorsName", "Dr White" } });
            Assert.Equal(101L, Convert.ToInt64(_site.Scalar("SELECT [elasid] FROM [employeeEmergencyContactChangeRequest] WHERE [name_dr] = 'Dr White'")));
        }

        // booked before she had a request group, the request has no manager; the group found at the answer gives it one
        [Fact]
        public void HolidayRequestedByTheEmployeeIsAuthorisedByTheManager()
        {
            int year = DateTime.Today.Year;
            _site.Execute("UPDATE [employee] SET [requestGroupID] = 0 WHERE [id] = 101");
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Assert.Equal(200, employee.Get("EmployeeHolidaysRequest/EmployeeHolidayRequestSecondFrame.aspx?book=1").Status);
            Page booking = employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0");
            Page booked = employee.Post(booking, "btnSave", new Dictionary<string, string>
            {
                { "ddlHolidayYears", "1" },
                { "calStartDate_hidden", Date(new DateTime(year, 12, 21)) },
                { "calEndDate_hidden", Date(new DateTime(year, 12, 22)) },
                { "txtHolidayNote", "Christmas" },
            });
            Assert.Contains("forwarded to your manager", booked.Html);
            object id = _site.Scalar("SELECT [Id] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [EmployeeId] = 101 AND [Note] = 'Christmas'");
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT [RequestStatusTypeId] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Id] = " + id)));

            _site.Execute("INSERT INTO [selfServiceRequestGroup] ([id], [groupName], [groupOwnerEmail], [authoriserID]) VALUES (193, 'Annexe', 'annexe@localhost', 102)");
            _site.Execute("UPDATE [employee] SET [requestGroupID] = 193 WHERE [id] = 101");

            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page request = manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestDetails.aspx?Id=" + id);
            manager.Post(request, "btnSave", new Dictionary<string, string> { { "ddlRequestStatus", "3" }, { "txtNote", "Enjoy" } });

            Assert.Equal("3", employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestDetails.aspx?Id=" + id).Value("ddlRequestStatus"));
            Assert.Equal(102L, Convert.ToInt64(_site.Scalar("SELECT [ManagerId] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Id] = " + id)));
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [employeeAttendance] WHERE [calrinixID] = 101 AND [requestID] = " + id)));
        }

        // the request goes to the employee's request group, and so does the status the manager gives it; the request
        // stays in her group, not his; one with no start date is refused; in her workspace the manager sees her personal
        // details and her requests, and one he books there is checked against them and mailed as hers; with no holiday year
        // the lists say so
        [Fact]
        public void HolidayRequestAndItsStatusAreMailedToTheEmployeesRequestGroup()
        {
            _site.Execute("UPDATE [SelfServiceEmailSettings] SET [smtpServer] = '127.0.0.1', [smtpPort] = '" + _site.SmtpPort + "'");
            _site.Execute("INSERT INTO [selfServiceRequestGroup] ([id], [groupName], [groupOwnerEmail], [authoriserID]) VALUES (91, 'Annex', 'annex@localhost', 102)");
            _site.Execute("UPDATE [employee] SET [requestGroupID] = 91 WHERE [id] = 101");
            _site.Execute("INSERT INTO [selfServiceRequestGroup] ([id], [groupName], [groupOwnerEmail], [authoriserID]) VALUES (92, 'Managers', 'managers@localhost', 0)");
            _site.Execute("UPDATE [employee] SET [requestGroupID] = 92 WHERE [id] = 102");
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month <= 6 ? 9 : 3, 7);
            while (start.DayOfWeek != DayOfWeek.Monday)
                start = start.AddDays(1);
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Assert.Equal(200, employee.Get("EmployeeHolidaysRequest/EmployeeHolidayRequestSecondFrame.aspx?book=1").Status);
            employee.Post(employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string>
            {
                { "ddlHolidayYears", "1" }, { "calStartDate_hidden", Date(start) }, { "calEndDate_hidden", Date(start.AddDays(1)) }, { "txtHolidayNote", "Mailed" },
            });
            object id = _site.Scalar("SELECT [Id] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Note] = 'Mailed'");
            Assert.Contains("Start Date cannot be empty", employee.Post(employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string>
            {
                { "ddlHolidayYears", "1" }, { "calEndDate_hidden", Date(start.AddDays(14)) }, { "txtHolidayNote", "Blank" },
            }).Html);
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page request = manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestDetails.aspx?Id=" + id);
            manager.Post(request, "btnSave", new Dictionary<string, string> { { "ddlRequestStatus", "3" } });

            _site.Execute("UPDATE [SelfServiceIProfile] SET [AllowHolidaysUpdate] = 1 WHERE [Id] = 2");
            manager.Get("Employee/EmployeeMainFrame.aspx?Id=101");
            Assert.Equal("Ann", manager.Get("Employee/EmployeeMainDetails.aspx").Value("txtFirstname"));
            Assert.Contains(start.ToString("dd/MM/yyyy"), manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestGrid.aspx").Html);
            Page booking = manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0");
            Assert.Equal("Bob Jones", booking.Value("txtManager"));
            Assert.Contains("overlaps with existing absences.", manager.Post(booking, "btnSave", new Dictionary<string, string>
            {
                { "ddlHolidayYears", "1" }, { "calStartDate_hidden", Date(start.AddDays(1)) }, { "calEndDate_hidden", Date(start.AddDays(1)) }, { "txtHolidayNote", "Over" },
            }).Html);
            manager.Post(manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string>
            {
                { "ddlHolidayYears", "1" }, { "calStartDate_hidden", Date(start.AddDays(7)) }, { "calEndDate_hidden", Date(start.AddDays(8)) }, { "txtHolidayNote", "Booked" },
            });
            _site.Execute("UPDATE [SelfServiceIProfile] SET [AllowHolidaysUpdate] = 0 WHERE [Id] = 2");
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Note] IN ('Over', 'Blank')")));
            Assert.Equal(101L, Convert.ToInt64(_site.Scalar("SELECT [EmployeeId] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Note] = 'Booked'")));
            _site.Execute("UPDATE [employee] SET [requestGroupID] = 0 WHERE [id] = 102");
            Assert.Equal("Annex", request.Value("txtAuthorisationGroup"));
            Assert.Equal(91L, Convert.ToInt64(_site.Scalar("SELECT [AuthorizationGroupsId] FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Id] = " + id)));

            string[] mails = Array.ConvertAll(Directory.GetFiles(_site.MailFolder, "*.eml"), File.ReadAllText);
            Assert.Contains(mails, mail => mail.Contains("To: annex@localhost") && mail.Contains("Subject: Holiday request\r") && mail.Contains("Ann Smith has requested a holiday.")
                && System.Text.RegularExpressions.Regex.IsMatch(mail, "Days remaining: [1-9][0-9]* of 25"));
            Assert.Contains(mails, mail => mail.Contains("To: annex@localhost") && mail.Contains("Subject: Holiday request status") && mail.Contains(" is Authorised."));
            Assert.Contains(mails, mail => mail.Contains("To: annex@localhost") && mail.Contains("Ann Smith has requested a holiday.") && mail.Contains("Employee Note: Booked"));
            Assert.DoesNotContain(mails, mail => mail.Contains("Employee Note: Blank"));
            manager.Get("Employee/EmployeeMainFrame.aspx?Id=103");
            Assert.Contains("No year configured for employee.", manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestGrid.aspx").Html);
            Assert.Contains("No year configured for employee.", manager.Get("EmployeeHolidays/EmployeeHolidaysTable.aspx").Html);
        }

        // the range chosen sets what the team dashboard lists: a team holiday (and a direct report's course) away from
        // today is left out under Today and listed, with its short date, under Custom once its end date holds it
        [Fact]
        public void TeamDashboardListsTheHolidaysOfTheRangeChosen()
        {
            DateTime day = DateTime.Today.AddDays(40);
            _site.Execute("INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [elasid]) VALUES (953, 101, '" + day.ToString("yyyy-MM-dd") + " 00:00:00', '" + day.ToString("yyyy-MM-dd") + " 00:00:00', 68, 0, 0, 1, 'team', 101)");
            _site.Execute("INSERT INTO [employeeTraining] ([id], [calrinixID], [startDate], [endDate], [courseID], [duration]) VALUES (953, 101, '" + day.ToString("yyyy-MM-dd") + " 00:00:00', '" + day.ToString("yyyy-MM-dd") + " 00:00:00', 0, 7.25)");
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page dashboard = manager.Post(manager.Get("Employee/TeamDashBoard.aspx"), "ddlDateRange", new Dictionary<string, string> { { "ddlDateRange", "Today" } });
            Assert.DoesNotContain(day.ToString("dd/MM/yyyy"), dashboard.Html);
            dashboard = manager.Post(dashboard, "ddlDateRange", new Dictionary<string, string> { { "ddlDateRange", "Custom" } });
            dashboard = manager.Post(dashboard, "calEndDate", new Dictionary<string, string> { { "calEndDate_hidden", Date(day.AddDays(1)) } });
            Assert.Contains("<td>" + day.ToString("dd/MM/yyyy") + "</td>", dashboard.Html);
            Assert.Contains("<td>7.25</td>", dashboard.Html);
        }

        // the booking's date messages name the dates they are about
        [Fact]
        public void HolidayBookingRefusalsNameTheirDates()
        {
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month <= 6 ? 9 : 3, 21);
            while (start.DayOfWeek != DayOfWeek.Monday)
                start = start.AddDays(1);
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Assert.Equal(200, employee.Get("EmployeeHolidaysRequest/EmployeeHolidayRequestSecondFrame.aspx?book=1").Status);
            Func<DateTime, DateTime, Page> book = (from, to) => employee.Post(employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string>
            {
                { "ddlHolidayYears", "1" }, { "calStartDate_hidden", Date(from) }, { "calEndDate_hidden", Date(to) }, { "txtHolidayNote", "Dates" },
            });
            Assert.Contains("Start Date and End Date days have is invalid.", book(start.AddDays(1), start).Html);
            Assert.Contains("forwarded to your manager", book(start, start.AddDays(1)).Html);
            Assert.Contains(start.AddDays(1).ToString("dd/MM/yyyy") + " - " + start.AddDays(2).ToString("dd/MM/yyyy") + " overlaps with existing absences.", book(start.AddDays(1), start.AddDays(2)).Html);
            Assert.Contains(start.AddDays(-1).ToString("dd/MM/yyyy") + " - " + start.AddDays(1).ToString("dd/MM/yyyy") + " overlaps with existing absences.", book(start.AddDays(-1), start.AddDays(1)).Html);
        }

        // a request of someone else named in the details page's Id is neither shown nor deleted for her; her manager,
        // with her selected, deletes hers
        [Fact]
        public void HolidayRequestIsDeletedOnlyForItsEmployee()
        {
            _site.Execute("INSERT INTO [SelfServiceEmployeeHolidaysRequest] ([Id], [EmployeeId], [StartDate], [EndDate], [DurationDays], [RequestStatusTypeId], [AuthorizationGroupsId], [ManagerId], [Note]) VALUES (961, 102, '2030-05-06 00:00:00', '2030-05-06 00:00:00', 1, 1, 0, 0, 'His'), (962, 101, '2030-05-07 00:00:00', '2030-05-07 00:00:00', 1, 1, 0, 102, 'Hers')");
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Page his = employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=961");
            employee.Post(his, "btnDelete", null);
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Id] = 961")));
            Assert.NotEqual("His", his.Value("txtHolidayNote"));

            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            manager.Get("Employee/EmployeeMainFrame.aspx?Id=101");
            Page hers = manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=962");
            Assert.Equal("Hers", hers.Value("txtHolidayNote"));
            manager.Post(hers, "btnDelete", null);
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Id] = 962")));
            _site.Execute("DELETE FROM [SelfServiceEmployeeHolidaysRequest] WHERE [Id] = 961");
        }

        // a qualification shows for its employee (to her, and to her manager with her selected), not for another
        [Fact]
        public void QualificationShowsOnlyForItsEmployee()
        {
            _site.Execute("INSERT INTO [employeeQualification] ([id], [calrinixID], [qualification], [subject]) VALUES (971, 101, 'Diploma', 'Typing'), (972, 102, 'Licence', 'Forklift')");
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Assert.Equal("Diploma", employee.Get("EmployeeQualifications/EmployeeQualificationsDetails.aspx?Id=971").Text("lblQualification"));
            Assert.Equal("", employee.Get("EmployeeQualifications/EmployeeQualificationsDetails.aspx?Id=972").Text("lblQualification"));
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            manager.Get("Employee/EmployeeMainFrame.aspx?Id=101");
            Assert.Equal("Diploma", manager.Get("EmployeeQualifications/EmployeeQualificationsDetails.aspx?Id=971").Text("lblQualification"));
        }

        // a photo sent shows as the sender's picture; a file already in the upload folder (web.config PhotoPath) under the
        // name sent stays as it was, and a name one employee has sent another can send too
        [Fact]
        public void PhotoUploadOverwritesNoFileOfTheSameName()
        {
            string run = Path.GetDirectoryName(_site.MailFolder);
            string uploads = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Path.Combine(run, "site", "web.config")), "key=\"PhotoPath\" value=\"([^\"]*)\"").Groups[1].Value;
            string taken = "taken-" + Guid.NewGuid().ToString("N") + ".png", sent = "sent-" + Guid.NewGuid().ToString("N") + ".png";
            File.WriteAllText(uploads + taken, "kept");
            _site.Execute("UPDATE [documentSettings] SET [savedPhotosLocation] = '" + Path.Combine(run, "photos") + "'");
            try
            {
                Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
                employee.Post(employee.Get("Employee/EmployeeMainDetails.aspx"), "btnPictureSend", "fulPicture", taken, new byte[] { 1, 2, 3 });
                Assert.Equal("kept", File.ReadAllText(uploads + taken));
                employee.Post(employee.Get("Employee/EmployeeMainDetails.aspx"), "btnPictureSend", "fulPicture", sent, new byte[] { 4, 5, 6 });
                Assert.Equal(new byte[] { 4, 5, 6 }, employee.Bytes("Employee/picture.aspx?employeeID=101"));
                Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
                manager.Post(manager.Get("Employee/EmployeeMainDetails.aspx"), "btnPictureSend", "fulPicture", sent, new byte[] { 7, 8 });
                Assert.Equal(new byte[] { 7, 8 }, manager.Bytes("Employee/picture.aspx?employeeID=102"));
            }
            finally
            {
                _site.Execute("UPDATE [documentSettings] SET [savedPhotosLocation] = 'Photos'");
                File.Delete(uploads + taken);
                File.Delete(uploads + sent);
            }
        }

        [Fact]
        public void ManagerSavesEmergencyContactsAndAContactAddress()
        {
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page emergency = manager.Get("EmployeeEmergencyContacts/EmployeeEmergencyContacts.aspx");
            manager.Post(emergency, "btnSave", new Dictionary<string, string> { { "txtnok1name", "Jane Jones" }, { "ddlNok1rel", "28" }, { "txtNok1homeph", "0123" }, { "txtNok1workph", "0456" }, { "txtNok1mobileph", "07700" } });
            emergency = manager.Get("EmployeeEmergencyContacts/EmployeeEmergencyContacts.aspx");
            Assert.Equal("Jane Jones", emergency.Value("txtnok1name"));
            Assert.Equal("0456", emergency.Value("txtNok1workph"));
            Assert.Equal("07700", emergency.Value("txtNok1mobileph"));
            manager.Post(emergency, "btnSave", new Dictionary<string, string> { { "txtNok1mobileph", "07711" } });
            Assert.Equal("07711", _site.Scalar("SELECT [mobilePhone] FROM [employeeEmergencyContact] WHERE [calrinixID] = 102"));

            Page contact = manager.Get("EmployeeContacts/EmployeeContactsDetails.aspx?Id=0");
            manager.Post(contact, "btnSave", new Dictionary<string, string>
            {
                { "ddlContactType", "36" }, { "txtAddress1", "1 High Street" }, { "txtPostcode", "AB1 2CD" }, { "calEffectiveDate_hidden", Date(new DateTime(DateTime.Today.Year, 1, 1)) },
            });
            Assert.Equal("AB1 2CD", _site.Scalar("SELECT [postcode] FROM [employeeContactDetails] WHERE [calrinixID] = 102 AND [address1] = '1 High Street'"));

            manager.Get("Employee/EmployeeMainFrame.aspx?Id=101");
            manager.Post(manager.Get("EmployeeEmergencyContacts/EmployeeEmergencyContacts.aspx"), "btnSave", new Dictionary<string, string> { { "txtnok1name", "Sam Smith" }, { "ddlNok1rel", "28" }, { "txtDoctorsName", "Dr Green" } });
            Assert.Equal("Jane Jones", _site.Scalar("SELECT [name] FROM [employeeEmergencyContact] WHERE [calrinixID] = 102"));
            Assert.Equal("Dr Green", _site.Scalar("SELECT [name] FROM [employeeMedicalContact] WHERE [calrinixID] = 101"));
        }

        [Fact]
        public void ManagerSeesTheReportingHierarchy()
        {
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page page = manager.Get("EmployeeSearch/EmployeeHierarchy.aspx");
            string tree = System.Text.RegularExpressions.Regex.Replace(page.Html, "<[^>]*>|\\s+", " ");
            int bob = tree.IndexOf("Jones Bob", StringComparison.Ordinal);
            Assert.True(bob >= 0 && tree.IndexOf("Smith Ann", bob, StringComparison.Ordinal) > bob && tree.IndexOf("Brown Cara", bob, StringComparison.Ordinal) > bob, tree);
            // one click on Ann's node opens her workspace
            Assert.Contains("EmployeeMainFrame.aspx?Id=101'", manager.Post(page, "webTree", new Dictionary<string, string> { { "__EVENTARGUMENT", "sel|0_0" } }).Html);
        }

        [Fact]
        public void CompanyHierarchyListsStaffUnderTheirLocationAndDepartment()
        {
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            string tree = System.Text.RegularExpressions.Regex.Replace(System.Web.HttpUtility.HtmlDecode(manager.Get("EmployeeSearch/CompanyHierarchy.aspx").Html), "(<[^>]*>|\\s)+", " ");
            Assert.Matches("Head Office Administration (Ann Smith|Bob Jones) (Ann Smith|Bob Jones) Sales Cara Brown Branch Office", tree);
        }

        [Fact]
        public void ManagerSearchesHisStaffBySurname()
        {
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            manager.Post(manager.Get("EmployeeSearch/EmployeeSearchCriteria.aspx"), "btnSearch", new Dictionary<string, string> { { "txtSurname", "Smith" } });
            string list = manager.Get("EmployeeSearch/EmployeeSearchTable.aspx").Html;
            Assert.Contains("Smith", list);
            Assert.DoesNotContain("Jones", list);
            Assert.Equal(200, manager.Post(manager.Get("EmployeeSearch/EmployeeSearchCriteria.aspx"), "btnSearch", new Dictionary<string, string> { { "txtEmpId", "9999999999" } }).Status);
        }

        // an authorised holiday (recorded in employeeAttendance) shows on the employee's month as the planner opens
        [Fact]
        public void HolidayPlannerShowsTheEmployeesHolidayInTheMonth()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd 00:00:00");
            _site.Execute("INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [durationDays], [notes], [elasid]) VALUES (951, 101, '" + today + "', '" + today + "', 68, 0, 1, 'planner', 101)");
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Assert.Equal(200, employee.Get("HolidaysPlanner/HolidaysPlannerFrame.aspx").Status);
            Page month = employee.Get("HolidaysPlanner/HolidaysPlannerMonth.aspx");
            Assert.Contains("Ann Smith", month.Html);
            _site.Execute("INSERT INTO [employeeTraining] ([id], [calrinixID], [startDate], [endDate], [courseID], [duration]) VALUES (954, 101, '" + today + "', '" + today + "', 0, 7.25)");
            Assert.Contains("Ann Smith (0) (7.25)", employee.Post(month, "chkShowCourses", new Dictionary<string, string> { { "chkShowCourses", "on" } }).Html);
        }

        // the list links the document to the viewer (the grid writes the link cell as html, its file name encoded), which
        // answers with the document alone: its bytes as stored, a pound sign arriving as one character
        [Fact]
        public void ManagerDownloadsHisDocument()
        {
            string file = Path.Combine(Path.GetDirectoryName(_site.MailFolder), "pay & slip.txt");
            File.WriteAllText(file, "Payslip: \u00a3100\n");
            _site.Execute("INSERT INTO [EmployeeDocuments] ([empid], [Description], [Location], [ClassType], [DocCat], [DateCreated]) VALUES (102, 'Payslip', '" + file + "', 'Letter', 'General', '2020-01-01 00:00:00')");
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            System.Text.RegularExpressions.Match link = System.Text.RegularExpressions.Regex.Match(manager.Get("Employee/EmployeeDocuments.aspx").Html, "<a href=\"(EmployeeDocumentViewer.aspx[^\"]*)\">pay &amp; slip.txt</a>");
            Assert.True(link.Success);
            Assert.Equal("Payslip: \u00a3100\n", manager.Get("Employee/" + System.Web.HttpUtility.HtmlDecode(link.Groups[1].Value)).Html);
        }

        // a date picked posts the page back (its box runs __doPostBack), so the days box counts the weekdays picked; on
        // one of his staff the manager's absence does not stop hers, her own on that day does, as does one begun before it
        [Fact]
        public void AbsenceDaysFollowTheDatesPicked()
        {
            _site.Execute("UPDATE [SelfServiceIProfile] SET [AllowAbsencesUpdate] = 1 WHERE [Id] = 2");
            DateTime monday = new DateTime(DateTime.Today.Year, DateTime.Today.Month <= 6 ? 10 : 4, 12);
            while (monday.DayOfWeek != DayOfWeek.Monday)
                monday = monday.AddDays(1);
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page details = manager.Get("EmployeeAbsence/EmployeeAbsenceDetails.aspx?Id=0");
            Assert.Contains("if(!this.typed)__doPostBack(&#39;calDateTo&#39;,&#39;&#39;);\"", details.Html);
            details = manager.Post(details, "calDateFrom", new Dictionary<string, string> { { "calDateFrom_hidden", Date(monday) } });
            details = manager.Post(details, "calDateTo", new Dictionary<string, string> { { "calDateTo_hidden", Date(monday.AddDays(2)) } });
            Assert.Equal("3", details.Value("txtNoofdays"));
            manager.Post(details, "btnSave", new Dictionary<string, string> { { "ddlAbsreason", "13" }, { "txtComments", "Dentist" } });
            Assert.Equal(3.0, Convert.ToDouble(_site.Scalar("SELECT [durationDays] FROM [employeeAttendance] WHERE [calrinixID] = 102 AND [notes] = 'Dentist'")));
            manager.Get("Employee/EmployeeMainFrame.aspx?Id=101");
            for (int i = 0; i < 2; i++)
                details = manager.Post(manager.Get("EmployeeAbsence/EmployeeAbsenceDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "calDateFrom_hidden", Date(monday) }, { "calDateTo_hidden", Date(monday) }, { "ddlAbsreason", "13" }, { "txtComments", "Ann" } });
            Assert.Contains(monday.ToString("dd/MM/yyyy") + " and " + monday.ToString("dd/MM/yyyy") + " days overlap with existing absences.", details.Html);
            manager.Post(manager.Get("EmployeeAbsence/EmployeeAbsenceDetails.aspx?Id=0"), "btnSave", new Dictionary<string, string> { { "calDateFrom_hidden", Date(monday.AddDays(-3)) }, { "calDateTo_hidden", Date(monday.AddDays(1)) }, { "ddlAbsreason", "13" }, { "txtComments", "Ann" } });
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [employeeAttendance] WHERE [calrinixID] = 101 AND [notes] = 'Ann'")));
        }

        // the absence chart is drawn from the absences listed and served through the image pipe
        [Fact]
        public void AbsenceChartShowsTheListedAbsences()
        {
            _site.Execute("INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID], [duration], [durationDays], [notes], [elasid]) VALUES (952, 102, '" + DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00', '" + DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00', 69, 13, 0, 1, 'flu', 102)");
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page table = manager.Get("EmployeeAbsence/EmployeeAbsenceTable.aspx");
            Assert.Contains("Sickness", table.Html);
            System.Text.RegularExpressions.Match chart = System.Text.RegularExpressions.Regex.Match(manager.Get("EmployeeAbsence/EmployeeAbsenceGraph.aspx").Html, "src=\"[^\"]*/(EmployeeAbsence/ImagePipe.aspx\\?id=[^\"]*)\"[^>]*width:383px");
            Assert.True(chart.Success);
            Assert.Contains("IHDR", manager.Get(chart.Groups[1].Value).Html);
            int year = DateTime.Today.Year - 1;
            Assert.DoesNotContain("Sickness", manager.Post(table, "calEndDate", new Dictionary<string, string> { { "calStartDate_hidden", Date(new DateTime(year, 1, 1)) }, { "calEndDate_hidden", Date(new DateTime(year, 12, 31)) } }).Html);
        }

        // the dashboard's half gauge draws its ranges (green: the days remaining), not only its needle; an entitlement
        // past the gauge's designed 25 days shows its remaining days whole
        [Fact]
        public void DashboardGaugeShowsTheRemainingDays()
        {
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            _site.Execute("UPDATE [employeeHolidayYear] SET [entitlement] = 40 WHERE [calrinixID] = 101");
            Page dashboard = employee.Get("Employee/EmployeeDashBoard.aspx");
            _site.Execute("UPDATE [employeeHolidayYear] SET [entitlement] = 25 WHERE [calrinixID] = 101");
            Assert.True(double.Parse(dashboard.Text("lblRemaining").Split(' ')[0]) > 25, dashboard.Text("lblRemaining"));
            System.Text.RegularExpressions.Match gauge = System.Text.RegularExpressions.Regex.Match(dashboard.Html, "src=\"/PelreRia/(Employee/GaugeImages/[^\"]*)\"");
            Assert.True(gauge.Success);
            int green = 0;
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(new MemoryStream(employee.Bytes(gauge.Groups[1].Value))))
                for (int x = 0; x < image.Width; x++)
                    for (int y = 0; y < image.Height; y++)
                        if (image.GetPixel(x, y).ToArgb() == System.Drawing.Color.Green.ToArgb())
                            green++;
            Assert.True(green > 1000, green + " green pixels");
        }

        // the location chosen narrows the list: none of his staff work at the Branch Office
        [Fact]
        public void ManagerSearchesHisStaffByLocation()
        {
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page criteria = manager.Get("EmployeeSearch/EmployeeSearchCriteria.aspx");
            manager.Post(criteria, "btnSearch", new Dictionary<string, string> { { "ddlLocation", "45" } });
            Assert.DoesNotContain("Smith", manager.Get("EmployeeSearch/EmployeeSearchTable.aspx").Html);
            manager.Post(criteria, "btnSearch", new Dictionary<string, string> { { "ddlLocation", "44" } });
            Assert.Contains("Smith", manager.Get("EmployeeSearch/EmployeeSearchTable.aspx").Html);
        }

        // the search list holds the manager's department (Ann in Administration, not Cara in Sales)
        [Fact]
        public void ManagerSearchListsHisDepartment()
        {
            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            string list = manager.Get("EmployeeSearch/EmployeeSearchTable.aspx").Html;
            Assert.Contains("Smith", list);
            Assert.DoesNotContain("Brown", list);
        }
    }
}
