using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using System.Configuration;
using System.Net.Mail;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Ado;
using Calrinix.Utils;
using DataAccess.Common;
using Calrinix.Data.SelfService;
using Calrinix.Data.Enums;

namespace PelreRia.Common.Classes
{
    /// <summary>
    /// Base for the personnel pages. OnLoad sends any request without a logged-in user to the login
    /// page before the page does its own work, and OnPreRender adds the first-letter capitalising
    /// script to text boxes.
    /// </summary>
    public class clsBasePage : System.Web.UI.Page
    {
        #region Field members
        /// <summary>
        /// Never assigned in this class, so it holds DateTime's default (MinValue) unless a derived
        /// page sets it through DateNothing.
        /// </summary>
        protected DateTime _DateTimeNothing;
        protected string _UrlBase;
        protected BusinessRules.IProfile.clsIProfile _applicableProfile;
        protected string _Error_Msg;
        #endregion

        #region Properties
        protected DateTime DateNothing
        {
            get { return this._DateTimeNothing; }
            set { _DateTimeNothing = value; }
        }

        protected string CurrentIP
        {
            get { return Request.UserHostAddress; }
        }

        /// <summary>
        /// Any string DateTime.Parse rejects, including null and empty, gives false. The current
        /// culture decides which formats pass.
        /// </summary>
        protected bool IsDate(string InString)
        {
            bool RetVal = true;

            try
            {
                DateTime.Parse(InString);
            }
            catch
            {
                RetVal = false;
            }
            return RetVal;
        }

        protected string UrlBase
        {
            get
            {
                if (null == this._UrlBase)
                {
                    this._UrlBase = Request.Url.Scheme
                        + "://" + Request.Url.Host;
                    if (Request.Url.Port != 80)
                    {
                        this._UrlBase += ":" + Request.Url.Port.ToString();
                    }
                    this._UrlBase += Request.ApplicationPath;
                    if (this._UrlBase.EndsWith("/") == true)
                    {
                        this._UrlBase = this._UrlBase.Substring(0, this._UrlBase.Length - 1);
                    }
                }
                return this._UrlBase;
            }
        }

        /// <summary>
        /// Determines the 'applicable' profile to use.
        /// 
        /// If an employee record has been selected then the profile of the
        /// manager or the user
        /// 
        /// If no employee is currently selected then always use the employee
        /// profile (e.g. when a user on their self service page, but is both manager
        /// and employee.
        /// </summary>
        protected BusinessRules.IProfile.clsIProfile ApplicableProfile
        {
            get
            {
                // Cached for the life of the page, so a change to the selected employee later in
                // the same request is not seen.
                if (null == _applicableProfile)
                {
                    _applicableProfile = SessionManager.Instance.IUsers.Profile;
                    // A non-HR user with no employee selected gets a plain Employee profile. HR
                    // users, or anyone with an employee selected, use the session profile as it
                    // is.
                    if (
                        !SessionManager.Instance.IUsers.Profile.ProfileType.IsHR
                        &&
                        SessionManager.Instance.SelectedEmployeeId == 0
                        )
                    {
                        this._applicableProfile = new BusinessRules.IProfile.clsIProfile(
                            new BusinessRules.Common.clsProfileType(BusinessRules.Common.clsProfileType.Values.Employee));
                    }
                }
                
                return _applicableProfile;
            }
        }
        #endregion
        #region Page Events

        protected override void OnLoad(EventArgs e)
        {
            // Both checks are needed. A user id with no user object, or a zero id, counts as not
            // logged in.
            if (0 == SessionManager.Instance.IUserId || null == SessionManager.Instance.IUsers)
            {
                // RedirectToLogin ends the response before the page's Load handlers run, so they
                // and the cache headers below only run for logged-in requests (or on the pages
                // that override it to show without a login).
                RedirectToLogin();
                base.OnLoad(e);
                return;
            }
            base.OnLoad(e);
            
            Response.Buffer = true;
            // An expiry date in the past together with no-cache stops browsers and proxies showing
            // a cached page after logout.
            Response.ExpiresAbsolute = DateTime.Now.AddDays(-1d);
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
        }

