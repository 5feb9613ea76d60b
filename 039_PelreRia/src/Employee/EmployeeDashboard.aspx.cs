/*
 * Builds an employee's dashboard page: on the first request only, it sets title captions and
 * icons, fills a holiday gauge, its legend labels and an upcoming-holidays grid from the database,
 * points the photo at the employee's picture, and shows or hides three self-service link groups
 * according to user flags. ConfigureForm drives this setup and calls ConfigureHolidayRecord, which
 * opens one AdoConnectionManager and passes it to SetManagers, then to the gauge and then to the
 * grid. The employee is taken from SessionManager.Instance.EmployeeId. View state is kept in the
 * session rather than sent to the browser, so postbacks restore control values without rerunning
 * this setup.
 */
namespace PelreRia.Employee
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Calrinix.Data;
    using Calrinix.Ado;
    using Calrinix.Data.Interfaces;
    using Calrinix.Utils;
    using Calrinix.Utils.ProductUpdate;
    using PelreRia.Common.Classes;
    using DataAccess.Common;
    using SystemSettings;
    using DataAccess.Employee;

    public class EmployeeDashboard : PelreRia.Common.Classes.clsBasePage
    {
        private HolidayYearData currentHolidayYear;
        /// <summary>
        /// Data managers, all taken by SetManagers from one connection manager; they stay null
        /// until ConfigureHolidayRecord has run.
        /// </summary>
        private IEmployeeAttendanceManagerAdo employeeAttendanceManager;
        private IEmployeeHolidayYearManagerAdo employeeHolidayYearManager;
        private IHolidayYearManagerAdo holidayYearManager;
        private IHolidayStatutoryManagerAdo holidayStatutoryManager;
        private ISystemParametersManagerAdo paramManager;

        private long employeeID;

        #region Designer

        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected TitleLabel titleLabel;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdGauge;
        /// <summary>
        /// After SetEmployeeHolidayMode, the gauge's ScaleMaxValue, NeedleValue and AllocatedDays
        /// supply the four legend labels below it.
        /// </summary>
        protected PelreRia.UserControls.HalfRadialGauge HalfRadialGauge1;
        protected System.Web.UI.HtmlControls.HtmlTable underGaugeTable;
        protected System.Web.UI.WebControls.Label lblHolidaysEntitled;
        /// <summary>
        /// imgRed, imgOrange and imgGreen are legend markers that ConfigureHolidayRecord hides when
        /// no holiday year is assigned.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlImage imgRed;
        protected System.Web.UI.WebControls.Label lblHolidaysTaken;
        protected System.Web.UI.HtmlControls.HtmlImage imgOrange;
        protected System.Web.UI.WebControls.Label lblHolidaysAllocated;
        protected System.Web.UI.HtmlControls.HtmlImage imgGreen;
        protected System.Web.UI.WebControls.Label lblRemaining;
        protected TitleLabel upcomingHolidaysLabel;
        protected System.Web.UI.WebControls.Label lblNoUpcomingHolidays;
        protected System.Web.UI.WebControls.Panel pnlUpcomingHolidays;
        protected PelreRia.UserControls.UpcomingHolidaysGrid HolidayGrid;
        protected System.Web.UI.HtmlControls.HtmlImage dashPhoto;
        protected System.Web.UI.WebControls.Image imgRequestHoliday;
        protected System.Web.UI.HtmlControls.HtmlAnchor tdImgEmergencyContacts;
        protected System.Web.UI.WebControls.Image imgChangeEmergencyContacts;
        protected System.Web.UI.HtmlControls.HtmlAnchor tdlblEmergencyContacts;
        protected System.Web.UI.WebControls.Label lblChangeEmergencyContacts;
        protected System.Web.UI.WebControls.Label lblChangeEmergencyContactsDesc;
        protected System.Web.UI.HtmlControls.HtmlAnchor tdImgChangeContactDetails;
        protected System.Web.UI.WebControls.Image imgChangeContactDetails;
        protected System.Web.UI.HtmlControls.HtmlAnchor tdlblChangeContactDetails;
        protected System.Web.UI.WebControls.Label lblChangeContactDetails;
        protected System.Web.UI.WebControls.Label lblChangeContactDetailsDesc;
        protected System.Web.UI.HtmlControls.HtmlAnchor tdImgChangePersonalDetails;
        protected System.Web.UI.WebControls.Image imgChangePersonalDetails;
        protected System.Web.UI.HtmlControls.HtmlAnchor tdlblChangePersonalDetails;
        protected System.Web.UI.WebControls.Label lblChangePersonalDetails;
        protected System.Web.UI.WebControls.Label lblChangePersonalDetailsDesc;

        #endregion Designer

        #region Properties

        public long EmployeeID
        {
            get { return this.employeeID; }
            set { this.employeeID = value; }
        }

        #endregion Properties

        #region Page State Management

        /// <summary>
        /// Reads back the state saved by SavePageStateToPersistenceMedium from the session, under
        /// the runtime type's name; if nothing was saved there, the result is null.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Keeps view state in the session instead of the page, keyed by the runtime type's name,
        /// so every open copy of this page in one session shares a single slot and the last save
        /// overwrites the earlier ones.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            this.Session.Add(this.GetType().Name, viewState);
        }

        #endregion Page State Management

        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setup runs only on the first request; on postbacks the controls take their values
            // from the state restored out of the session.
            if (!this.Page.IsPostBack)
            {
                this.ConfigureForm();
            }
        }
        #endregion Event Handlers

        #region Method

        /// <summary>
        /// Fills the five manager fields from the given connection manager; this must run before
        /// any of those fields is used.
        /// </summary>
        private void SetManagers(AdoConnectionManager ado)
        {
            employeeAttendanceManager = ado.getEmployeeAttendanceManagerAdo();
            employeeHolidayYearManager = ado.getEmployeeHolidayYearManagerAdo();
            holidayYearManager = ado.getHolidayYearManagerAdo();
            holidayStatutoryManager = ado.getHolidayStatutoryManagerAdo();
            paramManager = ado.getSystemParametersManagerAdo();
        }
        /// <summary>
        /// Sets captions and icons and fills the holiday section, then handles each of the three
        /// link groups the same way: a group shows only when its user flag is set, and if the
        /// profile forbids updates its captions switch to read-only wording, otherwise the markup's
        /// text stays.
        /// </summary>
        private void ConfigureForm()
        {
            this.titleLabel.Text = ResourceManager.Messages.MSG.DASHBOARD;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=PDA 48 n p.png";
            this.upcomingHolidaysLabel.Text = ResourceManager.Messages.MSG.UPCOMING_HOLIDAYS;
            this.upcomingHolidaysLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar Edit 48 n p.png";
            this.ConfigureHolidayRecord();

            imgRequestHoliday.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar Edit 48 n p.png";

            imgChangeEmergencyContacts.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Browser Stop 48 n p.png";

            imgChangeContactDetails.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Contact 48 n p.png";

            imgChangePersonalDetails.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserGroup148np.png";

            if (SessionManager.Instance.IUsers.IsShowEmergencyContact)
            {
                if (!ApplicableProfile.AllowEmergencyUpdate)
                {
                    lblChangeEmergencyContacts.Text = "View Emergency Contacts";

                    lblChangeEmergencyContactsDesc.Text = "Use this option to view your emergency contact details";
                }
                tdImgEmergencyContacts.Visible = true;
                tdlblEmergencyContacts.Visible = true;
                lblChangeEmergencyContactsDesc.Visible = true;
            }
            else
            {
                tdImgEmergencyContacts.Visible = false;
                tdlblEmergencyContacts.Visible = false;
                lblChangeEmergencyContactsDesc.Visible = false;
            }

            if (SessionManager.Instance.IUsers.IsShowContactDetails)
            {
                if (!ApplicableProfile.AllowContactsUpdate)
                {
                    lblChangeContactDetails.Text = "View My Contact Details";

                    lblChangeContactDetailsDesc.Text = "Use this option to view your contact details";
                }
                tdImgChangeContactDetails.Visible = true;
                tdlblChangeContactDetails.Visible = true;
                lblChangeContactDetailsDesc.Visible = true;
            }
            else
            {
                tdImgChangeContactDetails.Visible = false;
                tdlblChangeContactDetails.Visible = false;
                lblChangeContactDetailsDesc.Visible = false;
            }

            if (SessionManager.Instance.IUsers.IsShowPersonalDetails)
            {
                if (!ApplicableProfile.AllowPersonalUpdate)
                {
                    lblChangePersonalDetails.Text = "View My Personal Details";

                    lblChangePersonalDetailsDesc.Text = "Use this option to view your personal details";
                }
                tdImgChangePersonalDetails.Visible = true;
                tdlblChangePersonalDetails.Visible = true;
                lblChangePersonalDetailsDesc.Visible = true;
            }
            else
            {
                tdImgChangePersonalDetails.Visible = false;
                tdlblChangePersonalDetails.Visible = false;
                lblChangePersonalDetailsDesc.Visible = false;
            }

            // The photo's Src is assigned in ConfigureHolidayRecord and is kept out of view state.
            this.dashPhoto.EnableViewState = false;
        }

        private void ConfigureHolidayRecord()
        {
            // A single connection manager is built here from the ODBC connection string and shared
            // by the managers, the gauge and the grid.
            AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
            SetManagers(ado);
            
            if (this.currentHolidayYear != null)
            {
                EmployeeHolidayYearData entitlement = 
                    employeeHolidayYearManager.getHolidayYear(currentHolidayYear.getID());

                if (entitlement != null)
                {
                    double totalHolidayEntitlement = entitlement.getEntitlement();
                }
            }

            // Loads the gauge for the session's employee; the id is narrowed to int for this call,
            // and the same int is widened back to long for the grid.
            this.HalfRadialGauge1.SetEmployeeHolidayMode(ado,(int) SessionManager.Instance.EmployeeId);

            // Worked case: ScaleMaxValue 25, NeedleValue 18 and AllocatedDays 3 give 25 total, 7
            // taken, 3 allocated and 18 remaining. Math.Max only clamps each shown figure at zero,
            // so a NeedleValue of -2 shows 0 remaining but 27 taken.
            if(this.HalfRadialGauge1.isHolidayYearAssigned)
            {
                lblHolidaysEntitled.Text =
                    Math.Max(this.HalfRadialGauge1.ScaleMaxValue, 0.0) + " Days Total Entitlement";

                lblHolidaysTaken.Text = 
                    Math.Max((this.HalfRadialGauge1.ScaleMaxValue - this.HalfRadialGauge1.NeedleValue),
                    0.0) + " Days Taken";

                lblHolidaysAllocated.Text = Math.Max(this.HalfRadialGauge1.AllocatedDays, 0.0) + " Days Allocated";

                lblRemaining.Text = Math.Max(this.HalfRadialGauge1.NeedleValue, 0.0) + " Remaining Days";
            }
            else
            {
                // With no holiday year assigned, the entitlement label shows a gray italic notice,
                // the table is shifted right by 20px, and the other figures and legend markers are
                // cleared or hidden.
                lblHolidaysEntitled.Text = ResourceManager.Messages.ERROR.NO_HOLIDAY_YEAR_ASSIGNED;
                lblHolidaysEntitled.Font.Italic = true;
                lblHolidaysEntitled.Font.Bold = false;
                lblHolidaysEntitled.ForeColor = Color.Gray;
                underGaugeTable.Style["margin-left"] = "20px";

                lblHolidaysTaken.Text = "";
                lblHolidaysAllocated.Text = "";
                lblRemaining.Text = "";
                imgRed.Visible = false;
                imgOrange.Visible = false;
                imgGreen.Visible = false;
            }

            this.SetupRemainingHolidayGrid(ado,(int) SessionManager.Instance.EmployeeId);

            // The picture page receives the session id without the int conversion used for the
            // gauge.
            this.dashPhoto.Src = "picture.aspx?employeeID=" + SessionManager.Instance.EmployeeId;
        }

        /// <summary>
        /// Passes the shared connection manager through to the grid, which loads holiday data for
        /// that employee.
        /// </summary>
        private void SetupRemainingHolidayGrid(AdoConnectionManager ado,long employeeID)
        {
            HolidayGrid.LoadHolidayData(ado, employeeID);
        }
        #endregion Method
    }
}
