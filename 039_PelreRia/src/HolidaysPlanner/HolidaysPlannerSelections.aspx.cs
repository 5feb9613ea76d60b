/*
 * Collects the holiday planner's filters: location, department, date range and which categories to
 * show. It stores them in the session and makes the parent's HolidaysPlannerMonth frame reload.
 * OnInit wires the list and date events. The first request sets the captions and defaults the
 * range to the current month. For HR users or show-all users it also fills the location list and
 * pushes an initial selection. Every change handler ends in ReloadPlanner, which copies the
 * checkboxes and dates into the session before writing the reload script.
 */
#region Using

using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BusinessRules.IUsers;
using BusinessRules.Location;
using BusinessRules.SystemTables;
using BusinessRules.Common;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;
using BusinessRules.Employee;

#endregion //Using


namespace PelreRia.HolidaysPlanner
{
    public partial class HolidaysPlannerSelections : clsBasePage
    {
        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            ddlLocation.SelectedIndexChanged += new EventHandler(LocationSelectedIndexChanged);
            ddlDepartment.SelectedIndexChanged += new EventHandler(DepartmentSelectedIndexChanged);
            calStartDate.ValueChanged += new Infragistics.WebUI.WebSchedule.WebDateChooser.ValueChangedEventHandler(calStartDate_ValueChanged);
            calEndDate.ValueChanged += new Infragistics.WebUI.WebSchedule.WebDateChooser.ValueChangedEventHandler(calEndDate_ValueChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                ConfigureForm();
            }
        }

        #endregion //Event Handlers

        #region Private Methods

        private void ConfigureForm()
        {
            lblLocation.Text = Messages.MSG.LOCATION;
            ddlLocation.AutoPostBack = true;

            lblDepartment.Text = Messages.MSG.DEPARTMENT;

            lblStartDate.Text = Messages.MSG.START_DATE;
            // Subtracting today's day number and adding one gives the first of the month: on the
            // 17th, AddDays(-16) lands on the 1st.
            calStartDate.Value = DateTime.Today.AddDays(-DateTime.Today.Day + 1);
            WebDateChooserSetup(calStartDate, false, true);

            lblEndDate.Text = Messages.MSG.END_DATE;
            // One month after the first, less one day, is the last day of the month: a start of 1
            // February ends on 28 or 29 February.
            calEndDate.Value = Convert.ToDateTime(calStartDate.Value).AddMonths(1).AddDays(-1);
            WebDateChooserSetup(calEndDate, false, true);

            chkShowAbsences.Text = Messages.MSG.SHOW_ABSENCES;
            chkShowCourses.Text = Messages.MSG.SHOW_COURSES;
            chkShowHolidays.Text = Messages.MSG.SHOW_HOLIDAYS;

            clsUser cUser = new clsUser(SessionManager.Instance.IUserId);
            bool bEmployee = cUser.Profile.ProfileType.IsEmployee;
            bool bManager = cUser.Profile.ProfileType.IsManager || cUser.Profile.ProfileType.IsTeamLeader;
            // HR and show-all users are tested first, so they get the filters even when they are
            // also flagged as employees. Users who match none of the branches get no list filling
            // and no initial reload from here.
            if (cUser.Profile.ProfileType.IsHR || cUser.IsShowAllHolidays)
            {
                clsValidLocation.LoadDDL(ddlLocation, string.Empty, string.Empty, false, true);

                ddlDepartment.Items.Clear();
                // The spaced ALL text serves as both label and value, and SetupDepatmentDDL
                // compares its default against this exact string, so the spacing must match in
                // both places.
                ddlDepartment.Items.Add(new ListItem("-     ALL     -", "-     ALL     -"));
                ddlDepartment.AutoPostBack = true;
                // SelectedItem is null when the location list is empty, so this needs LoadDDL to
                // have added at least one location.
                SessionManager.Instance.SelectedDepartmentPlanner = ddlDepartment.SelectedItem.Value;
                SessionManager.Instance.SelectedLocationPlanner = ddlLocation.SelectedItem.Value;
                ReloadPlanner();                
            }
            else if (bEmployee)
            { // do not show ...
                lblDepartment.Visible = false;
                lblLocation.Visible = false;
                ddlDepartment.Visible = false;
                ddlLocation.Visible = false;
            }
            else if (bManager)
            {
                //HACK: To not breake the UI currently only HR users are authorised to see personnel features
                lblDepartment.Visible = false;
                lblLocation.Visible = false;
                ddlDepartment.Visible = false;
                ddlLocation.Visible = false;                
            }
            
        }

