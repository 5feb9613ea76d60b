using System.Collections.Generic;
using Xunit;

namespace WebApp.Tests
{
    [Collection("web site")]
    public class LoginTests
    {
        private readonly WebSite _site;

        public LoginTests(WebSite site)
        {
            _site = site;
        }

        [Fact]
        public void AdminLogsInToTheAdminMenu()
        {
            Browser browser = _site.LogIn("ADMIN", "ADMIN");
            Page menu = browser.Get("MainMenu/MainMenu.aspx");
            Assert.Contains("/MainMenu/AdminMenu.aspx", menu.Html);
            Assert.Equal(200, browser.Get("MainMenu/AdminMenu.aspx").Status);
        }

        [Fact]
        public void EmployeeLogsInToTheEmployeeWorkspace()
        {
            Browser browser = _site.LogIn(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Page menu = browser.Get("MainMenu/MainMenu.aspx");
            Assert.Contains("/Employee/EmployeeMainFrame.aspx", menu.Html);
            Page frame = browser.Get("Employee/EmployeeMainFrame.aspx");
            Assert.Contains("EmployeeDashBoard.aspx", frame.Html);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Browser browser = new Browser(_site.BaseUrl);
            Page login = browser.Get("Login/Login.aspx");
            Page again = browser.Post(login, "btnLogin", new Dictionary<string, string> { { "txtUserName", WebSite.EmployeeUser }, { "txtPassword", "pear" } });
            Assert.Contains("Login/Login.aspx", again.Url);
            Assert.Contains("MsgBoxTextMessage=\"" + ResourceManager.Messages.ERROR.WRONG_PASSWORD, again.Html);
            // no session: a page behind the login sends the browser back to it
            Assert.Contains("top.location.href='" + _site.BaseUrl + "Login/Login.aspx'", browser.Get("Employee/EmployeeMainDetails.aspx").Html);
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            Browser browser = _site.LogIn(WebSite.EmployeeUser, WebSite.EmployeePassword);
            Page logout = browser.Get("Login/Logout.aspx?time=1");
            Assert.Contains("Login/Login.aspx", logout.Url);
            Assert.Contains("top.location.href=", browser.Get("Employee/EmployeeMainDetails.aspx").Html);
        }
    }
}
