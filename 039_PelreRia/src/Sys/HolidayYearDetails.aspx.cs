/*
 * Edits one holiday year, keyed by a holiday year profile and a year number. The first request
 * copies the Profile and Year query values into the session, and later postbacks work from those
 * session keys. A profile of "0" opens an empty form for a new record with Delete hidden; any
 * other profile loads the stored record with Save disabled. Save validates, then creates or
 * updates the record, and Delete removes it. Both then reload the list frame and send this frame
 * to the dummy page.
 */
#region Using

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BusinessRules.SystemTables;
using BusinessRules.Common;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;
using System.Data.SqlTypes;

#endregion //Using

namespace PelreRia.Sys
{
    public partial class HolidayYearDetails : clsBasePage
    {
        #region Private Members

        /// <summary>
        /// Set only in CreateUpdate for a new record, then passed to Update. Each request gets a
        /// new page instance, so it starts false.
        /// </summary>
        private bool _IS_NEW = false;

        #endregion //Private Members

        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The click handlers are attached during init so they are in place when postback
            // events are raised after load.
            btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
            btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                // check if we have neccessary Request parameters
                if (!string.IsNullOrEmpty(Request.QueryString["Profile"]))
                {
                    SessionManager.Instance.YearProfile = Request.QueryString["Profile"].ToString();
                    // Year is read without a check, so a request that has Profile but no Year
                    // throws here.
                    SessionManager.Instance.YearNo = Request.QueryString["Year"].ToString();
                }
                else
                {
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                }
 
                ConfigureForm();
                // A profile key of "0" marks a new record; the same test in CreateUpdate decides
                // between insert and update.
                if (SessionManager.Instance.YearProfile != "0")
                {
                    LoadDetail();
                    // An existing record opens with Save disabled, its cursor reset and its
                    // tooltip cleared.
                    btnSave.Enabled = false;
                    btnSave.Appearance.Style.Cursor = Infragistics.WebUI.Shared.Cursors.Default;
                    btnSave.ToolTip = string.Empty;
                }
                else
                {
                    clsValidTableSet obj = new clsValidTableSet(clsValidTableName.Values.HolidayYearProfile.ToString());
                    // For a new record the profile list is filled with nothing preselected.
                    obj.LoadTableDDL(ddlHolidayYearProfile, string.Empty, false);
                    btnDelete.Visible = false;
                }
            }
        }

        #endregion //Event Handlers

        #region Private Methods

        private void ConfigureForm()
        {
            titleLabel.Text = Messages.MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
            frmHolidayYearDetails.DefaultFocus = ddlHolidayYearProfile.UniqueID;

            WebImageDeleteButtonSetup(btnDelete, Messages.BTN.DELETE, string.Format(Messages.TOOLTIP.DELETE_SMTH, Messages.MSG.HOLIDAY_YEAR_PROFILE), string.Format(Messages.MSG.DELETE_CONFIRMATION_MESSAGE, Messages.MSG.HOLIDAY_YEAR_PROFILE), true);
            WebImageButtonSetup(btnSave, Messages.BTN.SAVE, string.Format(Messages.TOOLTIP.SAVE_SMTH, Messages.MSG.HOLIDAY_YEAR_PROFILE), true);
            WebImageButtonSetup(btnCancel, Messages.BTN.CANCEL, Messages.TOOLTIP.CANCEL, false);
            // Cancel sends the frame to the dummy page in the browser through its onclick script.
            btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

            lblHolidayYearProfile.Text = "Holiday Year Profile";

            lblYearNo.Text = Messages.MSG.YEAR;
            // MaxLength caps typed input at 50 characters; Columns only sets the width of the box.
            txtYearNo.MaxLength = 50;
            txtYearNo.Columns = 35;

            lblStartDate.Text = Messages.MSG.START_DATE;
            WebDateChooserSetup(calStartDate, false, false);
            lblEndDate.Text = Messages.MSG.END_DATE;
            WebDateChooserSetup(calEndDate, false, false);
        }

        private void LoadDetail()
        {
            clsValidHolidayYear userRecord = new clsValidHolidayYear(SessionManager.Instance.YearProfile, SessionManager.Instance.YearNo);

            clsValidTableSet obj = new clsValidTableSet(clsValidTableName.Values.HolidayYearProfile.ToString());
            // The stored profile's key is passed as the default, so the list opens on that
            // profile.
            obj.LoadTableDDL(ddlHolidayYearProfile, userRecord.Profile.Keyfield, false);

            txtYearNo.Text = userRecord.YearNo;
            calStartDate.Value = userRecord.StartDate;
            calEndDate.Value = userRecord.EndDate;
        }

        private void ReloadListAndDetails()
        {
            // The list frame reloads to show the change before this frame is cleared to the dummy
            // page.
            Response.Write("<script>parent.HolidayYearTable.location.href='HolidayYearTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }

        private void CreateUpdate()
        {
            try
            {
                clsValidHolidayYear cUser;
                // New records start empty and set _IS_NEW. Existing records are loaded by the
                // session keys before the form values are copied onto them.
                if (SessionManager.Instance.YearProfile == "0")
                {
                    cUser = new clsValidHolidayYear();
                    _IS_NEW = true;
                }
                else
                {
                    cUser = new clsValidHolidayYear(SessionManager.Instance.YearProfile, SessionManager.Instance.YearNo);
                }

                cUser.Profile = new clsValidTable(clsValidTableName.Values.HolidayYearProfile.ToString(), ddlHolidayYearProfile.SelectedValue);
                cUser.YearNo = txtYearNo.Text;
                // SaveClick calls CreateUpdate only after ValidateInput has rejected empty dates,
                // so these DateNothing branches are not reached from SaveClick.
                if (calStartDate.Value == null)
                    cUser.StartDate = DateNothing;
                else
                    cUser.StartDate = Convert.ToDateTime(calStartDate.Value);
                if (calEndDate.Value == null)
                    cUser.EndDate = DateNothing;
                else
                    cUser.EndDate = Convert.ToDateTime(calEndDate.Value);

               
                cUser.Update(_IS_NEW);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private bool ValidateInput()
        {
            // Checks run in order, and the first failure sets the message and returns false. For
            // example, a start of 1 April with an end of 31 March gives the invalid range message
            // naming both date captions.
            _Error_Msg = null;

            if (calStartDate.Value == null)
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblStartDate.Text);
                return false;
            }

            if (calEndDate.Value == null)
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblEndDate.Text);
                return false;
            }

            if (Convert.ToDateTime(calStartDate.Value) > Convert.ToDateTime(calEndDate.Value))
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.INVALID_DATE_RANGE, lblStartDate.Text, lblEndDate.Text);
                return false;
            }

            // The trimmed text is written back, so a year number made only of spaces is rejected
            // and the saved value has no surrounding spaces.
            txtYearNo.Text = txtYearNo.Text.Trim();
            if (txtYearNo.Text.Length == 0)
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblYearNo.Text);
                return false;
            }



            return true;
        }

        #endregion //Private Methods

        #region Event Function

        void SaveClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                // On invalid input the message is shown, and nothing is saved or reloaded.
                MsgBox.ShowMessage(_Error_Msg);
                return;
            }

            CreateUpdate();

            ReloadListAndDetails();
        }

        void DeleteClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            try
            {
                // The record to delete comes from the session keys set on the first load, not from
                // the form fields.
                clsValidHolidayYear cUser = new clsValidHolidayYear(SessionManager.Instance.YearProfile, SessionManager.Instance.YearNo);
                cUser.Delete();
                ReloadListAndDetails();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion // Event Function
    }
}