        /// <summary>
        /// Rebuilds the department list from the job rows at the selected location. Rows come
        /// ordered by departmentID, so repeats sit next to each other and lastDepartment drops
        /// them: ids 3, 3, 5 give two items. InNull puts the ALL item first, and InDefault selects
        /// the department whose code equals it.
        /// </summary>
        private void SetupDepatmentDDL(string InDefault, bool InNull)
        {
            clsEmployeeJobSet employeeJobSet = new clsEmployeeJobSet();
            DataTable cdt = new DataTable();
            string lastDepartment = string.Empty;

            employeeJobSet.Location = ddlLocation.SelectedItem.Value;
            employeeJobSet.OrderBy = "departmentID";
            cdt = employeeJobSet.CreateTable();

            ddlDepartment.Items.Clear();

            if (InNull)
                ddlDepartment.Items.Add(new ListItem("-     ALL     -", "-     ALL     -"));

            foreach (DataRow row in cdt.Rows)
            {
                if (lastDepartment != row["departmentID"].ToString())
                {
                    BusinessRules.Department.clsValidDepartment cuser = new BusinessRules.Department.clsValidDepartment(row["departmentID"].ToString());
                    ddlDepartment.Items.Add(new ListItem(cuser.DeptDesc, cuser.DeptCode));
                    if (cuser.DeptCode == InDefault)
                        ddlDepartment.SelectedIndex = ddlDepartment.Items.Count - 1;

                    lastDepartment = row["departmentID"].ToString();
                }
            }
            // Index 0 is the ALL item only when InNull added it; otherwise this selects the first
            // department.
            if (InDefault == "-     ALL     -")
                ddlDepartment.SelectedIndex = 0;
        }

        #endregion //Private Methods

        #region Event Methods

        protected void LocationSelectedIndexChanged(object sender, EventArgs e)
        {
            // A new location resets the department to ALL, and both session values are updated
            // before the planner reloads.
            SetupDepatmentDDL("-     ALL     -", true);
            SessionManager.Instance.SelectedDepartmentPlanner = ddlDepartment.SelectedItem.Value;
            SessionManager.Instance.SelectedLocationPlanner = ddlLocation.SelectedItem.Value;
            ReloadPlanner();
        }

        private void ReloadPlanner()
        {
            SessionManager.Instance.ShowAbsencesPlanner = chkShowAbsences.Checked;
            SessionManager.Instance.ShowCoursesPlanner = chkShowCourses.Checked;
            SessionManager.Instance.ShowHolidaysPlanner = chkShowHolidays.Checked;

            SessionManager.Instance.StartDatePlanner = Convert.ToDateTime(calStartDate.Value);
            SessionManager.Instance.EndDatePlanner = Convert.ToDateTime(calEndDate.Value);

            // The script runs in the browser and navigates the parent's HolidaysPlannerMonth frame
            // after the session values above have been stored.
            Response.Write("<script>parent.HolidaysPlannerMonth.location.href='HolidaysPlannerMonth.aspx';</script>");
        }

        /// <summary>
        /// Only the department is stored; the session's location keeps its last value.
        /// </summary>
        private void DepartmentSelectedIndexChanged(object sender, EventArgs e)
        {
            SessionManager.Instance.SelectedDepartmentPlanner = ddlDepartment.SelectedItem.Value;
            ReloadPlanner();
        }
        #endregion //Event Methods

        /// <summary>
        /// Each checkbox handler reloads with all three checkbox states, not only the one that
        /// changed.
        /// </summary>
        protected void chkShowAbsences_CheckedChanged(object sender, EventArgs e)
        {
            ReloadPlanner();
        }

        protected void chkShowCourses_CheckedChanged(object sender, EventArgs e)
        {
            ReloadPlanner();
        }

        protected void chkShowHolidays_CheckedChanged(object sender, EventArgs e)
        {
            ReloadPlanner();
        }

        void calEndDate_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            ReloadPlanner();
        }

        void calStartDate_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            ReloadPlanner();
        }
}
}