        protected virtual void RedirectToLogin()
        {
            // Sets top.location rather than redirecting, so a page loaded inside a frame moves the
            // whole window to the login page.
            Response.Write("<script>top.location.href='" + UrlBase + "/Login/Login.aspx';</script>");
            // Response.End aborts the request by throwing ThreadAbortException, so nothing after
            // this call in the current request runs.
            Response.End();
        }

        protected virtual void WebImageDeleteButtonSetup(Infragistics.WebUI.WebDataInput.WebImageButton b,
          string InText, string InTooltip,
          string InConfirmationString, bool InAutoSubmit
          )
        {
            WebImageDeleteButtonSetup(b, InText, InTooltip, InConfirmationString, InAutoSubmit, false);
        }
        /// <summary>
        /// Gives the button the same look as WebImageButtonSetup and also adds a browser confirm
        /// dialog before the click goes ahead.
        /// </summary>
        protected virtual void WebImageDeleteButtonSetup(Infragistics.WebUI.WebDataInput.WebImageButton b,
            string InText, string InTooltip,
            string InConfirmationString, bool InAutoSubmit, bool AutoWidth
            )
        {
            b.AutoSubmit = InAutoSubmit;
            b.Text = InText;
            b.ToolTip = InTooltip;
            b.ImageDirectory = string.Empty;
            if (!AutoWidth)
            {
                b.Width = System.Web.UI.WebControls.Unit.Pixel(82);
            }
            b.RoundedCorners.RenderingType = Infragistics.WebUI.WebDataInput.ButtonRoundedCornersType.FixedSize;
            b.Height = System.Web.UI.WebControls.Unit.Pixel(16);
            b.Appearance.Style.Font.Name = "Verdana";
            b.Appearance.Style.Font.Size = FontUnit.Point(8);
            b.Appearance.Style.Cursor = Infragistics.WebUI.Shared.Cursors.Hand;


            // The client handler name is built from the button's UniqueID. It must match the
            // function name written into the script below.
            b.ClientSideEvents.Click = b.UniqueID + "Click";
            // Registered once per button, so calling this setup twice for the same button does not
            // emit the function twice.
            if (Page.ClientScript.IsStartupScriptRegistered(b.UniqueID + "script") == false)
            {
                System.Text.StringBuilder r = new System.Text.StringBuilder();
                r.Append("<script> \n");
                r.Append("function " + b.UniqueID + "Click(oButton, oEvent) \n");
                r.Append("{ \n");
                // The confirmation text goes inside a single-quoted JavaScript string unchanged,
                // so an apostrophe in it breaks the script.
                r.Append("if (!confirm('" + InConfirmationString + "')) \n");
                r.Append("     oEvent.cancel = true;\n");
                r.Append("} \n");
                r.Append("</script> \n");


                Page.ClientScript.RegisterStartupScript(GetType(), b.UniqueID + "script", r.ToString());
            }
        }

        public virtual void WebImageButtonSetup(Infragistics.WebUI.WebDataInput.WebImageButton b,
            string InText, string InTooltip,
            bool InAutoSubmit
            )
        {
            WebImageButtonSetup(b, InText, InTooltip, InAutoSubmit, false);
        }

        public virtual void WebImageButtonSetup(Infragistics.WebUI.WebDataInput.WebImageButton b,
            string InText, string InTooltip,
            bool InAutoSubmit, bool AutoWidth
            )
        {

            b.AutoSubmit = InAutoSubmit;
            b.Text = InText;
            b.ToolTip = InTooltip;
            b.ImageDirectory = string.Empty;
            if (!AutoWidth)
            {
                b.Width = System.Web.UI.WebControls.Unit.Pixel(82);
            }
            b.RoundedCorners.RenderingType = Infragistics.WebUI.WebDataInput.ButtonRoundedCornersType.FixedSize;
            b.Height = System.Web.UI.WebControls.Unit.Pixel(16);
            b.Appearance.Style.Font.Name = "Verdana";
            b.Appearance.Style.Font.Size = FontUnit.Point(8);
            b.Appearance.Style.Cursor = Infragistics.WebUI.Shared.Cursors.Hand;
        }

