/*
 * Shows a dashboard of the team's holidays, absences and courses for a chosen date range. Each
 * list has its own repeater and a fallback "none" label. On every request the data managers are
 * built from one ADO connection manager, and the holiday, bank holiday and absence option IDs and
 * the user's department are looked up, so they are ready before any change event reruns LoadGrid.
 * On first load the form is set up and the date range handler is called directly to fill the
 * choosers and the lists; after that, the range dropdown and both date choosers each call LoadGrid
 * on change. Option IDs in the bound rows are turned into option names after binding.
 */
namespace PelreRia.Employee
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Calrinix.Data;
    using Calrinix.Data.Interfaces;
    using Calrinix.Ado;

    public class TeamDashboard : Common.Classes.clsBasePage
    {
        #region fields

        /// <summary>
        /// Created with each page instance, so a new connection manager is built per request from
        /// the ODBC connection string; SetupDataManagers takes the three managers below from it.
        /// </summary>
        private AdoConnectionManager adoManager = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        private IOptionManagerAdo optionManager;
        private ISystemParametersManagerAdo paramManager;
        private IEmployeeJobManagerAdo jobManager;

        /// <summary>
        /// Filled by GetReasonIDs on every load, since page fields do not survive between requests;
        /// LoadGrid passes them to the dashboard queries.
        /// </summary>
        private long absenceReasonID;
        private long holidayReasonID;
        private long bankHolidayReasonID;
        private long departmentID;

        protected HtmlForm form1;
        protected TitleLabel titleLabel;
        protected DropDownList ddlDateRange;
        protected Label lblStartDate;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calStartDate;
        protected Label lblEndDate;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calEndDate;
        protected TitleLabel lblHolidaysTitle;
        protected Label lblNoUpcomingHolidays;
        protected Panel pnlUpcomingHolidays;
        protected Repeater repUpcomingHolidays;
        protected TitleLabel lblAbsencesTitle;
        protected Label lblNoAbsent;
        protected Panel pnlAbsent;
        protected Repeater repAbsent;
        protected TitleLabel lblCoursesTitle;
        protected Label lblNoCourses;
        protected Panel pnlCourses;
        protected Repeater repCourses;

        #endregion

        /// <summary>
        /// View state is kept in session under the page type name instead of in the page, so all
        /// instances of this page within one session share one slot and the last one saved wins.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(GetType().Name, viewState);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            calStartDate.ValueChanged += calStartDate_ValueChanged;
            calEndDate.ValueChanged += calEndDate_ValueChanged;
            ddlDateRange.SelectedIndexChanged += ddlDateRange_SelectedIndexChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs before the IsPostBack check because ValueChanged and SelectedIndexChanged are
            // raised after Load, and their LoadGrid calls need the managers and IDs already set.
            SetupDataManagers(adoManager);
            GetReasonIDs();

            if (!Page.IsPostBack)
            {
                ConfigureForm();
                // The handler ignores its sender and arguments, so passing null is enough to apply
                // the initially selected range and load the lists.
                ddlDateRange_SelectedIndexChanged(null, null);
            }
        }

        private void GetReasonIDs()
        {
            absenceReasonID = GetReasonID(optionManager, "Absence");
            holidayReasonID = GetReasonID(optionManager, "Holiday");
            bankHolidayReasonID = GetReasonID(optionManager, "Bank Holiday");
            departmentID = GetEmployeeDepartment(jobManager);
        }

        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            optionManager = adoManager.getOptionManagerAdo();
            paramManager = adoManager.getSystemParametersManagerAdo();
            jobManager = adoManager.getEmployeeJobManagerAdo();
        }

        private void ConfigureForm()
        {
            // Without AutoPostBack, a new range choice would not post back, and
            // SelectedIndexChanged would not run until some other postback.
            ddlDateRange.AutoPostBack = true;
            // Which range index 2 selects depends on the items in the markup; the date values set
            // below remain only if that item's value matches none of the handler's cases.
            ddlDateRange.SelectedIndex = 2;

            titleLabel.Text = ResourceManager.Messages.MSG.TEAM_DASHBOARD;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=DashboardTeam24.gif";

            lblHolidaysTitle.Text = ResourceManager.Messages.MSG.HOLIDAYS;
            lblHolidaysTitle.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar Edit 48 n p.png";

            lblAbsencesTitle.Text = ResourceManager.Messages.MSG.ABSENCES;
            lblAbsencesTitle.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Appointment Contact 48 n p.png";

            lblCoursesTitle.Text = ResourceManager.Messages.MSG.COURSES;
            lblCoursesTitle.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Training.gif";

            lblStartDate.Text = ResourceManager.Messages.MSG.START_DATE;
            // Subtracting Day minus one gives the first of the month; for example, on the 15th
            // AddDays(-14) lands on the 1st.
            calStartDate.Value = DateTime.Today.AddDays(-DateTime.Today.Day + 1);
            base.WebDateChooserSetup(calStartDate, false, true);

            lblEndDate.Text = ResourceManager.Messages.MSG.END_DATE;
            // One month on from the 1st, less a day, is the last day of the month; for example, 1
            // Feb goes to 1 Mar and back to 28 or 29 Feb.
            calEndDate.Value = Convert.ToDateTime(calStartDate.Value).AddMonths(1).AddDays(-1);
            base.WebDateChooserSetup(calEndDate, false, true);
        }

        /// <summary>
        /// Runs three queries for the current user, date range and department. For each, it binds
        /// the repeater and shows its panel when rows came back, or hides the panel and shows the
        /// matching "none" label when the table is null or empty.
        /// </summary>
        private void LoadGrid()
        {
            DateTime startDate = Convert.ToDateTime(calStartDate.Value);
            DateTime endDate = Convert.ToDateTime(calEndDate.Value);
            // Passed to the holiday query only; the absence and course queries take no bank
            // holiday setting.
            bool bankHolidaysInEntitlement = AreBankHolidaysInEntitlement(paramManager);

            DataTable dataTable = BusinessRules.Employee.clsDashboard.GetHolidays(Common.Classes.SessionManager.Instance.IUserId, startDate,
                endDate, holidayReasonID, bankHolidayReasonID, bankHolidaysInEntitlement, departmentID);

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                repUpcomingHolidays.DataSource = dataTable;
                repUpcomingHolidays.DataBind();
                // Must follow DataBind, because repeater items exist only after binding.
                GetReasonText(repUpcomingHolidays, dataTable, "reasonid");
                pnlUpcomingHolidays.Visible = true;
                lblNoUpcomingHolidays.Visible = false;
            }
            else
            {
                pnlUpcomingHolidays.Visible = false;
                lblNoUpcomingHolidays.Visible = true;
            }

            dataTable = BusinessRules.Employee.clsDashboard.GetAbsence(Common.Classes.SessionManager.Instance.IUserId, startDate,
                endDate, absenceReasonID, departmentID);

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                repAbsent.DataSource = dataTable;
                repAbsent.DataBind();
                GetReasonText(repAbsent, dataTable, "reasonid");
                pnlAbsent.Visible = true;
                lblNoAbsent.Visible = false;
            }
            else
            {
                pnlAbsent.Visible = false;
                lblNoAbsent.Visible = true;
            }

            dataTable = BusinessRules.Employee.clsDashboard.GetCourses(Common.Classes.SessionManager.Instance.IUserId, startDate,
               endDate, departmentID);

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                repCourses.DataSource = dataTable;
                repCourses.DataBind();
                // Course rows carry their option ID at column index 3 and are matched to a cell
                // with the ID CourseID, unlike the two lists above.
                GetReasonText(repCourses, dataTable, "CourseID");
                pnlCourses.Visible = true;
                lblNoCourses.Visible = false;
            }
            else
            {
                pnlCourses.Visible = false;
                lblNoCourses.Visible = true;
            }
        }

        /// <summary>
        /// For each repeater item, finds the child control whose ID matches column, ignoring case,
        /// and reads row i of the table. It then writes into that control the name of the option
        /// whose ID is in that row. Holiday and absence rows take the ID from their last column,
        /// course rows from column 3. This relies on repeater item i coming from table row i, and
        /// the matched control must be an HtmlTableCell or the cast throws. Does nothing when no
        /// option manager is set.
        /// </summary>
        private void GetReasonText(Repeater repeater, DataTable dt, string column)
        {
            if (optionManager == null)
                return;

            RepeaterItemCollection itemCollection = repeater.Items;
            if (itemCollection != null && itemCollection.Count > 0)
            {
                for (int i = 0; i < itemCollection.Count; i++)
                {
                    RepeaterItem item = itemCollection[i];
                    if (item != null)
                    {
                        ControlCollection itemControl = item.Controls;
                        foreach (Control control in itemControl)
                        {
                            if (control != null && control.ID != null && control.ID.Equals(column, StringComparison.CurrentCultureIgnoreCase))
                            {
                                HtmlTableCell reasonControl = (HtmlTableCell)control;
                                object[] objs = dt.Rows[i].ItemArray;
                                if (objs != null && objs != null && objs.Length > 0)
                                {
                                    // This comparison is case sensitive, unlike the ID match
                                    // above, so only the exact string CourseID selects column 3.
                                    if (column == "CourseID")
                                    {
                                        reasonControl.InnerText = SetCellValue(Convert.ToInt32(objs[3]));
                                    }
                                    else
                                    {
                                        reasonControl.InnerText = SetCellValue(Convert.ToInt32(objs[dt.Columns.Count - 1]));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the option name for an ID, or an empty string when the ID is 0, no option
        /// manager is set, or no option is found.
        /// </summary>
        private string SetCellValue(int optionID)
        {
            if (optionID == 0 || optionManager == null)
                return string.Empty;

            OptionData option = optionManager.getOption(optionID);
            if (option == null)
                return string.Empty;

            return option.getName();
        }

        #region event handlers

        #region (ddl) Date Range

        /// <summary>
        /// Locks both choosers, sets the range for the chosen value (compared in lower case) and
        /// reloads the lists; only the custom choice unlocks the choosers for manual entry. An
        /// unmatched value leaves both dates as they were.
        /// </summary>
        private void ddlDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            calStartDate.Enabled = false;
            calEndDate.Enabled = false;

            string sel = ddlDateRange.SelectedValue.ToLower();
            switch (sel)
            {
                case "today":
                    calStartDate.Value = DateTime.Today;
                    calEndDate.Value = DateTime.Today;
                    break;
                case "this week":
                    // Weeks start on Monday. The C# remainder keeps the sign of the dividend, so
                    // the offset runs from 0 to -6. Monday (1) gives -7 % 7 = 0, Tuesday (2) gives
                    // -1 and Sunday (0) gives -6, each landing on that week's Monday; the end is
                    // six days later, a Sunday.
                    calStartDate.Value = DateTime.Today.AddDays(((-(int)DateTime.Today.DayOfWeek) - 6) % 7);
                    calEndDate.Value = Convert.ToDateTime(calStartDate.Value).AddDays(6);
                    break;
                case "this month":
                    calStartDate.Value = DateTime.Today.AddDays(-DateTime.Today.Day + 1);
                    calEndDate.Value = Convert.ToDateTime(calStartDate.Value).AddMonths(1).AddDays(-1);
                    break;
                case "custom":
                    // Custom starts as the first of this month through today (for example, the 1st
                    // to the 15th on the 15th), then the user may change either date.
                    calStartDate.Value = DateTime.Today.AddDays(-DateTime.Today.Day + 1);
                    calEndDate.Value = DateTime.Today;
                    calStartDate.Enabled = true;
                    calEndDate.Enabled = true;
                    break;
            }
            LoadGrid();
        }

        #endregion

        #region (fr) End Date

        private void calEndDate_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            LoadGrid();
        }

        #endregion

        #region (fr) Start Date

        private void calStartDate_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            LoadGrid();
        }

        #endregion

        #endregion
    }
}
