/*
 * Builds the frame page shown after login. On the first request only, it sets the title, the
 * logged-in label, the version label and the source of the main frame, then fills an Infragistics
 * menu and toolbar with links. The session profile's IsAdmin flag picks which pair of builders
 * runs. Admins get maintenance pages; other users get entries gated by the HR, manager,
 * team-leader and employee flags. Each entry opens its page in one of three named frames kept in
 * private fields, and nothing is rebuilt on a postback.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebToolbar;

using PelreRia.Common.Classes;
using BusinessRules.IUsers;
using BusinessRules.Common;

using SystemSettings;
using ResourceManager;
using ResourceManager.Messages;

namespace PelreRia.MainMenu
{
    public class MainMenu : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlTitle pageTitle;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Infragistics.WebUI.UltraWebNavigator.UltraWebMenu webMenu;
        protected System.Web.UI.WebControls.Label lblEmployee;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar webToolbar;
        protected System.Web.UI.WebControls.Label lblVersion;
        /// <summary>
        /// Frame element whose src attribute ConfigureForm sets, so the first page shown inside it
        /// depends on the kind of user.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl MainFrame;

        /// <summary>
        /// Frame name that most holiday, planner and search links load into, and the menu's default
        /// target set in both menu builders.
        /// </summary>
        private string _TARGET_FRAME = "EmployeeMain";
        /// <summary>
        /// Same text as the MainFrame control's field name; dashboard and admin maintenance links
        /// load here, replacing what ConfigureForm put in that frame.
        /// </summary>
        private string _MAIN_FRAME = "MainFrame";
        /// <summary>
        /// HTML target keyword for the whole browser window, used by every logout link so the login
        /// page is not shown inside a frame.
        /// </summary>
        private string _TOP_FRAME = "_top";

        /// <summary>
        /// Calls the base page's OnLoad first, then builds the page only on the initial GET; on
        /// postbacks no labels, menu items or toolbar buttons are added again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                // Runs before either builder and does its own admin check, which also accepts a
                // user with no employee record.
                ConfigureForm();

                // The menu and toolbar choice reads only IsAdmin, so a non-admin user without an
                // employee record gets the admin frame page from ConfigureForm but the ordinary
                // menu and toolbar.
                if (SessionManager.Instance.IUsers.Profile.ProfileType.IsAdmin)
                {
                    ConfigureMenuForAdmin();
                    ConfigureToolBarForAdmin();
                }
                else
                {
                    ConfigureMenu();
                    ConfigureToolBar();
                }
                

            }

        }

        /// <summary>
        /// Sets the tab title, the version label, the "Logged in as" label and the main frame's
        /// start page, all from constants, the session user and that user's employee record.
        /// </summary>
        private void ConfigureForm()
        {
            // Tab Title
            pageTitle.Text = clsAppConstant.APPLICATION_NAME;

            // Loads the user record by the session's user id; its Employee and Profile supply the
            // label text in the non-admin branch.
            clsUser User = new clsUser(SessionManager.Instance.IUserId);

            // The null check on Employee must come before the else branch reads Employee.KnownAs
            // and Employee.FullName, which would fail on a missing record.
            if (SessionManager.Instance.IUsers.Profile.ProfileType.IsAdmin || User.Employee == null)
            {
                // Admins and users without an employee record show the ADMIN profile value and get
                // the admin start page in the main frame.
                lblEmployee.Text = "Logged in as: " + clsProfileType.Values.ADMIN;
                MainFrame.Attributes.Add("src", UrlBase + "/MainMenu/AdminMenu.aspx");
            }
            else
            {
                // KnownAs is used when it has text; a null or empty value falls back to FullName,
                // and either way the user's profile type follows in parentheses.
                if (!string.IsNullOrEmpty(User.Employee.KnownAs))
                    lblEmployee.Text = "Logged in as: " + User.Employee.KnownAs + " (" + User.Profile.ProfileType + ")";
                else
                    lblEmployee.Text = "Logged in as: " + User.Employee.FullName + " (" + User.Profile.ProfileType + ")";

                // Non-admin users start on the employee dashboard frame, the same page the
                // Dashboard menu item and toolbar button open.
                MainFrame.Attributes.Add("src", UrlBase + "/Employee/EmployeeMainFrame.aspx");
            }

            lblVersion.Text = clsAppConstant.VERSION;
        }

        /// <summary>
        /// Appends holiday entries under the given parent item: a request entry for any profile
        /// that is not flagged as employee, then a planner entry in every case. Only ConfigureMenu
        /// calls it, and only for HR, manager or team leader profiles, so the employee check
        /// matters only if a profile carries the employee flag and one of those too.
        /// </summary>
        private void AddMenuHolidays(Item InItem)
        {
            Item LocalItem;

            // Holiday Request
            if (!SessionManager.Instance.IUsers.Profile.ProfileType.IsEmployee)
            {
                LocalItem = new Item();
                LocalItem.Text = MENU.HOLIDAY_REQUESTS;
                // Menu images are served by the ResMgr.aspx handler with a resource path and file
                // name in the query string, a pattern that every image link on this page follows.
                LocalItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request.gif";
                LocalItem.TargetFrame = _TARGET_FRAME;
                LocalItem.TargetUrl = UrlBase + "/EmployeeHolidaysRequest/EmployeeHolidaysRequestFrame.aspx";
                // Unlike the menu's default cursor set in ConfigureMenu, clickable leaf items show
                // a hand cursor.
                LocalItem.Style.Cursor = Cursors.Hand;
                InItem.Items.Add(LocalItem);

            }

            // Holiday Planner
            LocalItem = new Item();
            LocalItem.Text = MENU.HOLIDAY_PLANNER;
            LocalItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Planner.gif";
            LocalItem.TargetFrame = _TARGET_FRAME;
            LocalItem.TargetUrl = UrlBase + "/HolidaysPlanner/HolidaysPlannerFrame.aspx";
            LocalItem.Style.Cursor = Cursors.Hand;
            InItem.Items.Add(LocalItem);
        }

        /// <summary>
        /// Appends one "my department" item under the given parent that opens the employee search
        /// frame in the EmployeeMain frame.
        /// </summary>
        private void AddMenuEmployeeSearch(Item InItem)
        {
            Item LocalItem = new Item();
            LocalItem.Text = MENU.MY_DEPARTMENT;
            LocalItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=EmployeeSearch.gif";
            LocalItem.TargetFrame = _TARGET_FRAME;
            LocalItem.TargetUrl = UrlBase + "/EmployeeSearch/EmployeeFrame.aspx";
            LocalItem.Style.Cursor = Cursors.Hand;
            InItem.Items.Add(LocalItem);
        }

        /// <summary>
        /// Builds the non-admin menu. It sets the styles first, then adds a separator, a File group
        /// and an Employee group as top-level items. Which children each group gets depends on the
        /// session profile flags.
        /// </summary>
        private void ConfigureMenu()
        {
            /////////////////////////////////
            webMenu.ImageDirectory = "";
            webMenu.BorderWidth = Unit.Pixel(0);
            webMenu.Cursor = Infragistics.WebUI.Shared.Cursors.Default;
            webMenu.FileUrl = "";
            webMenu.TargetFrame = _TARGET_FRAME;
            webMenu.TargetUrl = "";
            webMenu.TopAligment = TextAlignment.Center;
            webMenu.HoverItemStyle.BackColor = Color.FromArgb(12376049);
            webMenu.HoverItemStyle.BorderColor = Color.FromArgb(2452660);
            webMenu.HoverItemStyle.BorderStyle = BorderStyle.Solid;
            webMenu.HoverItemStyle.BorderWidth = Unit.Pixel(1);
            webMenu.HoverItemStyle.Cursor = Infragistics.WebUI.Shared.Cursors.Default;
            webMenu.HoverItemStyle.ForeColor = Color.Black;
            webMenu.IslandStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            webMenu.IslandStyle.BorderColor = System.Drawing.Color.FromArgb(2452660);
            webMenu.IslandStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            webMenu.IslandStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webMenu.IslandStyle.Cursor = Infragistics.WebUI.Shared.Cursors.Default;
            webMenu.IslandStyle.Font.Name = "Tahoma";
            webMenu.IslandStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("8pt");
            webMenu.IslandStyle.ForeColor = Color.Black;
            webMenu.DisabledStyle.ForeColor = Color.LightGray;
            webMenu.ItemStyle.BorderColor = System.Drawing.Color.FromArgb(16185076);
            webMenu.ItemStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            webMenu.ItemStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webMenu.ItemStyle.ForeColor = System.Drawing.Color.FromArgb(2641560);
            webMenu.ItemStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("8pt");
            webMenu.SeparatorStyle.CustomRules = "background-repeat:repeat-x; ";
            webMenu.ExpandEffects.ShadowColor = System.Drawing.Color.Gray;

            webMenu.ExpandEffects.Type = ExpandEffectType.Shadow;
            webMenu.TopSelectedStyle.BackColor = System.Drawing.Color.FromArgb(13092810);
            webMenu.TopSelectedStyle.BorderColor = System.Drawing.Color.Black;
            webMenu.TopSelectedStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            webMenu.TopSelectedStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webMenu.TopSelectedStyle.ForeColor = Color.Black;

            /////////////////////////////////
            Item LocalItem = new Item();
            // An item with Separator set and no text is added ahead of the File group, so it is
            // the first top-level entry.
            LocalItem.Separator = true;
            webMenu.Items.Add(LocalItem);

            // File
            LocalItem = new Item();
            LocalItem.Text = MENU.FILE;
            // The File group has no target URL, so it acts only as a parent for the items added
            // below.
            LocalItem.HoverClass = "Body";

            // Add Holiday Request and planner
            if (SessionManager.Instance.IUsers.Profile.ProfileType.IsHR ||
                SessionManager.Instance.IUsers.Profile.ProfileType.IsManager ||
                SessionManager.Instance.IUsers.Profile.ProfileType.IsTeamLeader)
            {
                // HR, manager and team leader profiles get holiday items; other profiles see only
                // Logout under File.
                AddMenuHolidays(LocalItem);
            }

            // Logout
            Item FileItem = new Item();
            FileItem.Text = MENU.LOGOUT;
            FileItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Logout.gif";
            FileItem.TargetFrame = _TOP_FRAME;
            // The current tick count is added as a query value so each rendered page gets a
            // distinct logout URL. The value is fixed when the menu is built, not when the link is
            // clicked.
            FileItem.TargetUrl = "../Login/Logout.aspx?time=" + System.DateTime.Now.Ticks.ToString();
            // The logout item is added after any holiday items, so it is always last under File.
            LocalItem.Items.Add(FileItem);

            webMenu.Items.Add(LocalItem);

            // Employee
            LocalItem = new Item();
            LocalItem.Text = MSG.EMPLOYEE;
            LocalItem.HoverClass = "Body";

            // Employee Dashboard
            FileItem = new Item();
            FileItem.Text = MENU.DASHBOARD;
            FileItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Dashboard16.gif";
            // Dashboard targets MainFrame rather than EmployeeMain, so it reloads the whole
            // employee frame page set up by ConfigureForm.
            FileItem.TargetFrame = _MAIN_FRAME;
            FileItem.TargetUrl = UrlBase + "/Employee/EmployeeMainFrame.aspx";
            FileItem.Style.Cursor = Cursors.Hand;
            FileItem.HoverClass = "Body";
            LocalItem.Items.Add(FileItem);

            // Add Employee Search
            if (SessionManager.Instance.IUsers.Profile.ProfileType.IsHR ||
                SessionManager.Instance.IUsers.Profile.ProfileType.IsTeamLeader ||
                SessionManager.Instance.IUsers.Profile.ProfileType.IsManager)
            {
                // Same three flags as the holiday check above, in a different order, so the same
                // profiles see both the holiday and the search entries.
                AddMenuEmployeeSearch(LocalItem);
            }

            webMenu.Items.Add(LocalItem);
        }

        /// <summary>
        /// Builds the admin menu with the same base styles as ConfigureMenu, but without the hover
        /// style, separator rule or shadow expand effect. Its items are a separator, a File group
        /// with Delete Requests and Logout, and a System group of maintenance pages that all open
        /// in MainFrame.
        /// </summary>
        private void ConfigureMenuForAdmin()
        {
            /////////////////////////////////
            webMenu.ImageDirectory = "";
            webMenu.BorderWidth = Unit.Pixel(0);
            webMenu.Cursor = Infragistics.WebUI.Shared.Cursors.Default;
            webMenu.FileUrl = "";
            webMenu.TargetFrame = _TARGET_FRAME;
            webMenu.TargetUrl = "";
            webMenu.TopAligment = TextAlignment.Center;
            webMenu.IslandStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            webMenu.IslandStyle.BorderColor = System.Drawing.Color.FromArgb(2452660);
            webMenu.IslandStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            webMenu.IslandStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webMenu.IslandStyle.Cursor = Infragistics.WebUI.Shared.Cursors.Default;
            webMenu.IslandStyle.Font.Name = "Tahoma";
            webMenu.IslandStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("8pt");
            webMenu.IslandStyle.ForeColor = Color.Black;
            webMenu.DisabledStyle.ForeColor = Color.LightGray;
            webMenu.ItemStyle.BorderColor = System.Drawing.Color.FromArgb(16185076);
            webMenu.ItemStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            webMenu.ItemStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webMenu.ItemStyle.ForeColor = System.Drawing.Color.FromArgb(2641560);
            webMenu.ItemStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("8pt");

            webMenu.TopSelectedStyle.BackColor = System.Drawing.Color.FromArgb(13092810);
            webMenu.TopSelectedStyle.BorderColor = System.Drawing.Color.Black;
            webMenu.TopSelectedStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            webMenu.TopSelectedStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webMenu.TopSelectedStyle.ForeColor = Color.Black;

            /////////////////////////////////

            Item LocalItem = new Item();
            LocalItem.Separator = true;
            webMenu.Items.Add(LocalItem);

            // File
            LocalItem = new Item();
            LocalItem.Text = MENU.FILE;
            LocalItem.HoverClass = "Body";

            // Delete Requests
            Item FileItem = new Item();
            FileItem.Text = MENU.DELETE_REQUESTS;
            FileItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Delete_16.gif";
            FileItem.TargetFrame = _TARGET_FRAME;
            // Delete Requests uses the EmployeeMain target like the non-admin holiday links,
            // unlike the System items below, which use MainFrame.
            FileItem.TargetUrl = UrlBase + "/EmployeeHolidaysRequest/DeleteRequests.aspx";
            FileItem.Style.Cursor = Cursors.Hand;
            FileItem.HoverClass = "Body";
            LocalItem.Items.Add(FileItem);

            // logout
            FileItem = new Item();
            FileItem.Text = MENU.LOGOUT;
            FileItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Logout.gif";
            FileItem.TargetFrame = _TOP_FRAME;
            FileItem.TargetUrl = "../Login/Logout.aspx?time=" + System.DateTime.Now.Ticks.ToString();
            FileItem.Style.Cursor = Cursors.Hand;
            FileItem.HoverClass = "Body";
            LocalItem.Items.Add(FileItem);

            webMenu.Items.Add(LocalItem);

            //////// System
            LocalItem = new Item();
            LocalItem.Text = MSG.SYSTEM;
            LocalItem.HoverClass = "Body";

            Item SubItem = new Item();
            // SMTH_MAINTENANCE is used as a format string whose placeholder takes the entity name,
            // so the same template labels the request-group and user entries.
            SubItem.Text = string.Format(MSG.SMTH_MAINTENANCE, MSG.REQUEST_GROUP);
            SubItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Request.gif";

            SubItem.TargetUrl = UrlBase + "/RequestGroups/RequestGroupsFrame.aspx";

            SubItem.TargetFrame = _MAIN_FRAME;
            // Items in the System group set the cursor through Styles, while the other items on
            // this page use Style.
            SubItem.Styles.Cursor = Cursors.Hand;
            SubItem.HoverClass = "Body";

            LocalItem.Items.Add(SubItem);

            // User Maintenance
            SubItem = new Item();
            SubItem.Text = string.Format(MSG.SMTH_MAINTENANCE, MSG.USER);
            SubItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Add User 16 n g.gif";
            SubItem.Styles.Cursor = Cursors.Hand;
            SubItem.HoverClass = "Body";
            SubItem.TargetFrame = _MAIN_FRAME;

            // Add Profile Maintenance
            Item SubSubItem = new Item();

            SubSubItem.TargetFrame = _MAIN_FRAME;
            SubSubItem.Text = MSG.PROFILES;
            SubSubItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=User Group 1 16 n g.gif";
            SubSubItem.TargetUrl = UrlBase + "/IProfile/IProfileFrame.aspx";
            SubSubItem.Style.Cursor = Cursors.Hand;
            SubSubItem.HoverClass = "Body";

            SubItem.Items.Add(SubSubItem);

            //Add User Maintenance
            SubSubItem = new Item();

            SubSubItem.TargetFrame = _MAIN_FRAME;
            SubSubItem.Text = MSG.USERS;
            SubSubItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Add User 16 n g.gif";
            SubSubItem.TargetUrl = UrlBase + "/IUsers/IUsersFrame.aspx";
            SubSubItem.Style.Cursor = Cursors.Hand;
            SubSubItem.HoverClass = "Body";

            SubItem.Items.Add(SubSubItem);

            // The user submenu is attached only after both children are in it, keeping Profiles
            // above Users.
            LocalItem.Items.Add(SubItem);

            // Email Settings
            SubItem = new Item();
            SubItem.Text = MENU.EMAIL_SERVER_SETTINGS;
            SubItem.TargetFrame = _MAIN_FRAME;
            SubItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Server 16 n g.gif";
            SubItem.Styles.Cursor = Cursors.Hand;
            SubItem.HoverClass = "Body";
            SubItem.TargetUrl = UrlBase + "/EmailSettings/EmailSettings.aspx";

            LocalItem.Items.Add(SubItem);

            // Templates
            SubItem = new Item();
            SubItem.Text = MSG.EMAIL_TEMPLATES;
            SubItem.TargetFrame = _MAIN_FRAME;
            SubItem.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Mail Opened 16 n g.gif";
            SubItem.Styles.Cursor = Cursors.Hand;
            SubItem.HoverClass = "Body";
            SubItem.TargetUrl = UrlBase + "/EmailTemplates/EmailTemplatesFrame.aspx";

            LocalItem.Items.Add(SubItem);

            webMenu.Items.Add(LocalItem);
        }

        /// <summary>
        /// Styles the toolbar for admins, with narrower 75px default items, then adds a separator,
        /// an Admin Menu button, another separator, Logout and a closing separator.
        /// </summary>
        private void ConfigureToolBarForAdmin()
        {
            webToolbar.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("8pt");
            webToolbar.ItemWidthDefault = System.Web.UI.WebControls.Unit.Parse("75px");
            webToolbar.Height = System.Web.UI.WebControls.Unit.Parse("22px");
            webToolbar.Font.Name = "Tahoma";
            webToolbar.ForeColor = System.Drawing.Color.FromArgb(2641560);
            webToolbar.HoverStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.HoverStyle.Cursor = Infragistics.WebUI.Shared.Cursors.Hand;
            webToolbar.HoverStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webToolbar.HoverStyle.TextAlign = Infragistics.WebUI.UltraWebToolbar.TextAlign.Center;
            webToolbar.DefaultStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(2641560);
            webToolbar.SelectedStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.SelectedStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webToolbar.ImageDirectory = "";


            TBarButton TBB;

            ///////////////////////////////////
            TBSeparator TBSep = new TBSeparator();
            TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
            webToolbar.Items.Add(TBSep);

            // Admin Menu
            TBB = new TBarButton();
            TBB.Text = MENU.ADMIN_MENU;
            TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
            TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Admin.gif";
            TBB.ToolTip = TOOLTIP.ADMIN_MENU;
            TBB.TargetFrame = _MAIN_FRAME;
            // Unlike the other links, this URL is relative with no UrlBase, so it resolves against
            // this page's folder, the same AdminMenu.aspx that ConfigureForm loads into MainFrame.
            TBB.TargetURL = "AdminMenu.aspx";
            webToolbar.Items.Add(TBB);

            TBSep = new TBSeparator();
            TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
            webToolbar.Items.Add(TBSep);
            ///////////////////////////////////            


            // Logout
            TBB = new TBarButton();
            TBB.Text = MENU.LOGOUT;
            TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
            TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Exit Door 1 48 n p.png";
            TBB.ToolTip = TOOLTIP.LOGOUT;
            TBB.TargetFrame = _TOP_FRAME;
            // Same tick-stamped logout URL as the menu's, opened in the top window.
            TBB.TargetURL = "../Login/Logout.aspx?time=" + System.DateTime.Now.Ticks.ToString();
            webToolbar.Items.Add(TBB);

            TBSep = new TBSeparator();
            TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
            webToolbar.Items.Add(TBSep);
        }

        /// <summary>
        /// Styles the non-admin toolbar, with 110px default items, then adds buttons in order:
        /// holiday buttons, Dashboard, the department search button, Logout, with separators
        /// between the groups. Which buttons appear depends on the username and the profile flags.
        /// </summary>
        private void ConfigureToolBar()
        {
            webToolbar.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("8pt");
            webToolbar.ItemWidthDefault = System.Web.UI.WebControls.Unit.Parse("110px");
            webToolbar.Height = System.Web.UI.WebControls.Unit.Parse("22px");
            webToolbar.Font.Name = "Tahoma";
            webToolbar.ForeColor = System.Drawing.Color.FromArgb(2641560);
            webToolbar.HoverStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.HoverStyle.Cursor = Infragistics.WebUI.Shared.Cursors.Hand;
            webToolbar.HoverStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webToolbar.HoverStyle.TextAlign = Infragistics.WebUI.UltraWebToolbar.TextAlign.Center;
            webToolbar.DefaultStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(2641560);
            webToolbar.SelectedStyle.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            webToolbar.SelectedStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px");
            webToolbar.ImageDirectory = "";


            TBarButton TBB;

            ///////////////////////////////////
            TBSeparator TBSep = new TBSeparator();
            TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
            webToolbar.Items.Add(TBSep);
            ///////////////////////////////////

            // after logging in as Admin.. can't do anything
            if (SessionManager.Instance.IUsers.Username == "ADMIN")
            {
                return;
            }


            // Holiday Request and Planner - Employee can view only holiday planners - not holiday requests
            if (SessionManager.Instance.IUsers.Profile.ProfileType.IsHR || SessionManager.Instance.IUsers.Profile.ProfileType.IsManager || SessionManager.Instance.IUsers.Profile.ProfileType.IsTeamLeader || SessionManager.Instance.IUsers.Profile.ProfileType.IsEmployee)
            {
                // Holiday Request
                if (!SessionManager.Instance.IUsers.Profile.ProfileType.IsEmployee)
                {
                    TBB = new TBarButton();
                    TBB.Text = MENU.ACTION_HOLIDAY_REQUESTS;
                    TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
                    TBB.SelectedStyle.CssClass = "ListBarSelectedItem";
                    TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Clipboard and Pencil 48 n p.png";
                    TBB.ToolTip = TOOLTIP.HOLIDAY_REQUESTS;
                    TBB.TargetFrame = _TARGET_FRAME;
                    TBB.TargetURL = UrlBase + "/EmployeeHolidaysRequest/EmployeeHolidaysRequestFrame.aspx";
                    webToolbar.Items.Add(TBB);
                }

                TBB = new TBarButton();
                TBB.Text = MENU.HOLIDAY_PLANNER;
                TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
                TBB.SelectedStyle.CssClass = "ListBarSelectedItem";
                TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Appointment 48 n p.png";
                TBB.ToolTip = TOOLTIP.HOLIDAY_PLANNER;
                TBB.TargetFrame = _TARGET_FRAME;
                TBB.TargetURL = UrlBase + "/HolidaysPlanner/HolidaysPlannerFrame.aspx";
                webToolbar.Items.Add(TBB);

                ///////////////////////////////////
                TBSep = new TBSeparator();
                TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
                webToolbar.Items.Add(TBSep);
                ///////////////////////////////////
            }


            // Employee Dashboard
            TBB = new TBarButton();
            TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
            TBB.Text = MSG.DASHBOARD;
            TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=PDA 48 n p.png";
            TBB.SelectedStyle.CssClass = "ListBarSelectedItem";
            TBB.ToolTip = TOOLTIP.OPEN_EMPLOYEE;
            TBB.TargetFrame = _MAIN_FRAME;
            TBB.TargetURL = UrlBase + "/Employee/EmployeeMainFrame.aspx";
            webToolbar.Items.Add(TBB);

            // Employee Search
            if (SessionManager.Instance.IUsers.Profile.ProfileType.IsHR ||
                SessionManager.Instance.IUsers.Profile.ProfileType.IsTeamLeader ||
                SessionManager.Instance.IUsers.Profile.ProfileType.IsManager)
            {
                // The department search button shows for HR, team leader and manager profiles, the
                // same set as the menu's Employee Search entry.
                TBB = new TBarButton();
                TBB.Text = MENU.MY_DEPARTMENT;
                TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
                // The hover image is the same file as the normal image, so this button looks the
                // same on hover.
                TBB.HoverImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=View User 3 48 n p.png";
                TBB.SelectedStyle.CssClass = "ListBarSelectedItem";
                TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=View User 3 48 n p.png";
                TBB.ToolTip = string.Format(TOOLTIP.SMTH_SEARCH, TOOLTIP.EMPLOYEE);
                TBB.TargetFrame = _TARGET_FRAME;
                TBB.TargetURL = UrlBase + "/EmployeeSearch/EmployeeFrame.aspx";
                webToolbar.Items.Add(TBB);
            }

            ///////////////////////////////////
            TBSep = new TBSeparator();
            TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
            webToolbar.Items.Add(TBSep);
            ///////////////////////////////////


            // Logout
            TBB = new TBarButton();
            TBB.Text = MENU.LOGOUT;
            TBB.DefaultStyle.CssClass = "InfragisticsMenu_DefaultStyle";
            // Logout, unlike the other buttons, swaps to a different image on hover.
            TBB.HoverImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Exit Door 1 48 h p.png";
            TBB.SelectedStyle.CssClass = "ListBarSelectedItem";
            TBB.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Exit Door 1 48 n p.png";
            TBB.ToolTip = TOOLTIP.LOGOUT;
            TBB.TargetFrame = _TOP_FRAME;
            // Opens in the top window with the tick value taken when the toolbar was built; the
            // closing separator added after it ends the toolbar.
            TBB.TargetURL = "../Login/Logout.aspx?time=" + System.DateTime.Now.Ticks.ToString();
            webToolbar.Items.Add(TBB);

            ///////////////////////////////////
            TBSep = new TBSeparator();
            TBSep.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Divider.gif";
            webToolbar.Items.Add(TBSep);
            ///////////////////////////////////

        }

    }
}
