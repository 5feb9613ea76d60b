/*
 * Renders a month view of staff leave on a calendar control for the signed-in user. On the first
 * request it opens the data managers, fills and hides filter controls according to the user's
 * profile, and binds the calendar. BindData picks the employee ids the user may see, through
 * GetIDs or the current employee's department jobs. It then merges holiday, absence and training
 * rows for the selected month into one DataTable with a fixed column set. Filter choices, flags
 * and the bound table are passed through SessionManager. Page state is also kept in session
 * instead of in the page.
 */
namespace PelreRia.HolidaysPlanner
{
    #region

    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.WebControls;

    using BusinessRules;
    using BusinessRules.Department;
    using BusinessRules.Employee;
    using BusinessRules.IUsers;
    using BusinessRules.SystemTables;

    using DataAccess.Common;

    using Calrinix.Ado;
    using Calrinix.Data;
    using Calrinix.Data.Enums;
    using Calrinix.Data.Interfaces;

    using Infragistics.WebUI.WebSchedule;

    using Mediachase.Web.UI.WebControls;

    using ResourceManager;
    using ResourceManager.Messages;

    using PelreRia.Common.Classes;

    using SystemSettings;

    #endregion

    /// <summary>
    /// HolidaysPlannerMonth class
    /// </summary>
    public partial class HolidaysPlannerMonth : clsBasePage
    {
        #region Fields

        /// <summary>
        /// Created in SetupDataManagers. It is not persisted across postbacks, so BindData
        /// recreates it before use.
        /// </summary>
        private AdoConnectionManager adoManager;

        /// <summary>
        /// Used to populate the filter dropdowns, to look up the Holiday and Absence option ids,
        /// and to turn reason ids into text.
        /// </summary>
        private IOptionManagerAdo optionManager;

        /// <summary>
        /// Gives the current employee's latest job and the full job list for the department filter
        /// in BindData, and the department id used for manager hierarchies in GetIDs.
        /// </summary>
        private IEmployeeJobManagerAdo jobManager;

        #endregion

        #region Methods

        /// <summary>
        /// The load page state from persistence medium.
        /// </summary>
        /// <returns>
        /// An <see cref="object"/>.
        /// </returns>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            // Page state is read back from a session entry keyed by the class name. Every instance
            // of this page in one session therefore shares the same entry.
            return this.Session[this.GetType().Name];
        }