        public virtual void WebImageButtonWithImageSetup(Infragistics.WebUI.WebDataInput.WebImageButton b,
      string InText, string InTooltip,
      bool InAutoSubmit, string InImageUrl
      )
        {
            b.AutoSubmit = InAutoSubmit;
            b.Text = InText;
            b.ToolTip = InTooltip;
            b.ImageDirectory = string.Empty;
            b.RoundedCorners.RenderingType = Infragistics.WebUI.WebDataInput.ButtonRoundedCornersType.FixedSize;
            b.Height = System.Web.UI.WebControls.Unit.Pixel(16);
            b.Appearance.Style.Font.Name = "Verdana";
            b.Appearance.Style.Font.Size = FontUnit.Point(8);
            b.Appearance.Style.Cursor = Infragistics.WebUI.Shared.Cursors.Hand;
            b.Appearance.Image.Url = InImageUrl;
        }

        /// <summary>
        /// Applies the shared calendar preset and images. A read-only picker gets a grey button and
        /// cannot be edited.
        /// </summary>
        public virtual void WebDateChooserSetup(Infragistics.WebUI.WebSchedule.WebDateChooser InControl,
        bool InReadOnly, bool InPostBack)
        {
            // The preset is loaded first because the settings below have to override what it
            // contains.
            InControl.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.Calendar.xml"),
                true);
            InControl.ImageDirectory = string.Empty;
            InControl.DropButton.ImageUrl1 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar.gif";
            InControl.DropButton.ImageUrl2 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar.gif";
            InControl.DropButton.ImageUrlHover = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Calendar.gif";
            InControl.CalendarLayout.ShowMonthDropDown = true;
            InControl.CalendarLayout.ShowYearDropDown = true;
            InControl.CalendarLayout.NextPrevFormat = NextPrevFormat.ShortMonth;
            InControl.CssClass = "CalendarBase";
            InControl.AutoPostBack.ValueChanged = InPostBack;
            if (InReadOnly)
            {
                InControl.DropButton.ImageUrl1 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=CalendarGray.gif";
                InControl.DropButton.ImageUrl2 = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=CalendarGray.gif";
                InControl.ReadOnly = true;
                InControl.Editable = false;
            }
            // The calendar culture comes from the system formatting settings, not from the
            // browser, so month names and date order match the rest of the application.
            InControl.CalendarLayout.Culture = SystemSettings.clsFormatting.GetCultureInfo();

            InControl.NullDateLabel = "";

        }

        /// <summary>
        /// Returns "" for both null and DBNull, so values read from the database can be shown
        /// without a check.
        /// </summary>
        public string GetValueEvenIfNull(Object obj)
        {
            if (null == obj || DBNull.Value == obj)
                return "";
            else
                return obj.ToString();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Runs in PreRender so that text boxes added dynamically during load still get the
            // handler.
            foreach (Control c in this.Controls)
            {
                AttachInitCapEventForTextBox(c);
            }

            String csname2 = "InitCap";
            Type cstype = GetType();

            // Get a ClientScriptManager reference from the Page class.
            ClientScriptManager cs = Page.ClientScript;

            // Check to see if the client script is already registered.
            if (!cs.IsClientScriptBlockRegistered(cstype, csname2))
            {
                StringBuilder cstext2 = new StringBuilder();
                // The script capitalises the first character when the caret is at position 1 after
                // a key press, that is right after the first character is typed.
                cstext2.Append("<script language=javascript>");
                cstext2.Append("function getCaretPos(el) {");
                cstext2.Append("var rng, ii=-1;");
                cstext2.Append("if(typeof el.selectionStart==\"number\") {");
                cstext2.Append("ii=el.selectionStart;");
                cstext2.Append("} else if (document.selection && el.createTextRange){");
                cstext2.Append("rng=document.selection.createRange();");
                cstext2.Append("rng.collapse(true);");
                cstext2.Append("rng.moveStart(\"character\", -el.value.length);");
                cstext2.Append("ii=rng.text.length;}");
                cstext2.Append("return ii;}");
                cstext2.Append("function setSelectionRange(input, selectionStart, selectionEnd) {");
                cstext2.Append("if (input.setSelectionRange) {");
                cstext2.Append("input.focus();");
                cstext2.Append("input.setSelectionRange(selectionStart, selectionEnd);}");
                cstext2.Append("else if (input.createTextRange) {");
                cstext2.Append("var range = input.createTextRange();");
                cstext2.Append("range.collapse(true);");
                cstext2.Append("range.moveEnd('character', selectionEnd);");
                cstext2.Append("range.moveStart('character', selectionStart);");
                cstext2.Append("range.select();}}");
                cstext2.Append("function InitCapForTextBox(e,txt){");
                cstext2.Append("var pos=getCaretPos(txt);");
                cstext2.Append("if(pos==1){");
                cstext2.Append("if (!e) e=window.event;");
                // Key codes 48 to 122 cover digits and letters, so navigation and control keys
                // leave the text alone.
                cstext2.Append("if (e.keyCode > 47 && e.keyCode < 123) {");
                cstext2.Append("txt.value=txt.value.substr(0,1).toUpperCase() +  txt.value.substr(1,txt.value.length-1);");
                cstext2.Append("setSelectionRange(txt,pos,pos);}}}");
                cstext2.Append("</script>");

                cs.RegisterClientScriptBlock(cstype, csname2, cstext2.ToString());
            }
        }

