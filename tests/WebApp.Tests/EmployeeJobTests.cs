using System;
using System.Collections.Generic;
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
        public void EmployeeChangeOfPersonalDetailsWaitsAsAChangeRequest()
        {
            Browser browser = Workspace(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Page details = browser.Get("Employee/EmployeeMainDetails.aspx");
            browser.Post(details, "btnSave", new Dictionary<string, string> { { "txtKnownAs", "Annie" } });
            Assert.Equal("Ann", _site.Scalar("SELECT [knownAs] FROM [employee] WHERE [id] = 101"));
            Assert.Equal("Annie", _site.Scalar("SELECT [knownAs] FROM [employeeDetailsChangeRequest] WHERE [elasid] = 101"));
        }

        [Fact]
        public void HolidayRequestedByTheEmployeeIsAuthorisedByTheManager()
        {
            int year = DateTime.Today.Year;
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

            Browser manager = Workspace(WebSite.ManagerUser, WebSite.ManagerPassword);
            Page request = manager.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestDetails.aspx?Id=" + id);
            manager.Post(request, "btnSave", new Dictionary<string, string> { { "ddlRequestStatus", "3" }, { "txtNote", "Enjoy" } });

            Assert.Equal("3", employee.Get("EmployeeHolidaysRequest/EmployeeHolidaysRequestDetails.aspx?Id=" + id).Value("ddlRequestStatus"));
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [employeeAttendance] WHERE [calrinixID] = 101 AND [requestID] = " + id)));
        }
    }
}