        /// <summary>
        /// The save page state to persistence medium.
        /// </summary>
        /// <param name="viewState">
        /// The view state.
        /// </param>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // Session.Add replaces any existing entry under the same key, so only the latest state
            // is kept.
            this.Session.Add(this.GetType().Name, viewState);
        }

        /// <summary>
        /// The on init.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Both month buttons share one handler, which tells them apart by their display text.
            this.DecMonth.Click += this.Month_Click;
            this.IncMonth.Click += this.Month_Click;
            this.ddlLocation.SelectedIndexChanged += this.LocationSelectedIndexChanged;
            this.ddlDepartment.SelectedIndexChanged += this.DepartmentSelectedIndexChanged;
            this.calDate.ValueChanged += this.calDate_ValueChanged;
            this.chkShowHolsInDepartment.CheckedChanged += this.chkShowHolsInDepartment_CheckedChanged;
        }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Initial setup runs only on the first request. Postbacks rely on the event handlers,
            // each of which ends in BindData.
            if (!this.Page.IsPostBack)
            {
                // Must run before ConfigureForm, which uses optionManager to fill the dropdowns
                // and ends by calling ReloadPlanner and so BindData.
                this.SetupDataManagers();
                this.ConfigureForm();
                // SelectedDate is set before ConfigureCalendar because that method formats the
                // month label from it.
                this.Calendar.SelectedDate = DateTime.Today;
                this.ConfigureCalendar();

                this.Calendar.ViewType = CalendarViewType.Month;
                this.BindData();
            }
        }

        /// <summary>
        /// The setup data managers.
        /// </summary>
        private void SetupDataManagers()
        {
            this.adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
            this.optionManager = this.adoManager.getOptionManagerAdo();
            this.jobManager = this.adoManager.getEmployeeJobManagerAdo();
        }

        /// <summary>
        /// The configure form.
        /// </summary>
        private void ConfigureForm()
        {
            this.lblLocation.Text = MSG.LOCATION;
            this.ddlLocation.AutoPostBack = true;

            this.lblDepartment.Text = MSG.DEPARTMENT;

            this.lblDate.Text = MSG.DATE;
            this.calDate.Value = DateTime.Today;
            // calDate is set to today before ReloadPlanner reads it. BindData derives the month
            // range from this value, not from Calendar.SelectedDate.
            this.WebDateChooserSetup(this.calDate, false, true);

            if (clsAppConfig.HolidayPlannerShowAbsences)
            {
                this.chkShowAbsences.Text = MSG.SHOW_ABSENCES;
            }
            else
            {
                this.chkShowAbsences.Visible = false;
            }

            if (clsAppConfig.HolidayPlannerShowCourses)
            {
                this.chkShowCourses.Text = MSG.SHOW_COURSES;
            }
            else
            {
                this.chkShowCourses.Visible = false;
            }

            this.chkShowHolidays.Text = MSG.SHOW_HOLIDAYS;

            // The holidays checkbox is hidden when the courses box is hidden and absences are
            // disabled in configuration, leaving holidays as the only layer.
            if (this.chkShowCourses.Visible == false && clsAppConfig.HolidayPlannerShowAbsences == false)
            {
                this.chkShowHolidays.Visible = false;
            }

            // Get user and permission level of user.
            var user = new clsUser(SessionManager.Instance.IUserId);
            bool isUserProfileEmployee = user.Profile.ProfileType.IsEmployee;
            bool isUserProfileManager = user.Profile.ProfileType.IsManager || user.Profile.ProfileType.IsTeamLeader;

            this.lblDate.Visible = false;
            this.calDate.Visible = false;

            // Both dropdowns are filled before the role branches, so the HR branch can read their
            // initial selections.
            this.PopulateDataOptionComboBox(this.optionManager, this.ddlDepartment, DataOptionType.EmployeeDepartment);
            this.PopulateDataOptionComboBox(this.optionManager, this.ddlLocation, DataOptionType.EmployeeLocation);

            // HR or show-all users are tested first, so a user who also has an employee or manager
            // profile gets the full filter view.
            if (user.Profile.ProfileType.IsHR || user.IsShowAllHolidays)
            {
                this.chkShowHolsInDepartment.Visible = false;

                this.ddlDepartment.AutoPostBack = true;

                if (this.ddlDepartment.Items.Count > 0)
                {
                    // Seeding the session with the first selections gives GetIDs non-empty filter
                    // values on the first bind. With an empty dropdown the session value is left
                    // as it was.
                    SessionManager.Instance.SelectedDepartmentPlanner = this.ddlDepartment.SelectedItem.Value;
                }

                if (this.ddlLocation.Items.Count > 0)
                {
                    SessionManager.Instance.SelectedLocationPlanner = this.ddlLocation.SelectedItem.Value;
                }
            }
            else if (isUserProfileEmployee)
            {
                this.lblDepartment.Visible = false;
                this.lblLocation.Visible = false;

                this.ddlDepartment.Visible = false;
                this.ddlLocation.Visible = false;

                this.chkShowHolsInDepartment.Visible = true;
            }
            else if (isUserProfileManager)
            {
                this.lblDepartment.Visible = false;
                this.lblLocation.Visible = false;

                this.ddlDepartment.Visible = false;
                this.ddlLocation.Visible = false;
                this.chkShowHolsInDepartment.Visible = false;
            }

            this.ReloadPlanner();
        }

        /// <summary>
        /// The configure calendar.
        /// </summary>
        private void ConfigureCalendar()
        {
            this.DecMonth.Text = MSG.PREV_MONTH;
            this.IncMonth.Text = MSG.NEXT_MONTH;
            // Formats as full month name, a comma and a four-digit year.
            this.lblMonth.Text = this.Calendar.SelectedDate.ToString("MMMM, yyyy");
        }

        /// <summary>
        /// The bind data.
        /// </summary>
        private void BindData()
        {
            // Recreated on each call because the manager fields do not survive postbacks and
            // handlers call BindData directly.
            this.SetupDataManagers();
            this.Calendar.Font.Name = "Tahoma";
            this.Calendar.Font.Size = FontUnit.Point(8);
            this.Calendar.MoreItemsText = "...";
            this.Calendar.MaxDisplayedItems = 100;
            this.Calendar.UseShadows = false;
            this.Calendar.SpanType = CalendarSpanType.First;
            this.Calendar.Palette = CalendarColorPalette.DarkAndLight;

            // Get dataset of holidays
            var employeeHolidayRequestSet = new clsEmployeeHolidaysRequestSet();

            var user = new clsUser(SessionManager.Instance.IUserId);

            if (user.Profile.ProfileType.IsEmployee)
            {
                // For employees with team or all rights the list comes from GetIDs. An empty list
                // falls back to the employee's own id.
                if (user.IsShowTeamHolidays || user.IsShowAllHolidays)
                {
                    // team view
                    // bind to people who report to employee
                    string empStr = this.GetIDs();
                    if (empStr == string.Empty)
                    {
                        employeeHolidayRequestSet.EmpId = SessionManager.Instance.EmployeeId;
                    }
                    else
                    {
                        employeeHolidayRequestSet.EmpIds_IN = empStr;
                    }
                }
                else if (this.chkShowHolsInDepartment.Checked)
                {
                    // The department view uses the employee's latest job to find the department.
                    // All jobs in that department count if their end date is today or unset
                    // (DateTime.MinValue).
                    EmployeeJobData latestEmployeeJob = this.jobManager.getLatestJob(SessionManager.Instance.EmployeeId);
                    if (latestEmployeeJob != null)
                    {
                        long employeeDepartmentId = latestEmployeeJob.getDepartmentID();

                        // cost centres
                        ArrayList employeeJobs = this.jobManager.getJobList();

                        if (employeeJobs != null && employeeJobs.Count > 0)
                        {
                            string ids = string.Empty;
                            foreach (EmployeeJobData current in employeeJobs)
                            {
                                if (current.getDepartmentID() == employeeDepartmentId)
                                {
                                    if (current.getEndDate().Equals(DateTime.Today)
                                        || current.getEndDate() == DateTime.MinValue)
                                    {
                                        // Ids are joined with ", ": matching jobs for ids 12 and
                                        // 15 give "12, 15". With no match EmpIds_IN is left unset
                                        // and EmpId keeps whatever value the set already holds.
                                        if (string.IsNullOrEmpty(ids))
                                        {
                                            ids += current.getCalrinixID().ToString();
                                        }
                                        else
                                        {
                                            ids = ids + ", " + current.getCalrinixID().ToString();
                                        }
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(ids))
                            {
                                employeeHolidayRequestSet.EmpIds_IN = ids;
                            }
                        }
                    }
                }
                else
                {
                    // employee view
                    employeeHolidayRequestSet.EmpId = SessionManager.Instance.IUsers.Employee.Id;
                }
            }
            else
            {
                // manager or hr view
                string empStr = this.GetIDs();
                // For managers and HR an empty id list becomes the single id -1 instead of an
                // empty filter.
                if (empStr == string.Empty)
                {
                    employeeHolidayRequestSet.EmpId = -1;
                }
                else
                {
                    employeeHolidayRequestSet.EmpIds_IN = empStr;
                }
            }

            // A hidden checkbox counts as unchecked whatever its stored state.
            bool chkShowAbsences = this.chkShowAbsences.Visible ? this.chkShowAbsences.Checked : false;
            bool chkShowCourses = this.chkShowCourses.Visible ? this.chkShowCourses.Checked : false;

            var dtSelectedDate = Convert.ToDateTime(this.calDate.Value);
            // The range covers the whole month of calDate. For a February in a leap year
            // DaysInMonth is 29, so the range runs from the 1st to the 29th.
            int daysInMonth = DateTime.DaysInMonth(dtSelectedDate.Year, dtSelectedDate.Month);
            var startMonthDate = new DateTime(dtSelectedDate.Year, dtSelectedDate.Month, 1);
            var endMonthDate = new DateTime(dtSelectedDate.Year, dtSelectedDate.Month, daysInMonth);
            // The absence and training queries take one string. It is the id list when one was
            // built, otherwise the single EmpId.
            string strIDS = employeeHolidayRequestSet.EmpIds_IN == null
                                ? employeeHolidayRequestSet.EmpId.ToString()
                                : employeeHolidayRequestSet.EmpIds_IN;

            // build new plannerDt to bind
            var plannerDt = new DataTable();
            plannerDt.Columns.Add("elasid", typeof(System.String));
            plannerDt.Columns.Add("Surname", typeof(System.String));
            plannerDt.Columns.Add("forename", typeof(System.String));
            plannerDt.Columns.Add("ReasonColumnName", typeof(System.String));
            plannerDt.Columns.Add("EmployeeFullNameColumnName", typeof(System.String));
            plannerDt.Columns.Add("StartDateColumnName", typeof(System.DateTime));
            plannerDt.Columns.Add("EndDateColumnName", typeof(System.DateTime));
            plannerDt.Columns.Add("Color", typeof(System.String));
            plannerDt.Columns.Add("DurationColumnName", typeof(System.String));

            // add holidays to dataSet
            if (SessionManager.Instance.ShowHolidaysPlanner)
            {
                DataTable holidaysDt = employeeHolidayRequestSet.CreatePlannerTable(startMonthDate, endMonthDate);
                var holidayID = Convert.ToInt32(
                    this.optionManager.getOptionFromName("Holiday").getID());

                // Rows whose absence type is set and differs from the Holiday option id are marked
                // deleted and skipped. Rows with a null absence type are kept.
                foreach (DataRow rowToDelete in holidaysDt.Rows)
                {
                    if (rowToDelete.RowState != DataRowState.Deleted)
                    {
                        // only rows of the 'Holiday' absence type are shown as holidays
                        if (rowToDelete["AbsenceColumnName"] != DBNull.Value
                            && Convert.ToInt32(rowToDelete["AbsenceColumnName"]) != holidayID)
                        {
                            // delete user request row
                            rowToDelete.Delete();
                            continue;
                        }

                        DataRow newRow = plannerDt.NewRow();

                        // don't copy all columns because the datatable has the wrong schema.
                        newRow["elasid"] = rowToDelete["elasid"];
                        newRow["Surname"] = rowToDelete["Surname"];
                        newRow["forename"] = rowToDelete["forename"];
                        // The reason id is replaced by its option text so the calendar shows a
                        // readable reason.
                        newRow["ReasonColumnName"] = this.GetOptionText(
                            this.optionManager, Convert.ToInt32(rowToDelete["reasonid"]));
                        newRow["DurationColumnName"] = rowToDelete["DurationColumnName"];
                        newRow["StartDateColumnName"] = rowToDelete["StartDateColumnName"];
                        newRow["EndDateColumnName"] = rowToDelete["EndDateColumnName"];
                        newRow["EmployeeFullNameColumnName"] = rowToDelete["EmployeeFullNameColumnName"];
                        // Holiday colours are copied unchanged, while absence and training colours
                        // are integers converted by ConvertToHTMLColor.
                        newRow["Color"] = rowToDelete["Color"];

                        plannerDt.Rows.Add(newRow);
                    }
                }
            }

            // add absences to dataSet
            if (chkShowAbsences)
            {
                long absenceId = this.optionManager.getOptionFromName("Absence").getID();

                // absenceId is the option id named "Absence", passed to the query together with
                // the id string and the month range.
                DataTable tempAbsencesDt = clsEmployeeAbsence.CreatePlanner(strIDS, startMonthDate, endMonthDate, absenceId);
                foreach (DataRow tempRow in tempAbsencesDt.Rows)
                {
                    DataRow newRow = plannerDt.NewRow();

                    // don't copy all columns because the datatable has the wrong schema.
                    newRow["elasid"] = tempRow["elasid"];
                    newRow["Surname"] = tempRow["Surname"];
                    newRow["forename"] = tempRow["forename"];
                    newRow["ReasonColumnName"] = this.GetOptionText(
                        this.optionManager, Convert.ToInt32(tempRow["ReasonColumnName"]));
                    newRow["DurationColumnName"] = tempRow["DurationColumnName"];
                    newRow["StartDateColumnName"] = tempRow["StartDateColumnName"];
                    newRow["EndDateColumnName"] = tempRow["EndDateColumnName"];
                    newRow["EmployeeFullNameColumnName"] = tempRow["EmployeeFullNameColumnName"];
                    // The stored colour is an integer, so it is turned into an HTML colour string
                    // for the calendar's colour field.
                    newRow["Color"] = this.ConvertToHTMLColor(Convert.ToInt32(tempRow["Color"]));
                    plannerDt.Rows.Add(newRow);
                }
            }

            // add training to dataSet
            if (chkShowCourses)
            {
                DataTable trainingDt = null;

                trainingDt = clsEmployeeTraining.CreatePlanner(strIDS, startMonthDate, endMonthDate);
                // A null or empty training table adds nothing. Training rows leave
                // DurationColumnName unset and take their id from the CalrinixID column.
                if (trainingDt != null && trainingDt.Rows.Count > 0)
                {
                    foreach (DataRow current in trainingDt.Rows)
                    {
                        DataRow newRow = plannerDt.NewRow();
                        newRow["elasid"] = current["CalrinixID"];
                        newRow["Surname"] = current["Surname"];
                        newRow["forename"] = current["forename"];
                        newRow["ReasonColumnName"] = current["ReasonColumnName"];
                        newRow["StartDateColumnName"] = Convert.ToDateTime(current["StartDateColumnName"]);
                        newRow["EndDateColumnName"] = Convert.ToDateTime(current["EndDateColumnName"]);
                        newRow["EmployeeFullNameColumnName"] = current["EmployeeFullNameColumnName"];
                        newRow["Color"] = this.ConvertToHTMLColor(Convert.ToInt32(current["Color"]));
                        plannerDt.Rows.Add(newRow);
                    }
                }
            }

            // The merged table is kept in session as well as bound.
            SessionManager.Instance.DataOnPlanner = plannerDt;

            this.Calendar.DataSource = plannerDt;
            this.Calendar.DataStartDateField = "StartDateColumnName";
            this.Calendar.DataEndDateField = "EndDateColumnName";
            this.Calendar.DataTextField = "EmployeeFullNameColumnName";

            this.Calendar.DrillDownEnabled = false;

            this.Calendar.DataColorField = "Color";
            // The doubled braces survive string.Format as a literal {0}, giving
            // "…ViewCalendarDetails.aspx?StartDate={0}';" with a placeholder left for the calendar
            // control to fill.
            this.Calendar.NewLinkFormat = string.Format(
                "javascript: window.location.href='ViewCalendarDetails.aspx?{0}={{0}}';", 
                "StartDate");
            // Moves the calendar to the month of calDate, so the display and the month range above
            // always match.
            this.Calendar.SelectedDate = Convert.ToDateTime(this.calDate.Value);
            this.Calendar.DataBind();

            this.lblMonth.Text = this.Calendar.SelectedDate.ToString("MMMM, yyyy");
        }

        /// <summary>
        /// The get i ds.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/>.
        /// </returns>
        private string GetIDs()
        {
            var employeeJobSet = new clsEmployeeJobSet();

            var employeeSet = new clsEmployeeSet();
            var idsTable = new DataTable();

            string returnVal = string.Empty;

            // The current employee's job location and department are the defaults for users
            // without all-holiday rights, and for the extra team list of managers.
            string currentUserLocation = new clsEmployeeJob(SessionManager.Instance.IUsers.Employee.Id).Location.LocCode;
            string currentUserDepartment =
                new clsEmployeeJob(SessionManager.Instance.IUsers.Employee.Id).Department.DeptCode;

            var currentUser = new clsUser(SessionManager.Instance.IUserId);
            bool isUserProfileEmployee = currentUser.Profile.ProfileType.IsEmployee;
            bool isUserProfileManager = currentUser.Profile.ProfileType.IsManager
                                        || currentUser.Profile.ProfileType.IsTeamLeader;

            bool isUserProfileHr = currentUser.Profile.ProfileType.IsHR;

            // HR and show-all users are filtered by the dropdown choices stored in session. If
            // either choice is empty, an empty string is returned, which BindData treats as no
            // list.
            if (currentUser.IsShowAllHolidays || isUserProfileHr)
            {
                // all ee view
                // text boxes are made vis per user group level
                // HR should be able to view everyone's leaves
                if (!string.IsNullOrEmpty(SessionManager.Instance.SelectedDepartmentPlanner)
                    && !string.IsNullOrEmpty(SessionManager.Instance.SelectedLocationPlanner))
                {
                    // The "-     ALL     -" entry means no filter on that dimension, so the
                    // property is left unset.
                    if (SessionManager.Instance.SelectedLocationPlanner != "-     ALL     -")
                    {
                        employeeJobSet.Location = SessionManager.Instance.SelectedLocationPlanner;
                    }

                    if (SessionManager.Instance.SelectedDepartmentPlanner != "-     ALL     -")
                    {
                        employeeJobSet.Department = SessionManager.Instance.SelectedDepartmentPlanner;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                // current dpt only view
                employeeJobSet.Location = currentUserLocation;
                employeeJobSet.Department = currentUserDepartment;
            }

            // HR, employee and show-all profiles get a flat list of current jobs matching the
            // location and department set above.
            if (isUserProfileHr || isUserProfileEmployee || currentUser.IsShowAllHolidays)
            {
                employeeJobSet.GetCurrent = true;

                return employeeJobSet.CreateList(true);
            }

            if (isUserProfileManager)
            {
                // Managers drop the location and department filters and instead list everyone
                // below them in the reporting hierarchy of their department.
                employeeJobSet.Location = string.Empty;
                employeeJobSet.Department = string.Empty;

                long empdepartid = this.GetEmployeeDepartment(this.jobManager);
                returnVal = employeeJobSet.CreateListHierarchyReportTo(false, empdepartid);

                // add themselves
                if (returnVal.Length > 0)
                {
                    // The manager's own id is appended with a comma: a hierarchy list "4,9" and
                    // own id 17 give "4,9,17". An empty hierarchy list gives just "17".
                    returnVal += ",";
                }

                returnVal += SessionManager.Instance.IUsers.Employee.Id.ToString();

                // Team-holiday managers also get the current report-to list for their own location
                // and department, appended after a comma when both parts are non-empty.
                if (currentUser.IsShowTeamHolidays && !currentUser.IsShowAllHolidays && !isUserProfileHr)
                {
                    var teamManagerEmployeeJobSet = new clsEmployeeJobSet();

                    teamManagerEmployeeJobSet.Location = currentUserLocation;
                    teamManagerEmployeeJobSet.Department = currentUserDepartment;
                    teamManagerEmployeeJobSet.GetCurrent = true;

                    // The enclosing condition already requires IsShowAllHolidays to be false, so
                    // SelectReportTo is always set here.
                    if (!currentUser.IsShowAllHolidays)
                    {
                        teamManagerEmployeeJobSet.SelectReportTo = true;
                    }

                    string employeeIDs = teamManagerEmployeeJobSet.CreateList(true);
                    if (returnVal.Length > 0 && employeeIDs.Length > 0)
                    {
                        returnVal += ",";
                    }

                    returnVal += employeeIDs;
                }

                return returnVal;
            }

            // Profiles that are neither HR, employee, manager, team leader nor show-all get an
            // empty string.
            return string.Empty;
        }

        /// <summary>
        /// The month_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void Month_Click(object sender, EventArgs e)
        {
            // The sender's text is compared with MSG.PREV_MONTH as set in ConfigureCalendar. Any
            // other text moves forward one month.
            if (((LinkButton)sender).Text == MSG.PREV_MONTH)
            {
                SessionManager.Instance.StartDate = this.Calendar.SelectedDate.AddMonths(-1);
            }
            else
            {
                SessionManager.Instance.StartDate = this.Calendar.SelectedDate.AddMonths(1);
            }

            // The end is one day before the same day next month: a start on the 15th gives an end
            // on the 14th of the following month.
            SessionManager.Instance.EndDatePlanner = SessionManager.Instance.StartDate.AddMonths(1).AddDays(-1);

            // Writing the new date into calDate is what moves BindData to the new month, since
            // BindData reads calDate rather than the session dates.
            this.calDate.Value = SessionManager.Instance.StartDate;
            this.ConfigureCalendar();
            this.BindData();
        }

        /// <summary>
        /// The setup depatment ddl.
        /// </summary>
        /// <param name="InDefault">
        /// The in default.
        /// </param>
        /// <param name="InNull">
        /// The in null.
        /// </param>
        private void SetupDepatmentDDL(string InDefault, bool InNull)
        {
            var selectall = new clsEmployeeJobSet();
            clsValidDepartment dept;
            var departmentTable = new DataTable();
            string departmentID = string.Empty;

            // Departments are taken from jobs at the selected location, ordered by department id
            // so that repeats of one id are adjacent.
            selectall.Location = this.ddlLocation.SelectedItem.Value;
            selectall.OrderBy = "departmentID";
            departmentTable = selectall.CreateTable();

            this.ddlDepartment.Items.Clear();
            if (InNull)
            {
                // The optional catch-all entry sits at index 0, with the same sentinel text as its
                // value.
                this.ddlDepartment.Items.Add(new ListItem("-     ALL     -", "-     ALL     -"));
            }

            foreach (DataRow row in departmentTable.Rows)
            {
                // Only the first row of each run of equal department ids adds an item: rows for
                // ids 3, 3, 5 add items for 3 and 5.
                if (departmentID != row["departmentID"].ToString())
                {
                    dept = new clsValidDepartment(row["departmentID"].ToString());
                    this.ddlDepartment.Items.Add(new ListItem(dept.DeptDesc, dept.DeptCode));

                    // When a department code matches InDefault, the item just added becomes the
                    // selection.
                    if (dept.DeptCode == InDefault)
                    {
                        this.ddlDepartment.SelectedIndex = this.ddlDepartment.Items.Count - 1;
                    }

                    departmentID = row["departmentID"].ToString();
                }
            }

            // The sentinel default selects index 0, which is the catch-all entry only when InNull
            // added it.
            if (InDefault == "-     ALL     -")
            {
                this.ddlDepartment.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The location_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void LocationSelectedIndexChanged(object sender, EventArgs e)
        {
            // GetIDs reads the location filter from session, so it must be stored before the
            // reload.
            SessionManager.Instance.SelectedLocationPlanner = this.ddlLocation.SelectedItem.Value;
            this.ReloadPlanner();
        }

        /// <summary>
        /// The chk show hols in department_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void chkShowHolsInDepartment_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPlanner();
        }

        /// <summary>
        /// The reload planner.
        /// </summary>
        private void ReloadPlanner()
        {
            // Hidden checkboxes are stored as false, so a layer disabled in configuration stays
            // off.
            SessionManager.Instance.ShowAbsencesPlanner = this.chkShowAbsences.Visible
                                                              ? this.chkShowAbsences.Checked
                                                              : false;
            SessionManager.Instance.ShowCoursesPlanner = this.chkShowCourses.Visible
                                                             ? this.chkShowCourses.Checked
                                                             : false;
            // BindData reads this session flag to decide whether to add holiday rows.
            SessionManager.Instance.ShowHolidaysPlanner = this.chkShowHolidays.Checked;
            SessionManager.Instance.StartDatePlanner = Convert.ToDateTime(this.calDate.Value);
            this.BindData();
        }

        /// <summary>
        /// The department_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void DepartmentSelectedIndexChanged(object sender, EventArgs e)
        {
            // The department choice is stored in session before the reload, for the same reason as
            // the location choice.
            SessionManager.Instance.SelectedDepartmentPlanner = this.ddlDepartment.SelectedItem.Value;
            this.ReloadPlanner();
        }

        /// <summary>
        /// The chk show absences_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void chkShowAbsences_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPlanner();
        }

        /// <summary>
        /// The chk show courses_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void chkShowCourses_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPlanner();
        }

        /// <summary>
        /// The chk show holidays_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void chkShowHolidays_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPlanner();
        }

        /// <summary>
        /// The cal end date_ value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void calEndDate_ValueChanged(object sender, WebDateChooser.WebDateChooserEventArgs e)
        {
            this.ReloadPlanner();
        }

        /// <summary>
        /// The cal date_ value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void calDate_ValueChanged(object sender, WebDateChooser.WebDateChooserEventArgs e)
        {
            this.ReloadPlanner();
        }

        /// <summary>
        /// The convert to html color.
        /// </summary>
        /// <param name="colorCode">
        /// The color code.
        /// </param>
        /// <returns>
        /// A <see cref="string"/>.
        /// </returns>
        private string ConvertToHTMLColor(int colorCode)
        {
            // The integer holds red in the low byte, green in the next and blue in the third;
            // higher bits are ignored. For example 255 gives red 255 and "#FF0000", and 0xFF0000
            // gives "#0000FF".
            int blue = (colorCode >> 16) & 0xFF;
            int green = (colorCode >> 8) & 0xFF;
            int red = colorCode & 0xFF;

            // Alpha is fixed at 255.
            return ColorTranslator.ToHtml(Color.FromArgb(255, red, green, blue));
        }

        #endregion
    }
}
