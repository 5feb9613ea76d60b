/*
 * Shows, creates, edits and deletes one employee absence inside a frame, using the absence ID that
 * the query string stores in the session. On first load the page builds the form, fills the reason
 * list and then either loads the stored absence or fills defaults for a new one. A Save postback
 * validates the input, checks for overlap with the employee's other attendance records, writes the
 * absence and then reloads the list frame. A Delete postback removes the absence the same way.
 * Changing either date recalculates the day count, counting calendar days when the range starts on
 * a weekend and weekdays otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using BusinessRules.Employee;
using BusinessRules.SystemTables;
using BusinessRules.Common;

using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.Shared;

using Calrinix.Data.Interfaces;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;

using PelreRia.Common.Classes;


namespace PelreRia.EmployeeAbsence
{
    public class EmployeeAbsenceDetails : PelreRia.Common.Classes.clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm frmEmployeeAbsenceDetails;
        protected TitleLabel titleLabel;
        protected System.Web.UI.WebControls.Label lblAbsreason;
        protected System.Web.UI.WebControls.DropDownList ddlAbsreason;
        protected System.Web.UI.WebControls.Label lblDatefrom;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calDateFrom;
        protected System.Web.UI.WebControls.Label lblDateto;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calDateTo;
        protected System.Web.UI.WebControls.Label lblNoofdays;
        protected Infragistics.WebUI.WebDataInput.WebNumericEdit txtNoofdays;
        protected System.Web.UI.WebControls.Image imgExpandCollapse;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Repeater repAttendanceDays;
        protected System.Web.UI.WebControls.Label lblComments;
        protected System.Web.UI.WebControls.TextBox txtComments;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected ServerControls.MsgBox.MsgBox MsgBox;

        /// <summary>
        /// Starts false on every request because the page object is rebuilt for each postback; only
        /// CreateUpdate sets it, for an ID of 0, and passes it to Update.
        /// </summary>
        private bool _IS_NEW;
        private IOptionManagerAdo optionManager;
        private IEmployeeAttendanceManagerAdo employeeAbsenceManager;
        private IOptionPropertiesManagerAdo dataOptionPropertiesManager;

        #region Properties
        /// <summary>
        /// Session key for the absence kept by OldEmployeeAbsence; any page in the same session
        /// using this key shares the value.
        /// </summary>
        string _EEMPLOYEE_ABSENCE = "EmployeeAbsence";
        /// <summary>
        /// The value is held in session state, so it outlives the page instance; it returns null
        /// when nothing has been stored yet.
        /// </summary>
        private BusinessRules.Employee.clsEmployeeAbsence OldEmployeeAbsence
        {
            set
            {
                Session[_EEMPLOYEE_ABSENCE] = value;
            }
            get
            {
                if (Session[_EEMPLOYEE_ABSENCE] != null)
                {
                    return (BusinessRules.Employee.clsEmployeeAbsence)Session[_EEMPLOYEE_ABSENCE];
                }
                else
                    return null;
            }
        }
        #endregion

        #region Event Handlers
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
            btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);

            calDateFrom.ValueChanged += new Infragistics.WebUI.WebSchedule.WebDateChooser.ValueChangedEventHandler(CalendarValueChanged);
            calDateTo.ValueChanged += new Infragistics.WebUI.WebSchedule.WebDateChooser.ValueChangedEventHandler(CalendarValueChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs on every request, postbacks included, because the managers are instance fields
            // and the save and overlap checks need them again after each postback.
            SetupManagers(ado);

            // Cleared each time so a message from an earlier request is not shown again.
            lblMessage.Text = "";

            if (!Page.IsPostBack)
            {
                // The Id parameter is required; a value of 0 means a new absence, and a
                // non-numeric value makes Convert.ToInt32 throw.
                if (!string.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    SessionManager.Instance.EmployeeAbsenceId = Convert.ToInt32(Request.QueryString["Id"]);
                }
                else
                {
                    // Without an Id the frame is sent to the blank page and the form is never
                    // built.
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }

                // Must run before the repeater is bound, because the repeater's ItemDataBound
                // handler copies txtNoofdays.ReadOnly, which ConfigureForm sets.
                ConfigureForm();
                // Fills the reason drop-down, which LoadDetail then selects from.
                SetupDataOptionComboBoxes();

                if (SessionManager.Instance.EmployeeAbsenceId != 0)
                {
                    OldEmployeeAbsence = new clsEmployeeAbsence(SessionManager.Instance.EmployeeAbsenceId);
                    LoadDetail();
                }
                else
                {
                    OldEmployeeAbsence = null;
                    calDateFrom.Value = DateTime.Today;
                    calDateTo.Value = DateTime.Today;
                    txtNoofdays.Text = "1";
                    // A new absence has nothing to delete yet.
                    btnDelete.Visible = false;


                    // Binds a single row of one full absence day for today, matching the one day
                    // shown in txtNoofdays.
                    List<clsAttendanceDays> AT = new List<clsAttendanceDays>();
                    clsAttendanceDays X = new clsAttendanceDays();
                    X.AttendanceDayType = new clsAttendanceDayType(clsAttendanceDayType.Values.Absence);
                    X.Date = DateTime.Today;
                    X.Duration = 1;
                    AT.Add(X);

                    repAttendanceDays.DataSource = AT;
                    repAttendanceDays.DataBind();
                }
            }
        }
        #endregion
        #region DataManager Methods
        /// <summary>
        /// Takes the connection manager created by the ado field initializer, which has already run
        /// by the time OnLoad calls this.
        /// </summary>
        private void SetupManagers(Calrinix.Ado.AdoConnectionManager ado)
        {
            optionManager = ado.getOptionManagerAdo();
            employeeAbsenceManager = ado.getEmployeeAttendanceManagerAdo();
            dataOptionPropertiesManager = ado.getOptionPropertiesManagerAdo();
        }
        #endregion

        #region GuiUtilities
        private void ConfigureForm()
        {
            titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            frmEmployeeAbsenceDetails.DefaultFocus = ddlAbsreason.UniqueID;

            // Profile specific settings

            if (ApplicableProfile.AllowAbsencesUpdate)
            {
                WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, string.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.ABSENCE), string.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.ABSENCE), true);
                WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, string.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.ABSENCE), true);
            }
            else
            {
                btnDelete.Visible = false;
                btnSave.Visible = false;

                txtNoofdays.ReadOnly = true;
            }


            WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
            // manually hook up a client side event to the cancel button
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            lblAbsreason.Text = ResourceManager.Messages.MSG.ABSENCE_REASON;

            lblDatefrom.Text = ResourceManager.Messages.MSG.FROM;
            WebDateChooserSetup(calDateFrom, false, true);

            lblDateto.Text = ResourceManager.Messages.MSG.TO;
            WebDateChooserSetup(calDateTo, false, true);

            lblNoofdays.Text = ResourceManager.Messages.MSG.NUMBER_OF_DAYS;
            txtNoofdays.MaxLength = 5;
            txtNoofdays.Width = Unit.Pixel(60);
            // Together with MaxLength 5 and Nullable false below, this limits the day count to a
            // non-negative value that cannot be left empty.
            txtNoofdays.MinValue = 0;
            // Show spin button for entering number of days
            txtNoofdays.SpinButtons.Display = ButtonDisplay.OnRight;

            lblComments.Text = ResourceManager.Messages.MSG.COMMENTS;
            txtComments.Columns = 35;
            txtComments.Rows = 5;
            txtComments.TextMode = TextBoxMode.MultiLine;

            imgExpandCollapse.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            // The client-side function receives both image URLs so that it can swap between the
            // expand and collapse icons.
            imgExpandCollapse.Attributes.Add("onclick",
                String.Format("return showHideAttendanceDays(this,'{0}','{1}');",
                              "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif",
                              "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif"));
            // The toggle is hidden, so the attendance-day rows cannot be shown or hidden by the
            // user.
            imgExpandCollapse.Visible = false;
            // Do not allow empty number of days
            txtNoofdays.Nullable = false;
        }

        private void LoadDetail()
        {
            // Reads the absence again by its session ID, so the form shows what is currently
            // stored.
            clsEmployeeAbsence x = new clsEmployeeAbsence(SessionManager.Instance.EmployeeAbsenceId);

            SetSelectedComboItem(ddlAbsreason, x.AbsReason);


            clsValidAbsenceReasonSet validAbsenceReasons = new clsValidAbsenceReasonSet();
            validAbsenceReasons.InUse = true;
            ddlAbsreason.Enabled = true;

            calDateFrom.Value = x.DateFrom;
            // Without update rights the chooser is set up again with its two flags swapped
            // compared with ConfigureForm.
            if (!ApplicableProfile.AllowAbsencesUpdate) { WebDateChooserSetup(calDateFrom, true, false); }


            calDateTo.Value = x.DateTo;
            if (!ApplicableProfile.AllowAbsencesUpdate) { WebDateChooserSetup(calDateTo, true, false); }

            txtNoofdays.Value = x.Noofdays;

            txtComments.Text = x.Comments;
        }
        #endregion


        #region DataOption ComboBoxes

        private void SetupDataOptionComboBoxes()
        {
            PopulateDataOptionComboBox(optionManager, ddlAbsreason, DataOptionType.AbsenceReasons);
        }
        #endregion

        private void ReloadListAndDetails()
        {
            // Refreshes the sibling EmployeeAbsenceTable frame through the parent window, then
            // sends this frame to the blank page. Both scripts go to the response, so they run in
            // that order when the browser reads it.
            Response.Write("<script>parent.EmployeeAbsenceTable.location.href='EmployeeAbsenceTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }

        #region CRUD
        private void CreateUpdate()
        {
            try
            {
                clsEmployeeAbsence x;
                // ID 0 means a new record; any other ID loads the stored absence, so fields not
                // set below keep their stored values.
                if (SessionManager.Instance.EmployeeAbsenceId == 0)
                {
                    x = new clsEmployeeAbsence();
                    _IS_NEW = true;
                }
                else
                {
                    x = new clsEmployeeAbsence(SessionManager.Instance.EmployeeAbsenceId);
                }

                // For a new absence this sets 0, the same value the session holds.
                x.AbsenceID = SessionManager.Instance.EmployeeAbsenceId;
                x.Employee = new clsEmployee(SessionManager.Instance.SelectedEmployeeId);
                // The category is looked up by the option name "Absence", so that option must
                // exist or the lookup has no object to call getID on.
                x.CategoryID = optionManager.getOptionFromName("Absence").getID();
                // When no reason is selected the reason is 0.
                x.AbsReason = (ddlAbsreason.SelectedValue != string.Empty) ? Convert.ToInt32(ddlAbsreason.SelectedItem.Value) : 0;
                x.DateFrom = Convert.ToDateTime(calDateFrom.Value);
                if (calDateTo.Value == null)
                {
                    // An empty end date is saved as DateNothing instead of being converted.
                    x.DateTo = DateNothing;
                }
                else
                {
                    x.DateTo = Convert.ToDateTime(calDateTo.Value);
                }
                x.Noofdays = txtNoofdays.ValueDouble;
                x.Comments = txtComments.Text;
                x.RequestID = 0;
                // Derived from the selected reason, so an absence saved with reason 0 gets
                // whatever status the lookup returns for 0.
                x.WageDeductable = GetWageDeductableStatus(x.AbsReason, dataOptionPropertiesManager);

                x.Update(_IS_NEW);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private bool ValidateInput()
        {
            // Returns at the first failed check and leaves its message in _Error_Msg, which
            // SaveClick displays.
            _Error_Msg = null;

            if (calDateFrom.Value == null)
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblDatefrom.Text);
                return false;
            }

            // The numeric editor reports an empty or invalid value as NaN, which is detected
            // through its string form.
            if (txtNoofdays.Value.ToString() == "NaN")
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblNoofdays.Text);
                return false;
            }

            // The range and overlap checks run only when both dates are set; an open-ended absence
            // skips both.
            if (calDateFrom.Value != null && calDateTo.Value != null)
            {
                if (Convert.ToDateTime(calDateFrom.Value) > Convert.ToDateTime(calDateTo.Value))
                {
                    _Error_Msg = string.Format(ResourceManager.Messages.ERROR.INVALID_DATE_RANGE, lblDatefrom.Text, lblDateto.Text);
                    return false;
                }

                // For example, a new absence on days 3 to 5 and a stored one on days 5 to 7 fail
                // here, because they share day 5.
                if (AbsenceExists(Convert.ToDateTime(calDateFrom.Value), Convert.ToDateTime(calDateTo.Value)))
                {
                    _Error_Msg = string.Format(ResourceManager.Messages.ERROR.ABSENCE_EXISTS, Convert.ToDateTime(calDateFrom.Value).ToShortDateString(), Convert.ToDateTime(calDateTo.Value).ToShortDateString());
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false when the manager is missing, when the employee has no attendance records,
        /// or when the start date is DateTime.MinValue.
        /// </summary>
        private bool AbsenceExists(DateTime absenceStartDate, DateTime absenceEndDate)
        {
            if (employeeAbsenceManager == null) { return false; }

            bool status = false;
            ArrayList Data = employeeAbsenceManager.getEmployeeAttendanceList(SessionManager.Instance.SelectedEmployeeId);
            if (Data != null && Data.Count > 0)
            {
                if (absenceStartDate != DateTime.MinValue)
                {
                    foreach (EmployeeAttendanceData x in Data)
                    {
                        // The record being edited is skipped so that it does not clash with
                        // itself; a new record has ID 0 and is compared with all records.
                        if (SessionManager.Instance.EmployeeAbsenceId != x.getID())
                        {
                            // Two inclusive ranges overlap when each starts no later than the
                            // other ends. Ranges that only touch on one day therefore count as a
                            // clash.
                            if (absenceStartDate <= x.getEndDate() && absenceEndDate >= x.getStartDate())
                            {
                                status = true;
                                break;
                            }
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Update the textbox with the number of days without doing a postback on the dateText Value changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalendarValueChanged(Object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            int no_of_days;
            // The weekend branch needs both values to be DateTime, since it subtracts them
            // directly.
            if (calDateFrom.Value != null && calDateFrom.Value is DateTime && calDateTo.Value != null && calDateTo.Value is DateTime)
            {
                DateTime DateFrom = (DateTime)calDateFrom.Value;
                //if its saturday or sunday
                if (DateFrom.DayOfWeek == DayOfWeek.Saturday || ((DateTime)calDateFrom.Value).DayOfWeek == DayOfWeek.Sunday)
                {
                    // Counts calendar days inclusively. For example, a Saturday to the following
                    // Monday gives 2 + 1 = 3, so the weekend days are counted.
                    no_of_days = ((DateTime)calDateTo.Value - (DateTime)calDateFrom.Value).Days + 1;
                    txtNoofdays.Text = no_of_days.ToString();
                    return;
                }
            }
            // Otherwise the count comes from DateTimeUtils.WeekDaysBetween, and its out value is
            // written whatever the method returns.
            if ((DateTimeUtils.WeekDaysBetween(calDateFrom.Value, calDateTo.Value, out no_of_days)) == true)
            {
                txtNoofdays.Text = no_of_days.ToString();
            }
            else
            {
                txtNoofdays.Text = no_of_days.ToString();
            }
        }

        private void SaveClick(Object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            // A failed check keeps the user on the page with the message, and nothing is written.
            if (!ValidateInput())
            {
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            CreateUpdate();
            // Runs only after CreateUpdate returns; if the save throws, the frames are not
            // reloaded.
            ReloadListAndDetails();
        }

        private void DeleteClick(Object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            try
            {
                // Deletes by the ID in the session, which OnLoad set from the query string when
                // the page first opened.
                BusinessRules.Employee.clsEmployeeAbsence x = new clsEmployeeAbsence(SessionManager.Instance.EmployeeAbsenceId);
                x.Delete();
                ReloadListAndDetails();
                return;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion


        /// <summary>
        /// Built from the ODBC connection string each time the page object is created, once per
        /// request.
        /// </summary>
        private Calrinix.Ado.AdoConnectionManager ado = new Calrinix.Ado.AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        protected void repAttendanceDays_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows hold the txtDailyTaken control; header, footer and separator rows are
            // skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                WebNumericEdit txtDailyTaken = (WebNumericEdit)e.Item.FindControl("txtDailyTaken");
                // Follows the main day count, so users without update rights cannot edit daily
                // amounts either.
                txtDailyTaken.ReadOnly = txtNoofdays.ReadOnly;
                // Do not allow empty number of days
                txtDailyTaken.Nullable = false;
            }
        }
        /// <summary>
        /// Does the same calculation as CalendarValueChanged, but in the weekday case it sets the
        /// numeric Value instead of Text.
        /// </summary>
        protected void calDateFrom_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            int no_of_days;
            if (calDateFrom.Value != null && calDateFrom.Value is DateTime && calDateTo.Value != null && calDateTo.Value is DateTime)
            {
                DateTime DateFrom = (DateTime)calDateFrom.Value;
                //if its saturday or sunday
                if (DateFrom.DayOfWeek == DayOfWeek.Saturday || ((DateTime)calDateFrom.Value).DayOfWeek == DayOfWeek.Sunday)
                {
                    no_of_days = ((DateTime)calDateTo.Value - (DateTime)calDateFrom.Value).Days + 1;
                    txtNoofdays.Text = no_of_days.ToString();
                    return;
                }
            }
            if ((DateTimeUtils.WeekDaysBetween(calDateFrom.Value, calDateTo.Value, out no_of_days)) == true)
            {
                txtNoofdays.Value = no_of_days;
            }
            else
            {
                txtNoofdays.Value = no_of_days;
            }
        }
        /// <summary>
        /// Does the same calculation again. In the weekday case it sets Value to the number when
        /// WeekDaysBetween returns true, and to its string form otherwise.
        /// </summary>
        protected void calDateTo_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            int no_of_days;
            
            if (calDateFrom.Value != null && calDateFrom.Value is DateTime && calDateTo.Value != null && calDateTo.Value is DateTime)
            {
                DateTime DateFrom = (DateTime)calDateFrom.Value;
                //if its saturday or sunday
                if (DateFrom.DayOfWeek == DayOfWeek.Saturday || ((DateTime)calDateFrom.Value).DayOfWeek == DayOfWeek.Sunday)
                {
                    no_of_days = ((DateTime)calDateTo.Value - (DateTime)calDateFrom.Value).Days + 1;
                    txtNoofdays.Text = no_of_days.ToString();
                    return;
                }
            }
            if ((DateTimeUtils.WeekDaysBetween(calDateFrom.Value, calDateTo.Value, out no_of_days)) == true)
            {
                txtNoofdays.Value = no_of_days;
            }
            else
            {
                txtNoofdays.Value = no_of_days.ToString();
            }
        }
    }
}