        private void AttachInitCapEventForTextBox(Control ctl)
        {
            if (ctl is TextBox)
            {
                TextBox txtBox = ctl as TextBox;
                // Fields whose ID contains "email" and password fields are skipped, so addresses
                // and passwords keep the case the user typed. A TextBox with a null ID would throw
                // here.
                if (!txtBox.ID.ToLower().Contains("email"))
                {
                    if (txtBox.TextMode != TextBoxMode.Password)
                        txtBox.Attributes.Add("onkeyup", "return InitCapForTextBox(event,this)");
                }
            }
            else
            {
                // Walks the control tree recursively. A TextBox's own children are not searched.
                foreach (Control subctl in ctl.Controls)
                {
                    AttachInitCapEventForTextBox(subctl);
                }
            }
        }

        #endregion

        #region Email functionality
        /// <summary>
        /// Attempts sending email using the given parameters.
        /// If any problems occur, the error message is written to the trace output.
        /// 
        /// It should be assumed that the email was sent, even if this function
        /// returns false (rather than rely on the expectation that from the user
        /// perspective sending email or not doesn't alter the fact that their task
        /// was saved).
        /// </summary>
        /// <param name="toEmail">The email address to send to</param>
        /// <param name="subject">The subject of the email</param>
        /// <param name="message">The message of the email</param>
        /// <returns>True - email sent, false - otherwise</returns>
        protected bool AttemptSendEMail(String toEmail, String subject, String message)
        {
            // Wrapper that only logs the failure to trace and keeps the same return value.
            Exception exception;
            bool result = AttemptSendEMail(toEmail, subject, message, out exception);
            if (!result)
            {
                System.Diagnostics.Trace.WriteLine(exception.Message);
            }
            return result;
        }

