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
    }
}
