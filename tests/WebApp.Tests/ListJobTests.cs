using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApp.Tests
{
    // Lists that show what was saved: an employee's approved contacts, the authorisation routes, the training profiles.
    [Collection("web site")]
    public class ListJobTests
    {
        private readonly WebSite _site;

        public ListJobTests(WebSite site)
        {
            _site = site;
        }

        private Browser Workspace(string user, string password)
        {
            Browser browser = _site.LogIn(user, password);
            Assert.Equal(200, browser.Get("Employee/EmployeeMainFrame.aspx").Status);
            return browser;
        }

        [Fact]
        public void ContactApprovedByTheManagerIsInTheEmployeesList()
        {
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Page contact = employee.Get("EmployeeContacts/EmployeeContactsDetails.aspx?Id=0");
            employee.Post(contact, "btnSave", new Dictionary<string, string> { { "ddlContactType", "37" }, { "txtAddress1", "3 Mill Lane" }, { "txtTelephone", "0456" } });
            object id = _site.Scalar("SELECT [id] FROM [employeeContactDetailsChangeRequest] WHERE [elasid] = 101 AND [address1] = '3 Mill Lane'");

            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            manager.Post(manager.Get("EmployeeChangeRequests/EmployeeChangeRequestsDetails.aspx?id=0&crid=" + id + "&crtype=ContactDetailsChangeRequestData"), "btnApprove", null);
            Assert.Contains("igv=\"0456\"", employee.Get("EmployeeContacts/EmployeeContactsTable.aspx").Html);
        }

        [Fact]
        public void RoutesForAnEmployeeAndForEveryoneAreListed()
        {
            _site.Execute("INSERT INTO [SelfServiceAuthorizationGroups] ([Id], [Name], [EmployeeId], [Email]) VALUES (9, 'Payroll', 103, 'payroll@localhost')");
            Dictionary<string, string> toPayroll = new Dictionary<string, string> { { "ddlRequestType", "1" }, { "ddlAuthorizationGroup", "9" }, { "chkAuthorizedByManager", null } };
            Browser admin = _site.LogIn("ADMIN", "ADMIN");
            // a location's staff list hands on the employee's id
            Assert.Contains("igkey=\"101\"", admin.Get("Authorization/AuthorizationRoutesEmployeeTable.aspx?Location=44&Department=46").Html);
            admin.Post(admin.Get("Authorization/AuthorizationRoutesEmployeeAdministration.aspx?EmployeeId=101&RequestTypeId=0"), "btnSave", toPayroll);
            Assert.Contains("igv=\"Payroll\"", admin.Get("Authorization/AuthorizationRoutesEmployeeRequestTypeTable.aspx?Id=101").Html);

            admin.Post(admin.Get("Authorization/AuthorizationRoutesCatchAllAdministration.aspx?RequestTypeId=0"), "btnSave", toPayroll);
            Assert.Contains("igv=\"Payroll\"", admin.Get("Authorization/AuthorizationRoutesCatchAllRequestTypeTable.aspx").Html);
        }

        [Fact]
        public void RouteForALocationAndDepartmentIsListed()
        {
            _site.Execute("INSERT INTO [SelfServiceAuthorizationGroups] ([Id], [Name], [EmployeeId], [Email]) VALUES (8, 'Sales approvers', 102, 'sales@localhost')");
            _site.Execute("INSERT INTO [SelfServiceAuthorizationRouteHierarchy] ([LocCode], [DeptCode], [RequestTypeId], [AuthorizationGroupsId], [AuthorizedByManager], [GoUpManagerChain]) VALUES ('44', '47', 1, 8, 0, 0)");
            Page list = _site.LogIn("ADMIN", "ADMIN").Get("Authorization/AuthorizationRoutesHierarchyRequestTypeTable.aspx?Location=44&Department=47");
            Assert.Contains("igv=\"Sales approvers\"", list.Html);
        }

        // No screen fills the training profiles (the desktop has no training needs screen): the rows are put in the database.
        [Fact]
        public void TrainingProfilesOpenFromTheList()
        {
            _site.Execute("INSERT INTO [trainingNeed] ([id], [trainingProfile], [courseID]) VALUES (1, 'Safety', 67)");
            _site.Execute("INSERT INTO [employeeTrainingNeed] ([id], [calrinixID], [trainingProfile]) VALUES (1, 101, 'Safety'), (2, 101, 'Own')");
            _site.Execute("INSERT INTO [Employee_TrainingNeed] ([EmployeeID], [TrainingNeed], [CourseCode], [Status]) VALUES (101, 'Fire drill', 'FD1', 'Completed')");
            Browser employee = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            string list = employee.Get("TrainingProfiles/TrainingProfilesTable.aspx").Html;
            // the list's script opens a profile with its Standard cell, the row's last
            foreach (string profile in new[] { "Safety", "Own" })
            {
                string standard = Regex.Match(list, "igkey=\"" + profile + "\".*?igv=\"([^\"]*)\"[^>]*>[^<]*</td></tr>").Groups[1].Value;
                Page details = employee.Get("TrainingProfiles/TrainingProfilesDetails.aspx?Profile=" + profile + "&standard=" + standard);
                Assert.Equal(200, details.Status);
                Assert.Contains(profile == "Safety" ? "<td>67</td><td>Outstanding</td>" : "<td>FD1</td><td>Completed</td>", details.Html);
            }
        }
    }
}
