/*
 * Drives the detail frame for one employee holiday request. On first load, OnLoad stores the
 * query-string Id and the selected employee's request group in session, then ConfigureForm sets up
 * the controls and LoadDetail fills them from an existing request (or defaults for a new one),
 * locking editors and buttons by request status and by whether the profile allows holiday updates.
 * Changing either date recomputes the weekday count into Taken and can flag that the entitlement
 * would be exceeded. Save validates the dates and checks for overlaps, then CreateUpdate writes
 * the request and either removes its attendance records or emails the request group. Save and
 * Delete both finish by reloading the sibling grid frame and blanking this one.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.WebDataInput;

using ResourceManager;
using Messages = ResourceManager.Messages;
using ServerControls.MsgBox;

using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.SystemTables;

using DataAccess.Authorization;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Enums;
using Calrinix.Utils;

#endregion

namespace PelreRia.EmployeeHolidays
{
    /// <summary>
    /// Summary description for EmployeeHolidaysDetails.
    /// </summary>
    public class EmployeeHolidaysDetails : PelreRia.Common.Classes.clsBasePage
    {
        #region Form controls

        protected System.Web.UI.HtmlControls.HtmlForm frmEmployeeAbsenceDetails;

        // Page titles
        protected TitleLabel titleLabel;

        // Form labels
        protected System.Web.UI.WebControls.Label lblYoearNo;
        /// <summary>
        /// Its first item is blank and each other value is a holiday year id as a string;
        /// CalculateDaysTaken reads the selection and SetSelectedComboItem matches on it.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList ddlHolidayYears;

        protected System.Web.UI.WebControls.Label lblStartDate;
        protected WebDateChooser calStartDate;

        protected System.Web.UI.WebControls.Label lblEndDate;
        protected WebDateChooser calEndDate;

        protected System.Web.UI.WebControls.Label lblTaken;   
        /// <summary>
        /// Holds the requested weekday count; its read-only state is copied onto every repeater row
        /// in repAttendanceDays_ItemDataBound.
        /// </summary>
        protected WebNumericEdit txtTaken;

        protected System.Web.UI.WebControls.Image imgExpandCollapse;
         
        protected System.Web.UI.WebControls.Label lblMessage;
        /// <summary>
        /// Rebound at the end of CalendarValueChanged with the cdList it builds there.
        /// </summary>
        protected System.Web.UI.WebControls.Repeater repAttendanceDays;
        /// <summary>
        /// Hidden again on every load, so it only shows on the postback whose date change computed
        /// an exceeded entitlement.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblEntitlementExceed;

        protected System.Web.UI.WebControls.Label lblNar;
        protected System.Web.UI.WebControls.TextBox txtHolidayNote;

        protected System.Web.UI.WebControls.Label lblRequestGroup;
        
        protected System.Web.UI.WebControls.Label lblStatus;
        /// <summary>
        /// The selected value of this list becomes the request status in CreateUpdate and decides
        /// whether the email is sent.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList ddlRequestStatus;

        protected System.Web.UI.WebControls.Label lblAuthorizationGroup;
        protected System.Web.UI.WebControls.TextBox txtRequestGroup;

        protected System.Web.UI.WebControls.Label lblManager;
        protected System.Web.UI.WebControls.TextBox txtManager;

        protected System.Web.UI.WebControls.Label lblNote;
        protected System.Web.UI.WebControls.TextBox txtManagerNote;

        // Web buttons
        protected WebImageButton btnSave;
        protected WebImageButton btnDelete;
        protected WebImageButton btnCancel;

        // Message box
        protected MsgBox MsgBox;
        #endregion Form controls

        #region Managers

        /// <summary>
        /// A new page instance is created for every request, so this connection manager is rebuilt
        /// each time; SetManagers takes every manager below from it during OnLoad.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        private IHolidayYearManagerAdo holidayYearManager;
        private ISystemParametersManagerAdo paramManager;
        private IEmployeeAttendanceManagerAdo attendanceManager;
        private IEmployeeHolidayYearManagerAdo employeeHolidayYearManager;
        private IOptionManagerAdo optionManager;
        private IEmailTemplatesManagerAdo emailTemplatesManager;
        private ISelfServiceRequestGroupManagerAdo requestGroupManager;
        private IEmployeeManagerAdo employeeManager;
        private IEmployeeEntitlementManagerAdo employeeEntitlementManager;

        #endregion Managers

        #region Fields

        /// <summary>
        /// Starts false on every request; only CreateUpdate sets it, when the query-string Id is 0.
        /// </summary>
        private bool _IS_NEW = false;
        /// <summary>
        /// Both ids are looked up by option name on every OnLoad.
        /// </summary>
        private long holidayCategoryID;
        private long annualLeaveReasonID;        
        #endregion

        #region Override methods

        /// <summary>OnInit.</summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);         
            
            // Handlers are attached in OnInit so that they exist before ASP.NET raises postback
            // events, which happens after Load.
            this.btnDelete.Click += new ClickHandler(this.DeleteClick);
            this.btnSave.Click += new ClickHandler(this.SaveClick);

            // Both date choosers share one handler, so changing either date recomputes Taken.
            this.calStartDate.ValueChanged += new WebDateChooser.ValueChangedEventHandler(this.CalendarValueChanged);
            this.calEndDate.ValueChanged += new WebDateChooser.ValueChangedEventHandler(this.CalendarValueChanged);
        }
                
        /// <summary>OnLoad.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // Managers must exist before the reason lookups below and before any event handler
            // runs, since postback events fire after OnLoad.
            SetManagers(ado);
            holidayCategoryID = GetReasonID(optionManager, "Holiday");
            annualLeaveReasonID = GetReasonID(optionManager, "Annual Leave");

            // These are reset on every request; the date-change handler may show the warning again
            // later in the same request.
            lblEntitlementExceed.Visible = false;
            lblMessage.Text = string.Empty;

            if (!this.Page.IsPostBack)
            {
                // A missing Id converts to 0, which LoadDetail and CreateUpdate treat as a new
                // request; ValidateInput reads this session value to skip the request itself when
                // checking overlaps.
                PelreRia.Common.Classes.SessionManager.Instance.EmployeeHolidayRequestId = Convert.ToInt64(Request.QueryString["Id"]);
                // GetManager reads this session value to find the authoriser shown for a new
                // request.
                PelreRia.Common.Classes.SessionManager.Instance.RequestGroupId = GetEmployeeRequestGroup();

                // ConfigureForm must run before LoadDetail, because LoadDetail overrides the
                // read-only flags and button states that ConfigureForm sets.
                ConfigureForm();
                LoadDetail();

                // These run after LoadDetail and so override it on first render: the status list
                // is disabled, Taken is editable and Delete is hidden whatever LoadDetail chose.
                ddlRequestStatus.Enabled = false;
                txtTaken.ReadOnly = false;

                btnDelete.Visible = false;
            }

        }

        /// <summary>
        /// Reads the request group id from the employee currently selected in session.
        /// </summary>
        private long GetEmployeeRequestGroup()
        {
            clsEmployee emp = new clsEmployee(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);
            if (emp == null)
            {
                return 0;
            }

            return emp.RequestGroupId;
        }

        /// <summary>
        /// Every manager comes from the same connection manager passed in, so they all share its
        /// connection string.
        /// </summary>
        private void SetManagers(AdoConnectionManager ado)
        {
            holidayYearManager = ado.getHolidayYearManagerAdo();
            paramManager = ado.getSystemParametersManagerAdo();
            attendanceManager = ado.getEmployeeAttendanceManagerAdo();
            employeeHolidayYearManager = ado.getEmployeeHolidayYearManagerAdo();
            optionManager = ado.getOptionManagerAdo();
            emailTemplatesManager = ado.getEmailTemplatesManagerAdo();
            requestGroupManager = ado.getSelfServiceRequestGroupManagerAdo();
            employeeManager = ado.getEmployeeManagerAdo();
            employeeEntitlementManager = ado.getEmployeeEntitlementManagerAdo();
        }

        #endregion Override methods

        #region Setup
        /// <summary>
        /// This method setup the items in the combo boxes
        /// </summary>
        private void SetupComboBoxes()
        {
            // Year number combobox
            SetupHolidayYearCombo();
        }

        /// <summary>
        /// This method setup the items in the Holiday Year combo box
        /// </summary>
        private void SetupHolidayYearCombo()
        {
            // Without the manager the combo is left with no items.
            if (holidayYearManager == null)
            {
                return;
            }

            ArrayList holidayYears = holidayYearManager.getEmployeeYears(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);

            // The blank top item is added only when at least one year exists; with no years the
            // combo stays empty and CalculateDaysTaken returns 0 because nothing is selected.
            if (holidayYears != null && holidayYears.Count > 0)
            {
                // Add a blank item in the top of the combo
                ddlHolidayYears.Items.Add(new ListItem());

                // Add all the other holiday year items
                foreach (HolidayYearData holidayYear in holidayYears)
                {
                    // Text is the year name and value is the year id.
                    ddlHolidayYears.Items.Add(new ListItem(holidayYear.getName(), holidayYear.getID().ToString()));
                }
            }
        }
        #endregion Setup

        #region Page population
        /// <summary>
        /// Configures the holiday request form: populating controls and static text; setting visibility, properties, etc.
        /// </summary>
        private void ConfigureForm()
        {
            // Setup comboboxes
            SetupComboBoxes();

            //Title             
            titleLabel.Text = Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            // When a session start date is set, Save and Delete are set up only for profiles
            // allowed to update holidays; with no session date they are always set up here.
            if (PelreRia.Common.Classes.SessionManager.Instance.StartDate != DateNothing)
            {
                if (this.ApplicableProfile.AllowHolidaysUpdate)
                {
                    WebImageDeleteButtonSetup(this.btnDelete,
                    Messages.BTN.DELETE,
                    string.Format(Messages.TOOLTIP.DELETE_SMTH, Messages.MSG.EMPLOYEE_HOLIDAY),
                    string.Format(Messages.MSG.DELETE_CONFIRMATION_MESSAGE, Messages.MSG.EMPLOYEE_HOLIDAY), true);

                    WebImageButtonSetup(this.btnSave,
                        Messages.BTN.SAVE,
                        string.Format(Messages.TOOLTIP.SAVE_SMTH, Messages.MSG.EMPLOYEE_HOLIDAY), true);
                }
            }
            else
            {
                WebImageDeleteButtonSetup(this.btnDelete,
                Messages.BTN.DELETE,
                string.Format(Messages.TOOLTIP.DELETE_SMTH, Messages.MSG.EMPLOYEE_HOLIDAY),
                string.Format(Messages.MSG.DELETE_CONFIRMATION_MESSAGE, Messages.MSG.EMPLOYEE_HOLIDAY), true);

                WebImageButtonSetup(this.btnSave,
                    Messages.BTN.SAVE,
                    string.Format(Messages.TOOLTIP.SAVE_SMTH, Messages.MSG.EMPLOYEE_HOLIDAY), true);
            }

            // Cancel does no server work: its client-side onclick sends this frame to the blank
            // Dummy page.
            WebImageButtonSetup(this.btnCancel, Messages.BTN.CANCEL, Messages.TOOLTIP.CANCEL, false);
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            lblYoearNo.Text = Messages.MSG.YEAR;   
           
            lblStartDate.Text = Messages.MSG.START_DATE;
            WebDateChooserSetup(calStartDate, false, true);         

            lblEndDate.Text = Messages.MSG.END_DATE;
            WebDateChooserSetup(calEndDate, false, true);
                      
            lblTaken.Text = Messages.MSG.TAKEN;
            // Taken accepts up to five characters, never below 0, starts at "0" and is read-only
            // until OnLoad or LoadDetail changes that.
            txtTaken.MaxLength = 5;
            txtTaken.Width = Unit.Pixel(60);
            txtTaken.MinValue = 0;
            txtTaken.Text = "0";
            txtTaken.SpinButtons.Display = ButtonDisplay.OnRight;
            txtTaken.ReadOnly = true;            

            lblNar.Text = Messages.MSG.NARRATIVE;
            txtHolidayNote.Columns = 35;
            txtHolidayNote.Rows = 3;
            txtHolidayNote.TextMode = TextBoxMode.MultiLine;       

            lblRequestGroup.Text = Messages.MSG.REQUEST_GROUP;
            txtRequestGroup.ReadOnly = true;

            lblManager.Text = Messages.MSG.MANAGER;
            txtManager.MaxLength = 50;
            txtManager.Columns = 35;
            // The manager box is filled only by code, from GetManager or from the loaded request's
            // manager.
            txtManager.ReadOnly = true;
            txtManager.Enabled = false;

            lblNote.Text = Messages.MSG.NOTE;
            txtManagerNote.Columns = 35;
            txtManagerNote.Rows = 3;
            txtManagerNote.TextMode = TextBoxMode.MultiLine;
            txtManagerNote.ReadOnly = true;

            imgExpandCollapse.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            // The client script swaps between the expand and collapse images it is given; the
            // image itself starts hidden.
            imgExpandCollapse.Attributes.Add("onclick", string.Format("return showHideAttendanceDays(this,'{0}','{1}');", "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif", "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif"));
            imgExpandCollapse.Visible = false;
            // Nullable false keeps Taken from being left empty.
            txtTaken.Nullable = false;
        }

        /// <summary>
        /// This method loads a holiday request
        /// </summary>
        private void LoadDetail()
        {
            BusinessRules.IProfile.clsIProfile applicableProfile = this.ApplicableProfile;

            // get existing holiday
            clsEmployeeHolidaysRequest holidayRequest = null;
            // An Id of 0 or a missing Id leaves holidayRequest null, which takes the new-request
            // branch below.
            long holidayRequestId = Convert.ToInt64(Request.QueryString["Id"]);
            if (holidayRequestId > 0)
            {
                // A request that belongs to neither the selected employee nor the user is set back
                // to null and shown as a new request.
                holidayRequest = new clsEmployeeHolidaysRequest(holidayRequestId);
                // another employee's request shows as none
                if (!IsSelectedOrOwn(holidayRequest.Employee))
                    holidayRequest = null;
            }

            // Restrict dates choice if not a holiday manager
            if(!applicableProfile.AllowHolidaysUpdate)
            {
                // For profiles that may update holidays, the end-date chooser is set up again at
                // the end of this method with the opposite arguments.
                WebDateChooserSetup(this.calStartDate, true, false);
                WebDateChooserSetup(this.calEndDate, true, false);
            }

            // Existing holiday request
            if (holidayRequest != null && holidayRequest.IsPersisted)
            {
                calStartDate.Value = holidayRequest.StartDate;
                calEndDate.Value = holidayRequest.EndDate;
                txtTaken.Value = holidayRequest.DurationDays;

                txtHolidayNote.Text = holidayRequest.Note;                

                // The holiday year is found from the start date; if none matches, the year combo
                // keeps its blank item.
                HolidayYearData holidayYearData = holidayYearManager.getHolidayYear(Convert.ToDateTime(calStartDate.Value));
                if (holidayYearData != null)
                {
                    SetSelectedComboItem(ddlHolidayYears, holidayYearData.getID());
                }
            }
            // New holiday request
            else
            {                
                // A new request defaults its start date to the session start date, leaves the end
                // date empty and shows the manager and group of the session's request group.
                calStartDate.Value = PelreRia.Common.Classes.SessionManager.Instance.StartDate;            
                GetManager();
                GetRequestGroup();
            }

            if (holidayRequest != null && holidayRequest.IsPersisted)
            {
                // The list is loaded around the request's current status value and then
                // SetRequestStatusComboBox selects that value by index.
                clsRequestStatusType.LoadDDL(ddlRequestStatus, holidayRequest.RequestStatusType.ValueRequestStatusTypes, true, null);
                SetRequestStatusComboBox(holidayRequest);

                // Authorised, rejected and cancelled requests disable every editor; any other
                // status leaves them enabled.
                if (holidayRequest.RequestStatusType != null && (holidayRequest.RequestStatusType.IsAuthorised || holidayRequest.RequestStatusType.IsRejected || holidayRequest.RequestStatusType.IsCancelled))
                {
                    SetHolidayEditorState(false);
                }
                else
                {
                    SetHolidayEditorState(true);
                }

                if (holidayRequest.Manager != null)
                {
                    txtManager.Text = holidayRequest.Manager.FullName;
                }
                // The group text comes from the selected employee's current request group, not
                // from a group stored on the request.
                GetRequestGroup();
                txtHolidayNote.Text = holidayRequest.Note;

                // Authorised and cancelled requests lock the end date, manager note and Taken, and
                // disable both buttons.
                if (holidayRequest.RequestStatusType.IsAuthorised)
                {
                    WebDateChooserSetup(this.calEndDate, true, false);
                    txtManagerNote.ReadOnly = true;
                    txtTaken.ReadOnly = true;
                    btnDelete.Enabled = false;
                    btnSave.Enabled = false;
                }
                else if (holidayRequest.RequestStatusType.IsCancelled)
                {
                    WebDateChooserSetup(this.calEndDate, true, false);
                    txtManagerNote.ReadOnly = true;
                    txtTaken.ReadOnly = true;
                    btnDelete.Enabled = false;
                    btnSave.Enabled = false;
                }
                else if (holidayRequest.RequestStatusType.IsPending)
                {
                    txtTaken.ReadOnly = false;
                    btnDelete.Enabled = true;
                    btnSave.Enabled = true;

                    btnDelete.Visible = true;
                    btnSave.Visible = true;
                }

                // This runs after the branches above, so a cancelled request ends with Delete
                // enabled and Save disabled: it can be removed but not saved again.
                if (holidayRequest.RequestStatusType.IsRejected || holidayRequest.RequestStatusType.IsCancelled)
                {
                    btnDelete.Enabled = true;
                    btnSave.Enabled = false;
                }

                // If a holidays manager is viewing someone else's holiday and the holidays is not in pending state, hide both buttons
                if (!applicableProfile.AllowHolidaysUpdate && !holidayRequest.RequestStatusType.IsPending)
                {
                    // These settings come after the status branches and override them for any
                    // request that is not pending.
                    btnDelete.Visible = false;
                    btnSave.Visible = false;

                    txtTaken.ReadOnly = true;
                    ddlRequestStatus.Enabled = false;
                }
            }
            else
            {
                // A new request loads the status list with value 0 and the NotAuthorised profile
                // type, and allows Save only.
                clsRequestStatusType.LoadDDL(ddlRequestStatus, 0, true, new clsProfileType(clsProfileType.Values.NotAuthorised));
                txtRequestGroup.Enabled = false;
                ddlRequestStatus.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = true;
            }

            // For profiles allowed to update holidays this block runs last and overrides every
            // state set above; it does not re-enable controls that SetHolidayEditorState disabled.
            if (applicableProfile.AllowHolidaysUpdate)
            {
                btnSave.Visible = true;
                btnDelete.Visible = true;

                btnSave.Enabled = true;
                btnDelete.Enabled = true;

                txtTaken.ReadOnly = false;

                WebDateChooserSetup(this.calEndDate, false, true);
                WebDateChooserSetup(this.calEndDate, false, true);
            }

            // The buttons are set up again only if they are still visible after all the rules
            // above.
            if (btnDelete.Visible)
            {
                WebImageDeleteButtonSetup(this.btnDelete,
                Messages.BTN.DELETE,
                string.Format(Messages.TOOLTIP.DELETE_SMTH, Messages.MSG.EMPLOYEE_HOLIDAY),
                string.Format(Messages.MSG.DELETE_CONFIRMATION_MESSAGE, Messages.MSG.EMPLOYEE_HOLIDAY),
                true);
            }

            if (btnSave.Visible)
            {
                WebImageButtonSetup(this.btnSave,
                    Messages.BTN.SAVE,
                    string.Format(Messages.TOOLTIP.SAVE_SMTH, Messages.MSG.EMPLOYEE_HOLIDAY),
                    true);
            }
        }

        /// <summary>
        /// The status value is used directly as the list index, so the list's order must line up
        /// with those values; a null request leaves the selection unchanged.
        /// </summary>
        private void SetRequestStatusComboBox(clsEmployeeHolidaysRequest request)
        {
            if (request != null)
            {
                ddlRequestStatus.SelectedIndex = request.RequestStatusType.ValueRequestStatusTypes;
            }
        }

        /// <summary>
        /// Uses the base-page lookup for the selected employee; when no group is found the text box
        /// keeps its current text.
        /// </summary>
        private void GetRequestGroup()
        {
            SelfServiceRequestGroupData rgd = GetRequestGroup(requestGroupManager, employeeManager, PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);
            if (rgd == null)
            {
                return;
            }
            txtRequestGroup.Text = rgd.groupName;
        }
        
        /// <summary>
        /// Shows the authoriser of the session's request group as forename and surname; it returns
        /// silently if a manager is missing, the group is not found or the employee is not found.
        /// </summary>
        private void GetManager()
        {
            if (requestGroupManager == null || employeeManager == null)
            {
                return;
            }
            
            SelfServiceRequestGroupData data = requestGroupManager.getSelfServiceRequest(PelreRia.Common.Classes.SessionManager.Instance.RequestGroupId);
                               
            if (data != null)
            {
                EmployeeData emp = employeeManager.getEmployee(data.authoriserID);
            
                if (emp != null)
                {
                    txtManager.Text = emp.getForename() + " " + emp.getSurname();
                }            
            }
        }

        /// <summary>
        /// Fetches the first profile row matching the filter and returns its type id when positive,
        /// otherwise 0.
        /// </summary>
        private int GetManagerProfileId()
        {
            DataAccess.IProfile.clsIProfileDB profileDB = new DataAccess.IProfile.clsIProfileDB();
            DataAccess.IProfile.clsIProfileRow profile = profileDB.GetRow("ProfileTypeId=2");
            if (profile != null && profile.ProfileTypeId > 0)
            {
                return profile.ProfileTypeId;
            }
            else
            {
                return 0;
            }
        }

        #endregion Page population

        /// <summary>
        /// Enables or disables every editing control together; the Save and Delete buttons are left
        /// alone.
        /// </summary>
        private void SetHolidayEditorState(bool state)
        {
            ddlHolidayYears.Enabled = state;
            txtRequestGroup.Enabled = state;
            ddlRequestStatus.Enabled = state;
            calStartDate.Enabled = state;
            calEndDate.Enabled = state;
            txtTaken.Enabled = state;
            txtHolidayNote.Enabled = state;
            txtManager.Enabled = state;
            txtManagerNote.Enabled = state;
        }

        #region Page calculations
                                                                                
        /// <summary>
        /// Adds up the durations of the requests in the employee's valid holiday year, ordered by
        /// start date, and subtracts that total from the entitlement plus PrevYear. For example, an
        /// entitlement of 20 and PrevYear of 3, with authorised requests of 5 and 2 days, returns
        /// 16.
        /// </summary>
        private double GetDaysRemainingForEntitlement(long empId, string profileId, string yearNo)
        {
            double daysRemaining = 0;

            // Get number of days remaining for the requested entitlement (e.g. get how many days remaining in the entitlement 2005/6)
            clsEmployeeHolidayYears hyd = new clsEmployeeHolidayYears(empId, profileId, yearNo);

            // Get the holiday sets for the requested entitlement
            clsEmployeeHolidaysSet holidaysSet = new clsEmployeeHolidaysSet();
            holidaysSet.EmployeeId = empId;
            holidaysSet.ValidHolidayYear = hyd.ValidHolidayYear;
            holidaysSet.OrderBy = "StartDate";

            DataTable dt = holidaysSet.CreateTable();
            clsEmployeeHolidaysRequest request;

            // Calculate the remaining days in the holiday year
            foreach (DataRow dRow in dt.Rows)
            {
                // Each row's request is loaded by its elasid and start date to find its status.
                request = new clsEmployeeHolidaysRequest((int)dRow["elasid"], Convert.ToDateTime(dRow["StartDate"]));

                // The given holiday request id has not been persisted yet
                if (!request.IsPersisted)
                {
                    // Rows with no persisted request count as taken, as do authorised ones;
                    // pending, rejected and cancelled requests are not counted.
                    daysRemaining = daysRemaining + (double) dRow["durationdays"];
                }
                else if (request.RequestStatusType.IsAuthorised)
                {
                    daysRemaining = daysRemaining + (double) dRow["durationdays"];
                }
            }

            return hyd.Entitlement + hyd.PrevYear - daysRemaining;
        }

        #endregion Page calculations

        /// <summary>
        /// Reloads the request list and clears the detail form
        /// </summary>
        private void ReloadListAndDetails()
        {
            // Reload the list grid
            Response.Write("<script>parent.EmployeeHolidaysRequestTable.location.href='EmployeeHolidaysRequestGrid.aspx';</script>");

            // Reload the detail form with an empty page            
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }
                

        #region Calendar events

        /// <summary>
        /// Date change event handler
        /// </summary>
        private void CalendarValueChanged(object sender, WebDateChooser.WebDateChooserEventArgs e)
        {
            clsEmployee employee = new clsEmployee(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);

            List<clsAttendanceDays> cdList = new List<clsAttendanceDays>();

            // Convert.ToDateTime of a null value gives DateTime.MinValue, so nothing is computed
            // until both dates are chosen.
            if (Convert.ToDateTime(calStartDate.Value) != DateTime.MinValue)
            {
                if (Convert.ToDateTime(calEndDate.Value) != DateTime.MinValue)
                {
                    // Make sure the start date is not after the end date
                    if (Convert.ToDateTime(calStartDate.Value) <= Convert.ToDateTime(calEndDate.Value))
                    {
                        // Builds the table of the employee's holiday years with the same schema as
                        // CreateDataTable.
                        DataTable dt = CreateDataTable();

                        ArrayList holidayYears = holidayYearManager.getEmployeeYears(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);

                        if (holidayYears != null && holidayYears.Count > 0)
                        {
                            PopulateDataTable(ref dt, holidayYears);
                        }

                        DataRow dr;
                        if (dt.Rows.Count > 0)
                        {
                            dr = dt.Rows[0];
                        }

                        if (!_IS_NEW)
                        {
                            // Load existing holiday
                            long holidayRequestId = Convert.ToInt64(Request.QueryString["Id"]);
                        }

                        // The computed weekday count overwrites whatever the user typed in Taken.
                        int requestedHolidayDuration = CalculateRequestedHolidayDuration();

                        txtTaken.Text = requestedHolidayDuration.ToString();

                        // A zero count returns early, before the repeater is rebound.
                        if (requestedHolidayDuration > 0)
                        {
                            // Calculate a total request holidays
                            double daysTaken = CalculateDaysTaken();

                            // Calculate a remaining entitlement
                            double remainingEntitlement = CalculateRemainingEntitlement(requestedHolidayDuration, daysTaken);

                            // Check for remaining entitlement
                            if (remainingEntitlement <= 0)
                            {
                                lblEntitlementExceed.Visible = true;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    // It is possible that the correct dates have not been entered yet, so ignore the error and do not calculate
                    else
                    {
                        // A start date after the end date only resets Taken to 0; ValidateInput
                        // reports that error on save.
                        txtTaken.Text = "0";
                    }
                }
            }

            repAttendanceDays.DataSource = cdList;
            repAttendanceDays.DataBind();
        }

        /// <summary>
        /// The entitlement is read for today's date, not for the year selected in the combo. A zero
        /// entitlement returns 0, which the caller treats as exceeded; otherwise, for example, 25 −
        /// 18 − 4 = 3.
        /// </summary>
        private double CalculateRemainingEntitlement(double requestedHolidayDuration, double holidayTaken)
        {
            double remainingEntitlement = 0;

            // get entitlement
            double entitlement = employeeHolidayYearManager.getHolidayEntitlement(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId, DateTime.Today);
            if (entitlement == 0)
            {
                return 0;
            }

            remainingEntitlement = entitlement - holidayTaken - requestedHolidayDuration; 
            
            return remainingEntitlement;
        }

        private double CalculateDaysTaken()
        {
            double daysTaken = 0;

            //Check global parameters if bank holidays are part of entitlement
            bool bankHolidaysPartOfEntitlement = AreBankHolidaysInEntitlement(paramManager);

            // With no holiday year selected, or with the blank item selected, nothing is counted.
            if (this.ddlHolidayYears.SelectedItem == null || string.IsNullOrEmpty(this.ddlHolidayYears.SelectedItem.Value))
            {
                return daysTaken;
            }

            string selectedHolidayYear = this.ddlHolidayYears.SelectedItem.Value;

            // get holiday year
            HolidayYearData holidayYearData = holidayYearManager.getHolidayYear(Convert.ToInt32(selectedHolidayYear));

            if (holidayYearData != null)
            {
                // get attendance days 
                ArrayList attendanceData = attendanceManager.getEmployeeAttendanceList(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId, holidayYearData.getStartDate(), holidayYearData.getEndDate());

                if (attendanceData != null && attendanceData.Count > 0)
                {
                    foreach (EmployeeAttendanceData ad in attendanceData)
                    {
                        // Holiday-category days count when the reason is Annual Leave, or when the
                        // reason is Bank Holiday and the system parameter puts bank holidays in
                        // the entitlement; the reason ids are looked up again for every record.
                        if (ad.getCategoryID() == GetReasonID(optionManager, "Holiday") &&
                            ad.getReasonID() == GetReasonID(optionManager, "Bank Holiday") &&
                            AreBankHolidaysInEntitlement(paramManager) == true)
                        {
                            daysTaken = daysTaken + ad.getDurationDays();
                        }
                        else if (ad.getCategoryID() == GetReasonID(optionManager, "Holiday") &&
                            ad.getReasonID() == GetReasonID(optionManager, "Annual Leave"))
                        {
                            daysTaken = daysTaken + ad.getDurationDays();
                        }
                    }
                }
            }

            return daysTaken;
        }

        /// <summary>
        /// Returns the count that the weekday helper reports between the two dates; when the helper
        /// returns false, the method returns whatever count the helper wrote out.
        /// </summary>
        private int CalculateRequestedHolidayDuration()
        {
            // Get number of days between     
            int weekdayCount = 0;

            DateTime startDate;
            DateTime endDate;
            try
            {
                // A value that cannot be cast to a date throws InvalidCastException; the method
                // then shows a message through a new MsgBox and returns 0.
                startDate = Convert.ToDateTime(calStartDate.Value);
                endDate = Convert.ToDateTime(calEndDate.Value);

                if (DateTimeUtils.WeekDaysBetween(startDate, endDate, out weekdayCount))
                {
                    return weekdayCount;
                }
            }
            catch (InvalidCastException)
            {

                MsgBox msgbox = new MsgBox();
                msgbox.ShowMessage("Please enter a valid date.");

            }

            return weekdayCount;
        }        

        #endregion Calendar events

        #region Data table methods

        /// <summary>
        /// Adds one row per holiday year, using the column names that CreateDataTable defines.
        /// </summary>
        private void PopulateDataTable(ref DataTable holidaySets, ArrayList holidayYears)
        {
            DataRow newRow;
            foreach (HolidayYearData hyd in holidayYears)
            {
                newRow = holidaySets.NewRow();

                newRow["id"] = hyd.getID();
                newRow["name"] = hyd.getName();
                newRow["startDate"] = hyd.getStartDate();
                newRow["endDate"] = hyd.getEndDate();

                holidaySets.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// The schema must match the column names written by PopulateDataTable.
        /// </summary>
        private DataTable CreateDataTable()
        {                                
            // Create the holiday years data table
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("id", typeof(int)));
            dt.Columns.Add(new DataColumn("name", typeof(string)));
            dt.Columns.Add(new DataColumn("startDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("endDate", typeof(DateTime)));

            return dt;
        }

        #endregion Data table methods

        #region DB methods

        /// <summary>
        /// Updates/creates a holiday request
        /// </summary>
        private void CreateUpdate()
        {            
            clsEmployeeHolidays holidaysAttendance;
                    
            // Update holiday request fist
            clsEmployeeHolidaysRequest holidayRequest = null;

            long holidayRequestId = -1;
            // The same query-string Id names the request and the holiday summary loaded below; 0
            // means a new record.
            long holidayid = Convert.ToInt64(Request.QueryString["Id"]);
            
            // New record
            if (holidayid == 0)
            {
                _IS_NEW = true;                
            }
            // Edit record
            else
            {
                // An existing request owned by someone other than the selected employee or the
                // user returns here without any change.
                clsEmployeeHolidaysRequest hol = new clsEmployeeHolidaysRequest(holidayid);

                // another employee's request is not changed
                if (hol.IsPersisted && !IsSelectedOrOwn(hol.Employee))
                    return;

                if (hol.IsPersisted)
                {
                    holidayRequestId = hol.Id;
                }
                else
                {
                    // When no request is found, the query-string Id is kept as the request id.
                    holidayRequestId = Convert.ToInt64(Request.QueryString["Id"]);
                }
            }

            // This flag is true when the profile lacks AllowHolidaysUpdate.
            bool holidayManagerPermissionsSet = false;

            BusinessRules.IProfile.clsIProfile applicableProfile = this.ApplicableProfile;
            
            if (!applicableProfile.AllowHolidaysUpdate)
            {
                holidayManagerPermissionsSet = true;
            }

            SelfServiceRequestGroupData rgd;

            // Employee create or edit, Manager edit
            if (!_IS_NEW || (!holidayManagerPermissionsSet && _IS_NEW))
            {
                if (_IS_NEW)
                {
                    holidayRequest = new clsEmployeeHolidaysRequest();
                }
                else
                {
                    holidayRequest = new clsEmployeeHolidaysRequest(holidayRequestId);
                }

                // The id is -1 only for new requests, so the employee is set only when creating.
                if (holidayRequestId == -1)
                {
                    // New request
                    holidayRequest.Employee = new clsEmployee(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);
                }

                holidayRequest.StartDate = Convert.ToDateTime(calStartDate.Value);
                holidayRequest.EndDate = Convert.ToDateTime(calEndDate.Value);
                // The duration is recomputed from the dates, so a value typed into Taken is not
                // what gets saved.
                holidayRequest.DurationDays = CalculateRequestedHolidayDuration();
                holidayRequest.RequestStatusType = new clsRequestStatusType(Convert.ToInt32(ddlRequestStatus.SelectedItem.Value));
                holidayRequest.Note = txtHolidayNote.Text;
                
                // The group and manager come from the selected employee's request group; when none
                // is found the loaded values are kept.
                rgd = GetRequestGroup(requestGroupManager, employeeManager, PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId);
                if (rgd != null)
                {
                    holidayRequest.AuthorisationGroupsId = rgd.getID();
                    holidayRequest.Manager = new clsEmployee(rgd.authoriserID);
                }                

                // The flag passed to Update tells it whether to insert the request or update it.
                holidayRequest.Update(_IS_NEW);
            }

            if (_IS_NEW)
            {
                holidaysAttendance = new clsEmployeeHolidays();
            }
            else
            {
                holidaysAttendance = new clsEmployeeHolidays(holidayid);
            }

            // When no request was written or it is not persisted, the status counts as
            // NotAuthorised, so the deletion below is skipped.
            BusinessRules.Common.clsRequestStatusType.Values reqValue = holidayRequest != null && holidayRequest.IsPersisted ? holidayRequest.RequestStatusType.Value : BusinessRules.Common.clsRequestStatusType.Values.NotAuthorised;

            // Remove all records for rejected or cancelled requests
            if (reqValue == BusinessRules.Common.clsRequestStatusType.Values.AuthorisedRejected || reqValue == BusinessRules.Common.clsRequestStatusType.Values.Cancelled)
            {
                //Remove summary holiday record
                holidaysAttendance.Delete();
                //Remove any daily attendance records for this summary holiday record
                clsAttendanceDays.ClearAttendanceDays(holidaysAttendance.Id, clsAttendanceDayType.Values.Holiday);
                return;
            }

            // The email is sent only for profiles that allow holiday updates and only when the
            // status chosen in the list is pending.
            if (!holidayManagerPermissionsSet)
            {
                if (holidayRequest != null)
                {
                    if (new clsRequestStatusType(Convert.ToInt32(ddlRequestStatus.SelectedItem.Value)).IsPending)
                    {
                        SendEmail(holidayRequest);
                        MsgBox.ShowMessage("Your holiday request has been forwarded to your manager for authorisation.");
                    }
                }
            }           
        }

        /// <summary>
        /// Nothing is sent when either manager is missing or when no absence template is found for
        /// holiday requests.
        /// </summary>
        private void SendEmail(clsEmployeeHolidaysRequest request)
        {        
            if (employeeEntitlementManager == null || emailTemplatesManager == null)
            {
                return;
            }

            EmployeeEntitlementData data = employeeEntitlementManager.getEntitlement(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId, "Holiday");

            double ett = 0;

            if (data != null)
            {
                ett = data.getEntitlement();
            }

            EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.Holiday, EmailType.Absence, optionManager, emailTemplatesManager);

            if (emailTemplate != null)
            {
                // The remaining entitlement is the Holiday entitlement minus CalculateDaysTaken,
                // floored at 0; for example, 25 − 27 gives 0. With no entitlement it stays 0.
                double remaining = 0;
                if (ett > 0)
                {
                    remaining = ett - CalculateDaysTaken();
                }

                if (remaining < 0)
                {
                    remaining = 0;
                }

                // parse body
                string strMessage = emailTemplate.BodyText;
                // The template body receives the employee name as {0}, the request text as {1},
                // the remaining days as {2} and the entitlement as {3}.
                string body = string.Format(strMessage, new clsEmployee(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId).FullName, GetHolidayRequestText(request), remaining, ett);

                // The recipient is the request group email for the selected employee, which the
                // helper may return as null.
                AttemptSendEMail(EmployeeManagerData.GetRequestGroupEmailOrNull(ado, PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId), emailTemplate.SubjectText, body);
            }
        }

        /// <summary>
        /// Builds four lines (start date, end date, duration and note), with dates in the current
        /// culture's short format; the result fills the email body.
        /// </summary>
        private string GetHolidayRequestText(clsEmployeeHolidaysRequest request)
        {
            StringBuilder requestBuilder = new StringBuilder();

            requestBuilder.AppendLine(string.Format("Start Date: {0}", request.StartDate.ToShortDateString()));
            requestBuilder.AppendLine(string.Format("End Date: {0}", request.EndDate.ToShortDateString()));
            requestBuilder.AppendLine(string.Format("Holiday Duration: {0} days", request.DurationDays));
            requestBuilder.AppendLine(string.Format("Employee Note: {0}", request.Note));

            return requestBuilder.ToString();
        }        

        #endregion DB methods

        #region Validation

        /// <summary>
        /// Validation before saving
        /// </summary>
        private bool ValidateInput()
        {
            // Each check that fails sets _Error_Msg and returns at once, so only the first error
            // is reported.
            _Error_Msg = null;

            if (this.calStartDate.Value == null)
            {
                _Error_Msg = string.Format(Messages.ERROR.SMTH_CANNOT_BE_EMPTY, this.lblStartDate.Text);
                return false;
            }

            if (this.calEndDate.Value == null)
            {
                _Error_Msg = string.Format(Messages.ERROR.SMTH_CANNOT_BE_EMPTY, this.lblEndDate.Text);
                return false;
            }

            // Start date > End date?
            if (calStartDate.Value != null && calEndDate.Value != null && (Convert.ToDateTime(calStartDate.Value) > Convert.ToDateTime(calEndDate.Value)))
            {
                _Error_Msg = string.Format(Messages.ERROR.INVALID_DATE_RANGE, this.lblStartDate.Text, this.lblEndDate.Text);
                return false;
            }

            // Holiday dates overlap
            if (PelreRia.Common.Classes.SessionManager.Instance.StartDate == DateNothing)
            {
                clsEmployeeHolidaysRequestRow[] holidaysList = new clsEmployeeHolidaysRequestDB().GetAsArray("EmployeeId=" + PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId, string.Empty);
                if (holidaysList != null && holidaysList.Length > 0)
                {
                    DateTime startDate = Convert.ToDateTime(calStartDate.Value);
                    DateTime endDate = Convert.ToDateTime(calEndDate.Value);
                    if (startDate != DateTime.MinValue)
                    {
                        foreach (clsEmployeeHolidaysRequestRow hol in holidaysList)
                        {
                            // Ranges overlap when each starts on or before the other's end. For
                            // example, a new 10–12 range overlaps an existing 12–15 range because
                            // both include day 12. The request currently being edited is skipped
                            // by its session id.
                            if (hol.Id != PelreRia.Common.Classes.SessionManager.Instance.EmployeeHolidayRequestId && (startDate <= hol.EndDate && endDate >= hol.StartDate))
                            {
                                _Error_Msg = string.Format(Messages.ERROR.HOLIDAY_OVELAPS, startDate.ToShortDateString(), Convert.ToDateTime(calEndDate.Value).ToShortDateString());
                                return false;
                            }
                        }
                    }
                }                                                                        
            }

            return true;
        }

        #endregion Validation

        #region Command events

        /// <summary>
        /// Save buttom click
        /// </summary>
        private void SaveClick(object sender, ButtonEventArgs e)
        {            
            // When validation fails the message is shown and nothing is saved or reloaded.
            if (!this.ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            CreateUpdate();

            // Runs after CreateUpdate, including when CreateUpdate returned early without saving.
            ReloadListAndDetails();
        }

        /// <summary>
        /// Delete buttom click
        /// </summary>
        private void DeleteClick(object sender, ButtonEventArgs e)
        {
            // The Id is tried first as a holiday summary id.
            long holidayRequestId = Convert.ToInt64(Request.QueryString["Id"]);

            // get existing holiday
            long preId = 0;
            clsEmployeeHolidays holidays = new clsEmployeeHolidays(holidayRequestId);

            // only the selected employee's (or the user's own) holiday and request are deleted
            if (holidays.IsPersisted && IsSelectedOrOwn(holidays.Employee))
            {
                // When the summary exists and is owned, the request to delete is the one the
                // summary points to; otherwise the query-string Id is used as the request id.
                preId = holidays.RequestID;
                holidays.Delete();

                //Remove any daily attendance records for this summary holiday record
                clsAttendanceDays.ClearAttendanceDays(holidays.Id, clsAttendanceDayType.Values.Holiday);
            }
            else
            {
                preId = Convert.ToInt64(Request.QueryString["Id"]);
            }

            // Now delete the holiday request
            clsEmployeeHolidaysRequest holidayRequest = new clsEmployeeHolidaysRequest(preId);

            // The request is removed only if it exists and belongs to the selected employee or the
            // user.
            if (holidayRequest.IsPersisted && IsSelectedOrOwn(holidayRequest.Employee))
            {
                holidayRequest.Delete();
            }

            ReloadListAndDetails();
        }

        /// <summary>
        /// Whether a holiday or request belongs to the selected employee or to the user: the Id in
        /// the query string can name anyone's.
        /// </summary>
        private bool IsSelectedOrOwn(clsEmployee employee)
        {
            // A null employee never matches; otherwise the employee must be either the one
            // selected in session or the logged-in employee.
            return employee != null
                && (employee.Id == PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId
                || employee.Id == PelreRia.Common.Classes.SessionManager.Instance.EmployeeId);
        }
        #endregion Command events

        /// <summary>
        /// Event that occurs once the entitlement list has bound its components to the data
        /// </summary>
        protected void repAttendanceDays_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            // Only data rows carry the txtDailyTaken editor; header, footer and separator items
            // are skipped.
            if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                WebNumericEdit txtDailyTaken = (WebNumericEdit)e.Item.FindControl("txtDailyTaken");
                // Each daily editor follows the read-only state of the main Taken box.
                txtDailyTaken.ReadOnly = txtTaken.ReadOnly;

                txtDailyTaken.Nullable = false;
            }
        }
    }
}