        /// <summary>
        /// Attempts sending email using the given parameters.
        /// If any problems occur, the error message is sent back in the exception parameter.
        /// 
        /// It should be assumed that the email was sent, even if this function
        /// returns false (rather than rely on the expectation that from the user
        /// perspective sending email or not doesn't alter the fact that their task
        /// was saved).
        /// </summary>
        /// <param name="toEmail">The email address to send to</param>
        /// <param name="subject">The subject of the email</param>
        /// <param name="message">The message of the email</param>
        /// <param name="exception">An exception containing the error message if sending fails</param>
        /// <returns>True - email sent, false - otherwise</returns>
        protected bool AttemptSendEMail(String toEmail, String subject, String message, out Exception exception)
        {
            // An empty address is reported as a failure without touching the database or SMTP.
            if (string.IsNullOrEmpty(toEmail))
            {
                exception = new Exception("No destination email address specified");
                return false;
            }
            System.Diagnostics.Trace.WriteLine("Sending email to '" + toEmail + "'");
            exception = null;
            try
            {
                AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
                SelfServiceEmailSettingsManagerData selfServiceEmailSettingsManagerData = new SelfServiceEmailSettingsManagerData();
                selfServiceEmailSettingsManagerData.setSelfServiceEmailSettingsManagerAdo(ado.getSelfServiceEmailSettingsManagerAdo());
                List<SelfServiceEmailSettingsData> settings = selfServiceEmailSettingsManagerData.getSelfServiceEmailSettingsList();

                if ((settings == null) || (settings.Count == 0))
                {
                    throw new System.ApplicationException("No email settings found in database");
                }

                //Email settings found - Create SMTP server and send email
                SelfServiceEmailSettingsData selectedEmailSetting = settings[0];
                // SmtpPort is converted to int, so a non-numeric value throws and is returned as a
                // failure.
                SmtpClient smtpClient = new SmtpClient(selectedEmailSetting.SmtpServer, Convert.ToInt32(selectedEmailSetting.SmtpPort));

                // Credentials are set only when a username is configured; otherwise the client
                // sends without authentication.
                if (!String.IsNullOrEmpty(selectedEmailSetting.SMTPUsername))
                {
                    smtpClient.Credentials = new System.Net.NetworkCredential(selectedEmailSetting.SMTPUsername, selectedEmailSetting.SMTPPassword);
                }
                
                // The sender comes from the EmailFrom app setting. If it is missing, an empty
                // string is passed and Send throws, and that is returned as a failure.
                smtpClient.Send(ConfigurationManager.AppSettings["EmailFrom"] ?? "",
                                   toEmail, subject,
                                   message);
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }
        #endregion
        #region Helper methods

        /// <summary>
        /// Populates the dropdown list provided with the given options
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="ddl"></param>
        /// <param name="dataOptionType"></param>
        protected void PopulateDataOptionComboBox(IOptionManagerAdo manager, DropDownList ddl,
                                  DataOptionType dataOptionType)
        {
            if (manager == null)
            {
                return;
            }
            // Absence reasons come from their own query. Every other option type uses the general
            // option list.
            ArrayList absenceList = null;
            if(dataOptionType == DataOptionType.AbsenceReason)
            {
                absenceList = manager.getAbsenceOptionList(true);
            }
            else
            {
                absenceList = manager.getOptionList(dataOptionType, true, true);
            }
            // Fills the list only when it is still empty, so a postback that keeps view state does
            // not add the items again.
            if (null != absenceList && absenceList.Count > 0 && ddl.Items.Count == 0)
            {
                // A blank first item leaves the choice unselected by default.
                ddl.Items.Add(new ListItem());
                foreach (OptionData temp in absenceList)
                {
                    // Options that are not in use are left out, but the blank item is still added.
                    if (temp.getInUse())
                    {
                        ListItem li = new ListItem();
                        li.Text = temp.getName();
                        li.Value = temp.getID().ToString();
                        ddl.Items.Add(li);
                    }
                }
            }
            // The width is set even when the list was not filled.
            ddl.Style.Value = "width:140px";

        }

        /// <summary>
        /// Sets the given dropdown box to the given id value
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="id"></param>
        protected void SetSelectedComboItem(DropDownList ddl, long id)
        {
            // Blank values are skipped. Every other value must parse as Int32, or Convert throws.
            // When values repeat, the last match wins.
            foreach (ListItem li in ddl.Items)
            {
                if (li.Value != string.Empty && Convert.ToInt32(li.Value) == id)
                {
                    ddl.SelectedValue = li.Value;
                }
            }
        }

        /// <summary>
        /// Finds and returns the index of a column that has a particular column name in a grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        protected int FindColumnIndex(Infragistics.WebUI.UltraWebGrid.UltraWebGrid grid, string columnName)
        {
            int retval = -1;
            Infragistics.WebUI.UltraWebGrid.ColumnsCollection columns = grid.Columns;

            if((null != columns) && (columns.Count>0))
            {
                foreach(Infragistics.WebUI.UltraWebGrid.UltraGridColumn col in columns)
                {
                    // Matched on BaseColumnName without regard to case. -1 means no such column.
                    if (String.Equals(col.BaseColumnName, columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        retval = col.Index;
                        break;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Given an option manager and an option name, locates the id of the option in the DB.
        /// If the option does not exist or the given ahderence type doesn't exist, returns 0.
        /// </summary>
        /// <param name="optionManager"></param>
        /// <param name="optionName"></param>
        /// <returns></returns>
        protected long GetReasonID(IOptionManagerAdo optionManager, string optionName)
        {
            if (optionManager == null)
            {
                return 0;
            }

            if (!string.IsNullOrEmpty(optionName))
            {
                OptionData option = optionManager.getOptionFromName(optionName);

                if ((option == null) || (option.getID() <= 0))
                {
                    return 0;
                }
                else
                {
                    return option.getID();
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns whether bank holidays are included in employee entitlements
        /// </summary>
        /// <returns></returns>
        protected bool AreBankHolidaysInEntitlement(ISystemParametersManagerAdo paramManager)
        {
            if (null == paramManager)
            {
                return false;
            }
            // Reads parameter set 0. A missing manager or missing row returns false.
            SystemParametersData sysParams = paramManager.getSystemParameters(0);
            if (null == sysParams)
            {
                return false;
            }
            return sysParams.getIncludeStatutoryHolidays();
        }

        /// <summary>
        /// Returns the email address to send an email to, nominally the request group
        /// email address, but can be catchall email address if one isn't found
        /// </summary>
        /// <param name="ado">AdoConnectionManager to use to access database</param>
        /// <param name="employeeID">Employee ID</param>
        /// <returns>Email address, or catchall email address if one not found</returns>
        protected static String employeeResponsibleEmail(AdoConnectionManager ado, long employeeID)
        {
            string responsibleEmail = EmployeeManagerData.GetRequestGroupEmailOrNull(ado, employeeID);
            if (null == responsibleEmail)
            {
                return ConfigurationManager.AppSettings["CatchAllMailTo"];
            }
            return responsibleEmail;
        }

        /// <summary>
        /// Maps an employee data object from the BusinessRules e.
        /// </summary>
        /// <param name="e">BusinessRules employee to map</param>
        /// <returns>EmployeeData object with corresponding data</returns>
        protected static EmployeeData MapEmployeeData(BusinessRules.Employee.clsEmployee e)
        {
            EmployeeData newEmp = new EmployeeData();
            newEmp.setID(e.Id);
            newEmp.setSurname(e.Surname);
            newEmp.setForename(e.Firstname);
            newEmp.setKnownAs(e.KnownAs);
            newEmp.setTitleID(e.Title);
            newEmp.setGender(e.Sex);
            newEmp.setStartDate(e.Dateemploy);
            newEmp.setNationalInsuranceNumber(e.NIno);
            newEmp.setDateOfBirth(e.Dob);
            newEmp.setMaritalStatusID(e.Status);
            newEmp.setNationalityID(e.Nationality);
            newEmp.setEthnicOriginID(e.Ethnic);
            newEmp.setReligionID(e.Religion);
            newEmp.setDisabled(e.Disabled);
            newEmp.setEmployeeID(e.EmployeeId.ToString());
            newEmp.setPayrollCompany(e.PayrollCompany);
            newEmp.setPayrollReference(e.PayrollID);
            return newEmp;
        }

        /// <summary>
        /// Gets the text contained in an option. If no record can be found,
        /// the empty string will be returned.
        /// </summary>
        /// <param name="optionManager">Option manager to use to access options in database</param>
        /// <param name="id">ID of option to look up</param>
        /// <returns>The text of the option with the corresponding id or empty string if
        /// no record found</returns>
        protected string GetOptionText(IOptionManagerAdo optionManager, long id)
        {
            if(optionManager == null || id <= 0)
            {
                return string.Empty;
            }
        
            OptionData option = optionManager.getOption(id);
            if(option != null && !string.IsNullOrEmpty(option.getName()))
            {
                return option.getName();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Grabs an email template defined in the database for a given request category ID and email type
        /// (Request/Approval)
        /// </summary>
        /// <param name="requestCategoryID">Request category ID. For task change requests, passing in the field changed option
        /// is OK - the system finds one with the same field changed or defaults to the whole request type.</param>
        /// <param name="emailType">Email type</param>
        /// <param name="optionManager">Option manager to use for DB access</param>
        /// <param name="emailManager">Email template manager to use for DB access</param>
        /// <returns>EmailTemplatesData object or null if not found</returns>
        protected EmailTemplatesData GetEmailTemplate(RequestCategory requestCategory, EmailType emailType,
            IOptionManagerAdo optionManager, IEmailTemplatesManagerAdo emailTemplateManager)
        {
            if(null == optionManager || null == emailTemplateManager)
            {
                return null;
            }

            // The enum's description text is the option name looked up in the database, so
            // renaming an option breaks template lookup.
            string option = EnumDescriptionGetter.ToDescription(requestCategory);

            if (!string.IsNullOrEmpty(option))
            {
                long optionId = GetReasonID(optionManager, option); //This could be a better function.
                if (optionId == 0) //There wasn't an option there.
                {
                    return null;
                }

                List<EmailTemplatesData> templates = emailTemplateManager.GetList();
                if (null == templates || templates.Count == 0)
                {
                    return null;
                }
                
                // The first template matching both category and email type is returned.
                foreach (EmailTemplatesData data in templates)
                {
                    if ((data.RequestCategoryID == optionId) && (data.EmailType==(int)emailType))
                    {
                        return data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Determines email type based on request and type string (either 'Request' or 'Approval')
        /// </summary>
        /// <param name="request">ChangeRequestData object to examine</param>
        /// <param name="type">Type string to look for</param>
        /// <returns>EmailType</returns>
        protected EmailType GetEmailType(ChangeRequestData request, string type)
        {
            // Matched without regard to case against resource strings. Employee and absence
            // requests share the employee email types.
            if (type.Equals(ResourceManager.Messages.MSG.REQUEST, StringComparison.InvariantCultureIgnoreCase))
            {
                if (request.Type == ChangeRequestType.Employee
                    || request.Type == ChangeRequestType.Absence)
                {
                    return EmailType.EmployeeRequest; //1
                }

                if (request.Type == ChangeRequestType.Task)
                {
                    return EmailType.TaskRequest; //2
                }
            }

            if (type.Equals(ResourceManager.Messages.MSG.AUTHORISED, StringComparison.InvariantCultureIgnoreCase))
            {
                if (request.Type == ChangeRequestType.Employee
                    || request.Type == ChangeRequestType.Absence)
                {
                    return EmailType.EmployeeAcceptance; //3
                }

                if (request.Type == ChangeRequestType.Task)
                {
                    return EmailType.TaskAuthorized; //4
                }
            }
            // Other request types, or other type strings, give Unknown.
            return EmailType.Unknown; //9
        }

        /// <summary>
        /// Gets the request group the given employee reports to.
        /// </summary>
        /// <param name="requestGroupManager">Request group manager to use to access DB.</param>
        /// <param name="employeeManager">Employee manager to use to access DB.</param>
        /// <param name="employeeId">The employee whose group is wanted.</param>
        /// <returns>SelfServiceRequestGroupData for the group the employee reports to.</returns>
        protected SelfServiceRequestGroupData GetRequestGroup(ISelfServiceRequestGroupManagerAdo requestGroupManager,
            IEmployeeManagerAdo employeeManager, long employeeId)
        {
            if (requestGroupManager == null || employeeManager == null)
            {
                return null;
            }

            EmployeeData employee = employeeManager.getEmployee(employeeId);
            if (employee != null)
            {
                return requestGroupManager.getSelfServiceRequest(employee.getRequestGroupID());
            }
            else
            {
                return null;
            }
        
        }

        /// <summary>
        /// Gets the wage deductable status of a given absence reason.
        /// </summary>
        /// <param name="absenceReasonID">ID of absence reason to get status for.</param>
        /// <param name="dataOptionPropertiesManager">IOptionPropertiesManagerAdo to use for db access.</param>
        /// <returns>true if the absence deducts pay, false otherwise</returns>
        protected bool GetWageDeductableStatus(long absenceReasonID, IOptionPropertiesManagerAdo dataOptionPropertiesManager)
        {
            if (null == dataOptionPropertiesManager)
            {
                return false;
            }
            
            OptionPropertiesData properties = dataOptionPropertiesManager.getPropertiesForOption(absenceReasonID);
            // Missing properties count as not deducting pay.
            if (null == properties || !properties.getWageDeductable())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the department ID for the currently selected employee,
        /// or 0 if it cannot be found
        /// </summary>
        /// <param name="jobManager">IEmployeeJobManagerAdo to use for db access</param>
        /// <returns>department ID</returns>
        protected long GetEmployeeDepartment(IEmployeeJobManagerAdo jobManager)
        {
            if (null == jobManager)
            {
                return 0;
            }
            // The department comes from the employee's latest job. With no job, 0 is returned.
            EmployeeJobData job = jobManager.getLatestJob(SessionManager.Instance.EmployeeId);
            if (null == job)
            {
                return 0;
            }
            return job.getDepartmentID();
        }
        #endregion
    }
}
