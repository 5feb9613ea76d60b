/*
 * Sets which employee the session works on and builds the navigation list bar that loads that
 * employee's pages into a side frame. On the first request, OnLoad does these steps in order: it
 * stores the selected employee id, reloads the user's profile and sets the title. It then calls
 * ConfigureListBar, which reads the profile and the query string to decide which items to add.
 * Every item targets the EmployeeMain frame, so the list bar and the content frame work as one
 * screen. Pages opened there, such as the document viewer, read the selected id back from
 * SessionManager.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using PelreRia.Common.Classes;
using BusinessRules.IUsers;
using BusinessRules.Employee;
using Infragistics.WebUI.UltraWebListbar;
using SystemSettings;
using DataAccess;

namespace PelreRia.Employee 
{
    /// <summary>
    /// Page class for one employee record; it is built only through OnLoad and the ConfigureListBar
    /// helper.
    /// </summary>
    public class EmployeeMainFrame : clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebListbar.UltraWebListbar listBar;
        protected HtmlGenericControl EmployeeMain;

        /// <summary>
        /// Frame name that every list bar item targets; it must match the EmployeeMain frame
        /// control whose src OnLoad sets.
        /// </summary>
        string _TargetFrame = "EmployeeMain";
        /// <summary>
        /// Height in pixels given to each list bar item.
        /// </summary>
        int _ItemSize = 35;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Session state, the title and the list bar items are set only on the first request;
            // postbacks leave them as they are.
            if (!Page.IsPostBack)
            {
                if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    // HR/Manager is looking at another employee
                    SessionManager.Instance.SelectedEmployeeId = Convert.ToInt32(Request.QueryString["Id"]);
                    // Both branches reload the profile from the logged-in user before
                    // ConfigureListBar reads its ProfileType; Convert.ToInt32 above throws on a
                    // non-numeric Id.
                    SessionManager.Instance.IUsers.Profile = new clsUser(SessionManager.Instance.IUserId).Profile;
                }
                else
                {
                    // With no Id, the user's own employee record becomes the selected one.
                    SessionManager.Instance.SelectedEmployeeId = SessionManager.Instance.IUsers.Employee.Id;
                    SessionManager.Instance.IUsers.Profile = new clsUser(SessionManager.Instance.IUserId).Profile;
                }

                titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserGroup148np.png";

                // A zero id means there is no employee record, so the title shows the NEW message
                // instead of loading a clsEmployee.
                if(SessionManager.Instance.SelectedEmployeeId == 0)
                {
                    titleLabel.Text = ResourceManager.Messages.MSG.NEW;
                }
                else
                {
                    clsEmployee employee = new clsEmployee(SessionManager.Instance.SelectedEmployeeId);
                    titleLabel.Text = employee.Firstname + " " + employee.Surname;
                }

                // Must run after the profile reload above, because the team and change request
                // items depend on ProfileType.
                ConfigureListBar();

                // The content frame opens on the dashboard, the same page as the first list bar
                // item.
                EmployeeMain.Attributes.Add("src", UrlBase + "/Employee/EmployeeDashBoard.aspx");
            }

            // Runs on every request, postbacks included.
            listBar.Visible = true;
        }

        /// <summary>
        /// Builds a single group whose items appear in a fixed order: dashboard, team dashboard,
        /// personal details, emergency contact, contact information, absences, holidays, change
        /// requests and qualifications. Items differ only in text, image and target page, and each
        /// one loads into _TargetFrame.
        /// </summary>
        private void ConfigureListBar()
        {
            // isNew is true only when the query string has no Id, meaning the user is on their own
            // record. It decides where section visibility comes from and gates the team and change
            // request items.
            bool isNew = true;
            if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
            {
                isNew = false;
            }

            // Overwritten before each use below.
            bool isVisiable = true;

            listBar.Width = Unit.Percentage(100);
            listBar.Height = Unit.Percentage(100);
            listBar.BarWidth = Unit.Percentage(100);
            listBar.ImageDirectory = String.Empty;
            listBar.DefaultGroupStyle.Height = Unit.Percentage(100);
            listBar.DefaultGroupStyle.BorderStyle = BorderStyle.None;
            listBar.DefaultGroupStyle.BorderWidth = Unit.Pixel(0);

            Group group = new Group();
            group.Text = "";
            group.TextAlign = TextAlign.Left.ToString();
            group.TextAlign = TextAlign.Left.ToString();
            group.ItemSelectionStyle = ItemSelectionStyle.Dynamic;
            group.ImageTextAlign = ImageTextAlign.Right;
            group.GroupStyle.BackColor = Color.FromArgb(0xeff7ff);
            group.GroupStyle.BorderStyle = BorderStyle.None;

            // Add Item
            Item item = new Item();
            // The dashboard item has no condition, so it is always first.
            item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
            item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
            item.Text = ResourceManager.Messages.MSG.DASHBOARD;
            item.ToolTip = item.Text;
            item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=PDA 48 n p.png";
            item.TargetFrame = _TargetFrame;
            item.TargetUrl = UrlBase + "/Employee/EmployeeDashBoard.aspx";
            item.DefaultStyle.CssClass = "ListBarItem";
            item.SelectedStyle.CssClass = "ListBarSelectedItem";
            item.HoverStyle.CssClass = "ListBarItemHover";
            item.Align = TextAlign.Left.ToString();
            group.Items.Add(item);

            if (isNew)
            {
                // Team dashboard is offered only on the user's own record, and only to team
                // leaders or managers.
                if (SessionManager.Instance.IUsers.Profile.ProfileType.IsTeamLeader || SessionManager.Instance.IUsers.Profile.ProfileType.IsManager)
                {
                    // Add Team Item
                    item = new Item();
                    item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                    item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                    item.Text = ResourceManager.Messages.MSG.TEAM_DASHBOARD;
                    item.ToolTip = item.Text;
                    item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DashboardTeam48.png";
                    item.TargetFrame = _TargetFrame;
                    item.TargetUrl = UrlBase + "/Employee/TeamDashBoard.aspx";
                    item.DefaultStyle.CssClass = "ListBarItem";
                    item.SelectedStyle.CssClass = "ListBarSelectedItem";
                    item.HoverStyle.CssClass = "ListBarItemHover";
                    item.Align = TextAlign.Left.ToString();
                    group.Items.Add(item);
                }
            }

            if (isNew)
            {
                // On the user's own record, visibility comes from the application-wide employee
                // setting in clsAppConfig. When another employee is opened, it comes from the
                // logged-in user's IsShow flags. The same choice repeats for each optional section
                // below.
                isVisiable = clsAppConfig.IsShowPersonalDetailsEmployee;
            }
            else
            {
                isVisiable = SessionManager.Instance.IUsers.IsShowPersonalDetails;
            }

            if(isVisiable)
            {
                // Personal Details    
                item = new Item();
                item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                item.Text = ResourceManager.Messages.MSG.PERSONAL_DETAILS;
                item.ToolTip = item.Text;
                item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserGroup148np.png";
                item.TargetFrame = _TargetFrame;
                item.TargetUrl = UrlBase + "/Employee/EmployeeMainDetails.aspx";
                item.DefaultStyle.CssClass = "ListBarItem";
                item.SelectedStyle.CssClass = "ListBarSelectedItem";
                item.HoverStyle.CssClass = "ListBarItemHover";
                item.Align = TextAlign.Left.ToString();
                group.Items.Add(item);
            }

            if (isNew)
            {
                isVisiable = clsAppConfig.IsShowEmergencyContactEmployee;
            }
            else
            {
                isVisiable = SessionManager.Instance.IUsers.IsShowEmergencyContact;
            }

            if (isVisiable)
            {
                // Emergency Contact
                item = new Item();
                item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                item.Text = ResourceManager.Messages.MSG.EMERGENCY_CONTACT;
                item.ToolTip = item.Text;
                item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Browser Stop 48 n p.png";
                item.TargetFrame = _TargetFrame;
                item.TargetUrl = UrlBase + "/EmployeeEmergencyContacts/EmployeeEmergencyContacts.aspx";
                item.DefaultStyle.CssClass = "ListBarItem";
                item.SelectedStyle.CssClass = "ListBarSelectedItem";
                item.HoverStyle.CssClass = "ListBarItemHover";
                item.Align = TextAlign.Left.ToString();
                group.Items.Add(item);
            }

            if (isNew)
            {
                isVisiable = clsAppConfig.IsShowContactDetailsEmployee;
            }
            else
            {
                isVisiable = SessionManager.Instance.IUsers.IsShowContactDetails;
            }

            if (isVisiable)
            {
                // Contact Details
                item = new Item();
                item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                item.Text = ResourceManager.Messages.MSG.CONTACT_INFORMATION;
                item.ToolTip = item.Text;
                item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Contact 48 n p.png";
                item.TargetFrame = _TargetFrame;
                item.TargetUrl = UrlBase + "/EmployeeContacts/EmployeeContactsFrame.aspx";
                item.DefaultStyle.CssClass = "ListBarItem";
                item.SelectedStyle.CssClass = "ListBarSelectedItem";
                item.HoverStyle.CssClass = "ListBarItemHover";
                item.Align = TextAlign.Left.ToString();
                group.Items.Add(item);
            }

            if (isNew)
            {
                isVisiable = clsAppConfig.IsShowAbsencesEmployee;
            }
            else
            {
                isVisiable = SessionManager.Instance.IUsers.IsShowAbsences;
            }

            if (isVisiable)
            {
                // Absences
                item = new Item();
                item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                item.Text = ResourceManager.Messages.MSG.ABSENCES;
                item.ToolTip = item.Text;
                item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Appointment Contact 48 n p.png";
                item.TargetFrame = _TargetFrame;
                item.TargetUrl = UrlBase + "/EmployeeAbsence/EmployeeAbsenceFrame.aspx";
                item.DefaultStyle.CssClass = "ListBarItem";
                item.SelectedStyle.CssClass = "ListBarSelectedItem";
                item.HoverStyle.CssClass = "ListBarItemHover";
                item.Align = TextAlign.Left.ToString();
                group.Items.Add(item);
            }
            // Holidays
            item = new Item();
            // Holidays has no visibility check, so it is added in every case; its URL passes
            // book=1.
            item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
            item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
            item.Text = ResourceManager.Messages.MSG.REQUEST_HOLIDAYS;
            item.ToolTip = item.Text;
            item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar Edit 48 n p.png";
            item.TargetFrame = _TargetFrame;
            item.TargetUrl = UrlBase + "/EmployeeHolidaysRequest/EmployeeHolidayRequestSecondFrame.aspx?book=1";
            item.DefaultStyle.CssClass = "ListBarItem";
            item.SelectedStyle.CssClass = "ListBarSelectedItem";
            item.HoverStyle.CssClass = "ListBarItemHover";
            item.Align = TextAlign.Left.ToString();
            group.Items.Add(item);


            // Change requests appear only on the user's own record and only for managers; a team
            // leader who is not a manager does not get this item.
            if (isNew && SessionManager.Instance.IUsers.Profile.ProfileType.IsManager)
            {
                item = new Item();
                item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                item.Text = ResourceManager.Messages.MSG.EMPLOYEE_CHANGE_REQUESTS;
                item.ToolTip = item.Text;
                item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Options 1 48 n p.png";
                item.TargetFrame = _TargetFrame;
                item.TargetUrl = UrlBase + "/EmployeeChangeRequests/EmployeeChangeRequestsFrame.aspx";
                item.DefaultStyle.CssClass = "ListBarItem";
                item.SelectedStyle.CssClass = "ListBarSelectedItem";
                item.HoverStyle.CssClass = "ListBarItemHover";
                item.Align = TextAlign.Left.ToString();
                group.Items.Add(item);
            }

            if (isNew)
            {
                isVisiable = clsAppConfig.IsShowQualificationsEmployee;
            }
            else
            {
                isVisiable = SessionManager.Instance.IUsers.IsShowQualifications;
            }

            if (isVisiable)
            {
                // Qualification
                item = new Item();
                item.DefaultStyle.Height = Unit.Pixel(_ItemSize);
                item.DefaultStyle.Padding.Bottom = Unit.Pixel(15);
                item.Text = ResourceManager.Messages.MSG.QUALIFICATIONS;
                item.ToolTip = item.Text;
                item.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Certificate 48 n p.png";
                item.TargetFrame = _TargetFrame;
                item.TargetUrl = UrlBase + "/EmployeeQualifications/EmployeeQualificationsFrame.aspx";
                item.DefaultStyle.CssClass = "ListBarItem";
                item.SelectedStyle.CssClass = "ListBarSelectedItem";
                item.HoverStyle.CssClass = "ListBarItemHover";
                item.Align = TextAlign.Left.ToString();
                group.Items.Add(item);
            }

            // The group is added once, after all its items, so the list bar holds one group.
            listBar.Groups.Add(group);
        }

    }
}
