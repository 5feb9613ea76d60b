/*
 * Shows one employee holiday request for review and saves an authoriser's decision on it. On first
 * load it reads the request id from the query string into the session, fills the read-only request
 * fields and works out entitlement, days taken, days pending and days remaining for the request's
 * holiday year. On every request it builds the data managers from one shared connection manager
 * and looks up the holiday category and annual leave reason ids, so the save handler can use them
 * on postback. Saving stores the chosen status, authoriser group, manager and note, and adds an
 * attendance row when the request is authorised. It then emails the outcome and reloads the list
 * frame.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using PelreRia.Common.Classes;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.UltraWebGrid;

using DataAccess.Employee;
using DataAccess.Common;
using DataAccess.Authorization;

using Calrinix.Ado;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Calrinix.Data;
using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.SystemTables;
using SystemSettings;

namespace PelreRia.EmployeeHolidaysRequest
{
	public class EmployeeHolidaysRequestDetails : clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm frmEmployeeHolidaysRequestDetails;
		protected TitleLabel titleLabel;
		protected System.Web.UI.WebControls.Label lblYoearNo;
		protected System.Web.UI.WebControls.TextBox txtYearNo;
		protected System.Web.UI.WebControls.Label lblStartDate;
		protected Infragistics.WebUI.WebSchedule.WebDateChooser calStartDate;
		protected System.Web.UI.WebControls.Label lblEndDate;
		protected Infragistics.WebUI.WebSchedule.WebDateChooser calEndDate;
		protected System.Web.UI.WebControls.Label lblTaken;
		protected Infragistics.WebUI.WebDataInput.WebNumericEdit txtTaken;
		protected System.Web.UI.WebControls.Image imgExpandCollapse;

		protected System.Web.UI.WebControls.Repeater repAttendanceDays;
		protected System.Web.UI.WebControls.Label lblEntitlementExceed;
		protected System.Web.UI.WebControls.Label lblNar;
		protected System.Web.UI.WebControls.TextBox txtNar;

		protected System.Web.UI.WebControls.Label lblRequestStatus;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.DropDownList ddlRequestStatus;
		protected System.Web.UI.WebControls.Label lblAuthorizationGroup;
		protected System.Web.UI.WebControls.TextBox txtAuthorisationGroup;
		protected System.Web.UI.WebControls.Label lblManager;
		protected System.Web.UI.WebControls.TextBox txtManager;
		protected System.Web.UI.WebControls.Label lblNote;
		protected System.Web.UI.WebControls.TextBox txtNote;

		protected System.Web.UI.WebControls.Label lblTitleEntitlement;
		protected System.Web.UI.WebControls.Label lblEntitlement;
		protected System.Web.UI.WebControls.Label lblTitleHolidaysTaken;
		protected System.Web.UI.WebControls.Label lblHolidaysTaken;
		protected System.Web.UI.WebControls.Label lblTitleRemaining;
		protected System.Web.UI.WebControls.Label lblRemaining;
		protected System.Web.UI.WebControls.Label lblTitlePending;
		protected System.Web.UI.WebControls.Label lblPending;

		protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;

        protected ServerControls.MsgBox.MsgBox MsgBox;

        private IHolidayYearManagerAdo holidayYearManager;
        private IEmployeeHolidayYearManagerAdo employeeHolidayYearManager;
        private IOptionManagerAdo optionManager;
        private IEmailTemplatesManagerAdo emailTemplateManager;
        private ISelfServiceRequestGroupManagerAdo requestGroupManager;
        private IEmployeeManagerAdo employeeManager;
        private IOptionPropertiesManagerAdo dataOptionPropertiesManager;

        private clsEmployeeHolidaysRequestDB holidayRequestManager;

        private double holidayEntitlement;
        private double taken;

        private long holidayCategoryId;
        private long holidayReasonId;

        /// <summary>
        /// Created once per page instance from the ODBC connection string; SetupDataManagers and
        /// the email lookup in EmailHolidayRequestStatus both draw from it.
        /// </summary>
        private Calrinix.Ado.AdoConnectionManager adoManagers = new Calrinix.Ado.AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Wires the save button during init so the click handler is attached before postback
			// events are raised.
			this.btnSave.Click += new ClickHandler(SaveClick);
		}

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

            // Runs on postbacks too, not only on first load, because SaveClick fires after OnLoad
            // and needs the managers and the category and reason ids set here.
            SetupDataManagers(adoManagers);
            // Must run after SetupDataManagers, since it reads through optionManager.
            GetHolidayCategoryAndReasonIDs();

			//Set this off
			lblEntitlementExceed.Visible = false;

			if (!Page.IsPostBack)
			{
				if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
				{
					// The id is kept in the session so that CreateUpdate can reload the same
					// request on postback, when the query string is no longer read.
					SessionManager.Instance.EmployeeHolidayRequestId = Convert.ToInt32(Request.QueryString["Id"]);
				}
				else
				{
					// Without an id the frame is sent to the dummy page and nothing else is set
					// up.
					Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
					return;
				}

                ConfigureForm();
                LoadDetail();
			}
		}

        private void GetHolidayCategoryAndReasonIDs()
        {
            // The ids are found by these two option names; the taken-days filter in
            // LoadHolidayDetails and the attendance rows made on authorisation both depend on
            // them.
            holidayCategoryId = GetReasonID(optionManager, "Holiday");
            holidayReasonId = GetReasonID(optionManager, "Annual Leave");
        }

        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            holidayYearManager = adoManager.getHolidayYearManagerAdo();
            employeeHolidayYearManager = adoManager.getEmployeeHolidayYearManagerAdo();
            optionManager = adoManager.getOptionManagerAdo();
            emailTemplateManager = adoManager.getEmailTemplatesManagerAdo();
            requestGroupManager = adoManager.getSelfServiceRequestGroupManagerAdo();
            employeeManager = adoManager.getEmployeeManagerAdo();
            dataOptionPropertiesManager = adoManager.getOptionPropertiesManagerAdo();
            holidayRequestManager = new DataAccess.Authorization.clsEmployeeHolidaysRequestDB();
        }

        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            this.WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE,
                String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.EMPLOYEE_HOLIDAY), true);
            this.WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
            // Cancel is handled entirely on the client by sending this frame to the dummy page, so
            // it causes no postback.
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            this.lblYoearNo.Text = ResourceManager.Messages.MSG.YEAR;
            this.txtYearNo.MaxLength = 50;
            this.txtYearNo.Columns = 35;
            this.txtYearNo.ReadOnly = true;

            this.lblStartDate.Text = ResourceManager.Messages.MSG.START_DATE;
            WebDateChooserSetup(calStartDate, false, false);

            this.lblEndDate.Text = ResourceManager.Messages.MSG.END_DATE;
            WebDateChooserSetup(calEndDate, false, false);

            this.lblTaken.Text = ResourceManager.Messages.MSG.TAKEN;
            txtTaken.MaxLength = 5;
            txtTaken.Width = Unit.Pixel(60);
            txtTaken.MinValue = 0;
            txtTaken.Text = "0";
            txtTaken.SpinButtons.Display = ButtonDisplay.OnRight;

            this.lblNar.Text = ResourceManager.Messages.MSG.NARRATIVE;
            this.txtNar.Columns = 35;
            txtNar.Rows = 3;
            txtNar.TextMode = TextBoxMode.MultiLine;

            this.lblRequestStatus.Text = ResourceManager.Messages.MSG.REQUEST_STATUS;

            this.lblAuthorizationGroup.Text = ResourceManager.Messages.MSG.AUTHORIZATION_GROUP;
            this.txtAuthorisationGroup.Enabled = false;

            this.lblManager.Text = ResourceManager.Messages.MSG.MANAGER;
            txtManager.MaxLength = 50;
            txtManager.Columns = 35;
            txtManager.ReadOnly = true;

            lblNote.Text = ResourceManager.Messages.MSG.NOTE;
            txtNote.Columns = 35;
            txtNote.Rows = 7;
            txtNote.TextMode = TextBoxMode.MultiLine;

            lblStatus.Text = ResourceManager.Messages.MSG.AUTHOTRISE_REQUEST;

            this.lblTitleHolidaysTaken.Text = ResourceManager.Messages.MSG.TAKEN + " ";

            this.lblTitleEntitlement.Text = ResourceManager.Messages.MSG.ENTITLEMENT + " ";

            this.lblTitlePending.Text = ResourceManager.Messages.MSG.PANDING_AUTHORISATION + " ";

            this.lblTitleRemaining.Text = ResourceManager.Messages.MSG.REMAINING + " ";

            imgExpandCollapse.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            // The image toggles the attendance days block on the client, swapping between the
            // expand and collapse images passed as the two arguments.
            imgExpandCollapse.Attributes.Add("onclick", string.Format("return showHideAttendanceDays(this,'{0}','{1}');",
                                            "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif",
                                            "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif"));
            // Hidden by default and not shown again anywhere on this page.
            imgExpandCollapse.Visible = false;
        }

		private void LoadDetail()
		{
            // Loaded by the session id that OnLoad has just set.
            clsEmployeeHolidaysRequest holiday = new clsEmployeeHolidaysRequest(SessionManager.Instance.EmployeeHolidayRequestId);

            // An id with no stored request leaves the form as ConfigureForm left it, with empty
            // values and zero counts.
            if (!holiday.IsPersisted)
            {
                return;
            }

            // Must run before LoadHolidayDetails, which finds the holiday year by matching the
            // name written into txtYearNo here.
            GetHolidayYear(holiday);

            calStartDate.Value = holiday.StartDate;
            WebDateChooserSetup(calStartDate, true, false);

            calEndDate.Value = holiday.EndDate;
            WebDateChooserSetup(calEndDate, true, false);

            txtTaken.Value = holiday.DurationDays;
            txtTaken.ReadOnly = true;

            // The narrative and the note box start from the same stored note, but only the note
            // box stays editable, and CreateUpdate saves only txtNote.
            txtNar.Text = holiday.Note;
            txtNar.ReadOnly = true;

            if (holiday.RequestStatusType != null)
            {
                clsRequestStatusType.LoadDDL(ddlRequestStatus, holiday.RequestStatusType.ValueRequestStatusTypes, false, null);
            }

            // The group is looked up again from the employee rather than by the stored group id,
            // so the name shown is the employee's current group.
            if (holiday.AuthorisationGroupsId > 0)
            {
                SelfServiceRequestGroupData requestGroup = GetRequestGroup(requestGroupManager, employeeManager, holiday.Employee.Id);

                if (requestGroup != null)
                {
                    txtAuthorisationGroup.Text = requestGroup.groupName;
                }
            }
            else
            {
                lblAuthorizationGroup.Visible = false;
                txtAuthorisationGroup.Visible = false;
            }

            // The manager row is hidden when there is no manager or the manager's name is empty.
            if (holiday.Manager != null && holiday.Manager.FullName != String.Empty)
            {
                txtManager.Text = holiday.Manager.FullName;
            }
            else
            {
                lblManager.Visible = false;
                txtManager.Visible = false;
            }

            txtNote.Text = holiday.Note;

            // Sets the holidayEntitlement field that is passed to LoadHolidayDetails on the next
            // line, so the two calls must stay in this order.
            SetEntitlement(holiday);

            //Load attendance details
            LoadHolidayDetails(holiday, holidayEntitlement);
		}

        private void SetEntitlement(clsEmployeeHolidaysRequest q)
        {
            // Leaves lblEntitlement as it was and holidayEntitlement at 0 when there is no
            // employee or manager.
            if (q.Employee == null || employeeHolidayYearManager == null)
            {
                return;
            }

            long _empId = q.Employee.Id;

            // An employee id of 0 shows 0 and leaves holidayEntitlement at its default 0, so
            // remaining later comes out as minus the taken days.
            if (_empId == 0)
            {
                lblEntitlement.Text = Convert.ToString(0);
                return;
            }

            // Entitlement is taken for the holiday year that contains the request's start date.
            holidayEntitlement = employeeHolidayYearManager.getHolidayEntitlement(_empId, q.StartDate);
            lblEntitlement.Text = Convert.ToString(holidayEntitlement);
        }

        private void GetHolidayYear(clsEmployeeHolidaysRequest holiday)
        {
            if (holidayYearManager == null)
            {
                return;
            }

            // The year is chosen by the request's start date; if no year covers that date,
            // txtYearNo stays empty and LoadHolidayDetails then shows no totals.
            HolidayYearData holidayYear = holidayYearManager.getHolidayYear(holiday.StartDate);

            if (holidayYear != null)
            {
                txtYearNo.Text = holidayYear.getName();
            }
        }

		private void ReloadListAndDetails()
		{
			// Reloads the request list in the sibling frame, then sends this detail frame back to
			// the dummy page.
			Response.Write("<script>parent.EmployeeHolidaysRequestTable.location.href='EmployeeHolidaysRequestTable.aspx';</script>");
			Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
		}

		private void UpdateRequest()
		{
            throw new NotImplementedException("This is obsolete code and should not be used.");
		}

        /// <summary>
        /// Builds an attendance row from the request with the holiday category and annual leave
        /// reason. Wage deductability comes from the reason's option properties, the notified
        /// person is empty and the Sage transfer flag is false. The row is linked back to the
        /// request id.
        /// </summary>
        private void ConvertRequestToAttendance(clsEmployeeHolidaysRequest request)
        {
            clsEmployeeHolidaysRow emplHoliday = new clsEmployeeHolidaysRow();
            emplHoliday.Empid = request.Employee.Id;
            emplHoliday.StartDate = request.StartDate;
            emplHoliday.EndDate = request.EndDate;
            emplHoliday.CategoryID = holidayCategoryId;
            emplHoliday.ReasonID = holidayReasonId;
            emplHoliday.Taken = request.DurationDays;
            emplHoliday.Nar = request.Note;
            emplHoliday.PersonNotified = String.Empty;
            emplHoliday.WageDeductable = GetWageDeductableStatus(holidayReasonId, dataOptionPropertiesManager);
            emplHoliday.TransferredToSage = false;
            emplHoliday.RequestID = request.Id;

            clsEmployeeHolidaysDB holidays = new clsEmployeeHolidaysDB();
            holidays.Insert(emplHoliday);
        }

        private void EmailHolidayRequestStatus(clsEmployeeHolidaysRequest request)
        {
            if (emailTemplateManager == null)
            {
                return;
            }

            // The template is chosen by the holidays request category and the holiday request
            // status email type.
            EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.HOLIDAYS_6,
                EmailType.HolidayRequestStatus_6, optionManager, emailTemplateManager);

            if (emailTemplate != null)
            {
                // The template body is formatted with start date as {0}, end date as {1} and the
                // status text as {2}, so the template's placeholders must follow that order.
                string body = string.Format(emailTemplate.BodyText, request.StartDate.ToShortDateString(),
                    request.EndDate.ToShortDateString(), request.RequestStatusType.RequestStatusTypes);

                // The address comes from the employee's request group and may be null.
                string requestGroupEmail = EmployeeManagerData.
                    GetRequestGroupEmailOrNull(adoManagers, request.Employee.Id);

                AttemptSendEMail(requestGroupEmail, emailTemplate.SubjectText, body);

                // The message is shown whenever a template was found, without checking the result
                // of the send attempt.
                MsgBox.ShowMessage("A message has been sent notifying the employee of the status of their requested holiday.");
            }
        }

        /// <summary>
        /// Builds a three-line text summary with start date, end date and duration in days.
        /// </summary>
        private string GetHolidayRequestText(clsEmployeeHolidaysRequest request)
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine(String.Format("Start Date: {0}", request.StartDate.ToShortDateString()));
            b.AppendLine(String.Format("End Date: {0}", request.EndDate.ToShortDateString()));
            b.AppendLine(String.Format("Holiday Duration: {0} days", request.DurationDays));

            return b.ToString();
        }

        private bool CreateUpdate()
        {
            clsEmployeeHolidaysRequest request;
            // Kept as an empty instance unless the stored status is already Authorised; the Delete
            // call near the end of the method acts on whichever instance this holds.
            clsEmployeeHolidays holiday = new clsEmployeeHolidays();

            /**UPDATING HOLIDAY REQUEST STATUS**/
            if (clsAppConfig.TwoStageHolidayProcessAuthorization)
            {
                UpdateRequest();
                return true;
            }
            else
            {
                // Reloaded from the database so the status check below sees the stored status, not
                // what the form shows.
                request = new clsEmployeeHolidaysRequest(SessionManager.Instance.EmployeeHolidayRequestId);

                /*** This is mainly for 2 step process. Need to re-check the status before updating/creating the holidays ***/
                if (request.RequestStatusType != null && request.RequestStatusType.Value == clsRequestStatusType.Values.Authorised)
                {
                    holiday = new clsEmployeeHolidays(request.Employee.Id, request.StartDate);

                    if (!holiday.IsPersisted)
                    {
                        MsgBox.ShowMessage(ResourceManager.Messages.ERROR.HOLIDAY_IS_CORRUPTED);
                        return false;
                    }
                }

                // The new status is the integer value of the selected list item.
                request.RequestStatusType = new clsRequestStatusType(Convert.ToInt32(ddlRequestStatus.SelectedItem.Value));

                // Group and authoriser are refreshed from the employee's current request group;
                // when there is none, the stored group id and manager are kept.
                SelfServiceRequestGroupData requestGroup = GetRequestGroup(requestGroupManager, employeeManager, request.Employee.Id);

                if (requestGroup != null)
                {
                    request.AuthorisationGroupsId = requestGroup.getID();
                    request.Manager = new clsEmployee(requestGroup.authoriserID);
                }

                // The note is cut to its first 255 characters; for example, a 300-character note
                // is saved as characters 0 to 254.
                if (txtNote.Text.Length > 255)
                {
                    request.Note = txtNote.Text.Substring(0, 255);
                }
                else
                {
                    request.Note = txtNote.Text;
                }

                // Saved before the attendance insert and the email, so both read the updated
                // status and note.
                request.Update(false);

                //If the status is Authorised, convert holiday request to attendance
                if (request.RequestStatusType.Value == clsRequestStatusType.Values.Authorised)
                {
                    clsEmployeeHolidaysRow attendance = new clsEmployeeHolidaysRow();
                    attendance.Empid = request.Employee.Id;
                    attendance.StartDate = request.StartDate;
                    attendance.EndDate = request.EndDate;
                    attendance.CategoryID = holidayCategoryId;
                    attendance.ReasonID = holidayReasonId;
                    attendance.Duration = 0;
                    attendance.Taken = request.DurationDays;
                    attendance.Nar = request.Note;
                    attendance.RequestID = request.Id;

                    clsEmployeeHolidaysDB attendanceDb = new clsEmployeeHolidaysDB();
                    attendanceDb.Insert(attendance);
                }

                // Sent for every status chosen, not only for authorisation.
                EmailHolidayRequestStatus(request);

                clsRequestStatusType.Values val = request.RequestStatusType.Value;

                // Rejecting or cancelling deletes the holiday held in the holiday variable, which
                // is the loaded attendance record only when the stored status was Authorised
                // before this save.
                if (val == clsRequestStatusType.Values.Rejected || val == clsRequestStatusType.Values.Cancelled)
                {
                    holiday.Delete();
                }
            }

            return true;
        }

        private void SaveClick(object sender, ButtonEventArgs e)
        {
            // A failed save returns without reloading the frames, so the error message stays
            // visible.
            if (!CreateUpdate())
            {
                return;
            }

            ReloadListAndDetails();
        }

        /// <summary>
        /// Adds up, for the request's holiday year, the annual leave days already taken and the
        /// days still pending, then shows remaining as entitlement minus taken. Pending days are
        /// not subtracted. For example, entitlement 25 with taken rows of 3 and 2 shows taken 5 and
        /// remaining 20, whatever is pending.
        /// </summary>
        private void LoadHolidayDetails(clsEmployeeHolidaysRequest q, double holidayEntitlement)
        {
            if (holidayRequestManager == null)
            {
                return;
            }

            clsEmployeeHolidaysSet set = new clsEmployeeHolidaysSet();
            set.EmployeeId = q.Employee.Id;

            // The rows are read by the elasid, StartDate and durationdays columns below.
            DataTable oAbsenceTable = set.CreateTable();

            double pending = 0;
            double remaining = 0;

            clsEmployeeHolidayYears employeeHolidayYear = new clsEmployeeHolidayYears();
            employeeHolidayYear.Employee = new clsEmployee(q.Employee.Id);

            HolidayYearData holidayYear = null;

            string holidayYearText =  txtYearNo.Text;

            // When no year name was written by GetHolidayYear, nothing is counted and the taken,
            // pending and remaining labels keep their markup text.
            if (!String.IsNullOrEmpty(holidayYearText))
            {
                ArrayList holidayYearList = holidayYearManager.getHolidayYearList();

                if (holidayYearList != null && holidayYearList.Count > 0)
                {
                    foreach (HolidayYearData h in holidayYearList)
                    {
                        // The year is matched by name, not by id, so two years with the same name
                        // would match the first one in the list.
                        if (h.getName() == holidayYearText)
                        {
                            holidayYear = h;
                            break;
                        }
                    }
                }

                // A year name that is not in the list ends the method before any totals are shown.
                if (holidayYear == null)
                {
                    return;
                }

                foreach (DataRow row in oAbsenceTable.Rows)
                {
                    // Each row is reloaded as a full holiday record to get its category, reason
                    // and start date.
                    clsEmployeeHolidays employeeHolidays = new clsEmployeeHolidays(Convert.ToInt32(row["elasid"]), Convert.ToDateTime(row["StartDate"]));

                    HolidayYearData rowHolidayYear = holidayYearManager.getHolidayYear(employeeHolidays.StartDate);

                    // A row counts only if it is annual leave and starts on or after the year's
                    // start. Its own holiday year must also have the same name, which excludes
                    // rows from later years.
                    if (employeeHolidays.CategoryID == holidayCategoryId && employeeHolidays.ReasonID == holidayReasonId && employeeHolidays.StartDate >= holidayYear.getStartDate()
                        && rowHolidayYear != null && rowHolidayYear.getName() == holidayYear.getName())
                    {
                        // Adds to the taken field, which starts at 0 for each page instance, so
                        // only this request's rows are counted.
                        taken += Convert.ToDouble(row["durationdays"]);
                    }
                }

                // Fetches all of the employee's requests in every year; pending days are not
                // limited to the selected holiday year.
                DataTable oHolidayTable = holidayRequestManager.GetAsDataTable("EmployeeId=" + q.Employee.Id, string.Empty);

                if (oHolidayTable != null && oHolidayTable.Rows.Count > 0)
                {
                    foreach (DataRow drow in oHolidayTable.Rows)
                    {
                        // Each request is reloaded by employee and start date to read its status;
                        // only stored requests whose status is pending add their days.
                        clsEmployeeHolidaysRequest holidaysRequest = new clsEmployeeHolidaysRequest(Convert.ToInt32(drow["EmployeeId"]), Convert.ToDateTime(drow["StartDate"]));

                        if (holidaysRequest.IsPersisted && holidaysRequest.RequestStatusType.IsPending)
                        {
                            pending += Convert.ToDouble(drow["DurationDays"]);
                        }
                    }
                }

                lblHolidaysTaken.Text = Convert.ToString(taken);
                lblPending.Text = Convert.ToString(pending);

                // Uses the entitlement passed in from SetEntitlement, which is 0 when it could not
                // be found.
                remaining = holidayEntitlement - taken;
                lblRemaining.Text = Convert.ToString(remaining);
            }
        }
	}
}
