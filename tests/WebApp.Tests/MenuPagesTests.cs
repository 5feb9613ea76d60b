using System;
using System.Collections.Generic;
using Xunit;

namespace WebApp.Tests
{
    // Every page the menus, the toolbar and the list bar open (with the frames those pages hold) comes up without
    // an error for the users who reach it.
    [Collection("web site")]
    public class MenuPagesTests
    {
        private readonly WebSite _site;

        public MenuPagesTests(WebSite site)
        {
            _site = site;
        }

        private static void AllOpen(Browser browser, params string[] pages)
        {
            List<string> failed = new List<string>();
            foreach (string path in pages)
            {
                Page page = browser.Get(path);
                if (page.Status != 200 || page.Html.Contains("Application Exception") || page.Html.Contains("top.location.href="))
                {
                    string text = System.Text.RegularExpressions.Regex.Replace(page.Html, "<[^>]*>|\\s+", " ");
                    int error = text.IndexOf("Application Exception", StringComparison.Ordinal);
                    failed.Add(path + " (" + page.Status + (error < 0 ? "" : ": " + text.Substring(error, Math.Min(300, text.Length - error))) + ")");
                }
            }
            Assert.True(failed.Count == 0, "pages that failed: " + string.Join(", ", failed));
        }

        [Fact]
        public void AdminMenuPagesOpen()
        {
            AllOpen(_site.LogIn("ADMIN", "ADMIN"),
                "MainMenu/MainMenu.aspx", "MainMenu/AdminMenu.aspx",
                "RequestGroups/RequestGroupsFrame.aspx", "RequestGroups/RequestGroupsTitle.aspx", "RequestGroups/RequestGroupsTable.aspx", "RequestGroups/RequestGroupDetails.aspx?Id=0",
                "IUsers/IUsersFrame.aspx", "IUsers/IUsersTitle.aspx", "IUsers/IUsersTable.aspx", "IUsers/IUsersDetails.aspx?Id=1",
                "IProfile/IProfileFrame.aspx", "IProfile/IProfileTitle.aspx", "IProfile/IProfileTable.aspx", "IProfile/IProfileDetails.aspx?Id=1",
                "EmailSettings/EmailSettings.aspx",
                "EmailTemplates/EmailTemplatesFrame.aspx", "EmailTemplates/EmailTemplatesTitle.aspx", "EmailTemplates/EmailTemplatesGrid.aspx",
                "Common/Dummy.aspx", "ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request48.png");
        }

        [Fact]
        public void EmployeeListBarPagesOpen()
        {
            AllOpen(_site.LogIn(WebSite.EmployeeUser, WebSite.EmployeePassword),
                "MainMenu/MainMenu.aspx", "Employee/EmployeeMainFrame.aspx", "Employee/EmployeeDashBoard.aspx", "Employee/picture.aspx?employeeID=101",
                "Employee/EmployeeMainDetails.aspx", "EmployeeEmergencyContacts/EmployeeEmergencyContacts.aspx",
                "EmployeeContacts/EmployeeContactsFrame.aspx", "EmployeeContacts/EmployeeContactsTitle.aspx", "EmployeeContacts/EmployeeContactsTable.aspx",
                "EmployeeAbsence/EmployeeAbsenceFrame.aspx", "EmployeeAbsence/EmployeeAbsenceTitle.aspx", "EmployeeAbsence/EmployeeAbsenceTable.aspx", "EmployeeAbsence/EmployeeAbsenceGraph.aspx",
                "EmployeeHolidaysRequest/EmployeeHolidayRequestSecondFrame.aspx?book=1", "EmployeeHolidaysRequest/EmployeeHolidaysRequestGrid.aspx?book=1", "EmployeeHolidaysRequest/EmployeeHolidaysDetails.aspx?Id=0",
                "EmployeeQualifications/EmployeeQualificationsFrame.aspx", "EmployeeQualifications/EmployeeQualificationsTitle.aspx", "EmployeeQualifications/EmployeeQualificationsTable.aspx",
                "HolidaysPlanner/HolidaysPlannerFrame.aspx", "HolidaysPlanner/HolidaysPlannerSelections.aspx", "HolidaysPlanner/HolidaysPlannerMonth.aspx");
        }

        [Fact]
        public void ManagerToolbarPagesOpen()
        {
            AllOpen(_site.LogIn(WebSite.ManagerUser, WebSite.ManagerPassword),
                "MainMenu/MainMenu.aspx", "Employee/EmployeeMainFrame.aspx", "Employee/TeamDashBoard.aspx",
                "EmployeeChangeRequests/EmployeeChangeRequestsFrame.aspx", "EmployeeChangeRequests/EmployeeChangeRequestsTitle.aspx", "EmployeeChangeRequests/EmployeeChangeRequestsTable.aspx",
                "EmployeeHolidaysRequest/EmployeeHolidaysRequestFrame.aspx", "EmployeeHolidaysRequest/default.aspx", "EmployeeHolidaysRequest/EmployeeHolidaysRequestTable.aspx",
                "EmployeeSearch/EmployeeFrame.aspx", "EmployeeSearch/EmployeeMenu.aspx", "EmployeeSearch/EmployeeSearchFrame.aspx", "EmployeeSearch/EmployeeSearchCriteria.aspx",
                "EmployeeSearch/EmployeeSearchTable.aspx", "EmployeeSearch/EmployeeHierarchy.aspx",
                "Employee/EmployeeMainFrame.aspx?Id=101");
        }

        // pages no menu links (system tables, authorisation routes, company hierarchy, phone list, training, holidays)
        [Fact]
        public void UnlinkedPagesOpen()
        {
            AllOpen(_site.LogIn(WebSite.ManagerUser, WebSite.ManagerPassword),
                "Sys/DepartmentFrame.aspx", "Sys/DepartmentTable.aspx", "Sys/LocationFrame.aspx", "Sys/LocationTable.aspx",
                "Authorization/AuthorizationRoutesTree.aspx", "EmployeeSearch/CompanyHierarchy.aspx", "WebSimplyPersonnel/EmployeePhoneSearch.aspx",
                "EmployeeTraining/EmployeeTrainingTable.aspx", "EmployeeHolidays/EmployeeHolidaysTable.aspx");
        }
    }
}
