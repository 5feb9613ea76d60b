/*
 * Shows and edits one employee's main personal details and photo on a web form. On the first GET,
 * OnLoad sets up labels and input limits, then LoadEmployee picks the employee from the query
 * string or the session, fills the controls and keeps the loaded record in the session as the
 * baseline for later change text. On save, the form is validated, then CreateUpdate builds an
 * EmployeeData from the controls. If the user's profile allows personal updates, it writes the
 * record and emails a notification; otherwise it files a change request and emails that. A photo
 * upload is written to a temporary file, copied into a per-employee folder that is recorded in the
 * media table, and the temporary file is then deleted. The data managers are rebuilt from the
 * page's connection manager on every request, because the click handlers that use them run after
 * load.
 */
using System;
using System.IO;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Enums;
using BusinessRules.Employee;
using ResourceManager;
using Messages = ResourceManager.Messages;
using ResourceManager.Messages;
using PelreRia.Common.Classes;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.WebSchedule;
using CalrinixTypes = Calrinix.Data;
using BEmployee = BusinessRules.Employee;
using SystemSettings;

namespace PelreRia.Employee
{
    /// <summary>
    /// Members used here but not declared in this class, such as ApplicableProfile, _Error_Msg,
    /// DateNothing, UrlBase, WebImageButtonSetup, PopulateDataOptionComboBox, SetSelectedComboItem,
    /// GetEmailTemplate and AttemptSendEMail, come from clsBasePage.
    /// </summary>
    public class EmployeeMainDetails : clsBasePage
    {
        #region Web Controls

        protected System.Web.UI.HtmlControls.HtmlForm frmEmployeeMainDetails;
        protected TitleLabel titleLabel;
        protected System.Web.UI.WebControls.Label lblEmpId;
        protected System.Web.UI.WebControls.Label lblEmpIdText;
        protected System.Web.UI.WebControls.FileUpload fulPicture;
        protected WebImageButton btnPictureSend;
        protected WebImageButton btnPictureClear;
        protected System.Web.UI.HtmlControls.HtmlImage imgPicture;
        protected System.Web.UI.WebControls.Label lblSurname;
        protected System.Web.UI.WebControls.TextBox txtSurname;
        protected System.Web.UI.WebControls.Label lblFirstname;
        protected System.Web.UI.WebControls.TextBox txtFirstname;
        protected System.Web.UI.WebControls.Label lblMiddleNames;
        protected System.Web.UI.WebControls.TextBox txtMiddleNames;
        protected System.Web.UI.WebControls.Label lblInitials;
        protected System.Web.UI.WebControls.TextBox txtInitials;
        protected System.Web.UI.WebControls.Label lblKnownAs;
        protected System.Web.UI.WebControls.TextBox txtKnownAs;
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.DropDownList ddlTitle;
        protected System.Web.UI.WebControls.Label lblSex;
        /// <summary>
        /// ConfigureForm fills this list with two items: male with value "-1" and female with value
        /// "0". CreateUpdate turns "-1" into true, and LoadEmployee selects index 0 for true, so
        /// these three places must agree.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButtonList rblSex;
        /// <summary>
        /// Wraps the NI number, dates, nationality, ethnic origin, religion, status and disability
        /// inputs, whose visibility ConfigureForm ties to a per-user setting.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tblDetailedInformation;
        protected System.Web.UI.WebControls.Label lblDateemploy;
        protected System.Web.UI.WebControls.Label lblNIno;
        protected System.Web.UI.WebControls.TextBox txtNIno;
        protected System.Web.UI.WebControls.Label lblDob;
        protected WebDateChooser calDob;
        protected System.Web.UI.WebControls.Label lblAge;
        protected WebDateChooser calDateemploy;
        protected System.Web.UI.WebControls.Label lblNationality;
        protected System.Web.UI.WebControls.DropDownList ddlNationality;
        protected System.Web.UI.WebControls.Label lblEthnic;
        protected System.Web.UI.WebControls.DropDownList ddlEthnic;
        protected System.Web.UI.WebControls.Label lblReligion;
        protected System.Web.UI.WebControls.DropDownList ddlReligion;
        protected System.Web.UI.WebControls.Label lblStatus;
        protected System.Web.UI.WebControls.DropDownList ddlStatus;
        protected System.Web.UI.WebControls.Label lblDisabled;
        protected System.Web.UI.WebControls.CheckBox chkDisabled;
        protected System.Web.UI.WebControls.Label lblPassportNumber;
        protected System.Web.UI.WebControls.TextBox txtPassportNumber;
        protected System.Web.UI.WebControls.Label lblVisaNumber;
        protected System.Web.UI.WebControls.TextBox txtVisaNumber;
        protected WebImageButton btnSave;
        /// <summary>
        /// Shows validation errors, photo save errors and the change-request confirmation with its
        /// redirect.
        /// </summary>
        protected ServerControls.MsgBox.MsgBox MsgBox;

        #endregion

        #region Fields

        /// <summary>
        /// Set to true by CreateUpdate only when the session has no selected employee (id 0), which
        /// makes it call save instead of update. ASP.NET builds a new page object for each request,
        /// so it starts false on every request.
        /// </summary>
        private bool _IS_NEW = false;

        /// <summary>
        /// The path to the picture that the user has just selected.
        /// </summary>
        private string selectedPhotoPath = string.Empty;

        /// <summary>
        /// All five managers are assigned by SetupManagers on every load, postbacks included, and
        /// stay null before OnLoad runs.
        /// </summary>
        private IOptionManagerAdo optionManager = null;
        private IEmployeeMediaManagerAdo mediaManager = null;
        private IDocumentSettingsManagerAdo documentSettingsManager = null;
        private IEmailTemplatesManagerAdo emailTemplateManager = null;
        private ISelfServiceRequestGroupManagerAdo requestGroupManager = null;


        /// <summary>
        /// One connection manager per page object, built from the ODBC connection string when the
        /// page is created. Every manager and data object on this page is obtained from it.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        #endregion

        #region Base Method
        /// <summary>
        /// Hooks the three button clicks during init. Postback events fire after load, so the
        /// handlers run with the managers already set up.
        /// </summary>
        protected override void OnInit(
            EventArgs e)
        {
            base.OnInit(e);
            btnSave.Click +=
                new ClickHandler(SaveClick);
            btnPictureClear.Click +=
               new ClickHandler(PictureClearClick);
            btnPictureSend.Click +=
                new ClickHandler(PictureSendClick);
        }

        /// <summary>
        /// Managers are set up on every request because the click handlers need them. Form setup
        /// and loading run only on the first GET. On postbacks the controls keep their posted and
        /// view-state values, so the user's edits are not overwritten before SaveClick reads them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetupManagers(ado);

            if (!this.Page.IsPostBack)
            {
                ConfigureForm();

                LoadEmployee();
            }
        }   
        #endregion

        #region Private Methods

        /// <summary>
        /// Does the formating and setting up of the page and Web Controls.
        /// </summary>
        private void ConfigureForm()
        {
            // LoadEmployee later appends the selected employee's name to the title text set here,
            // so ConfigureForm must run before it.
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=UserGroup148np.png";
            titleLabel.Text = MSG.MAIN_DETIALS;
            frmEmployeeMainDetails.DefaultFocus = txtSurname.UniqueID;

            // Can they make the changes directly to the database or does it require it to go through Self Service Requests?
            // tooltips and labels change depending on which one is shown
            if (ApplicableProfile.AllowPersonalUpdate)
            {
                titleLabel.Tip = "(Please amend below and select SAVE. Any changes will be saved immediately.)";
                WebImageButtonSetup(btnSave, BTN.SAVE, string.Format(TOOLTIP.SAVE_SMTH, MSG.EMPLOYEE), true);
            }
            else
            {
                titleLabel.Tip = "(Please amend below and select SAVE. Any changes will be forwarded to the relevant party for approval.)";
                // When personal updates are not allowed, the save button is relabelled as a change
                // request. CreateUpdate checks the same AllowPersonalUpdate flag to choose between
                // saving directly and filing a request.
                WebImageButtonSetup(btnSave, BTN.REQUEST_CHANGE, string.Format(TOOLTIP.REQUEST_CHANGE_SMTH, MSG.EMPLOYEE), true, true);
            }

            lblEmpId.Text = MSG.EMPLOYEE_ID;

            lblSurname.Text = MSG.SURNAME;
            // The limits bound what the browser lets a user type: 25 characters for each name
            // field, 10 for initials, 20 for the NI number and 30 each for passport and visa
            // numbers.
            txtSurname.MaxLength = 25;
            txtSurname.Columns = 25;

            lblFirstname.Text = MSG.FORENAME;
            txtFirstname.MaxLength = 25;
            txtFirstname.Columns = 25;

            lblMiddleNames.Text = MSG.OTHER_NAMES;
            txtMiddleNames.MaxLength = 25;
            txtMiddleNames.Columns = 25;

            lblKnownAs.Text = MSG.KNOWN_AS;
            txtKnownAs.MaxLength = 25;
            txtKnownAs.Columns = 25;

            lblInitials.Text = MSG.INITIALS;
            txtInitials.MaxLength = 10;
            txtInitials.Columns = 10;

            lblDisabled.Text = MSG.DISABLED;
            lblTitle.Text = MSG.TITLE;
            lblSex.Text = MSG.SEX;

            // Values are strings because the list carries text values. "-1" and "0" are compared
            // as text in CreateUpdate, not parsed.
            rblSex.Items.Add(new System.Web.UI.WebControls.ListItem(MSG.MALE, "-1"));
            rblSex.Items.Add(new System.Web.UI.WebControls.ListItem(MSG.FEMALE, "0"));
            rblSex.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            lblDateemploy.Text = MSG.START_DATE;

            WebDateChooserSetup(calDateemploy, false, false);

            lblNIno.Text = MSG.NI_NUMBER;
            txtNIno.MaxLength = 20;
            txtNIno.Columns = 20;
            lblDob.Text = MSG.DATE_OF_BIRTH;
            WebDateChooserSetup(calDob, false, false);
            lblStatus.Text = MSG.MARITAL_STATUS;
            lblNationality.Text = MSG.NATIONALITY;
            lblEthnic.Text = MSG.ETHNIC_ORIGIN;
            lblReligion.Text = MSG.RELIGION;
            // With view state off, a Src set during one request (for example after an upload) is
            // not carried into later postbacks.
            imgPicture.EnableViewState = false;
            // The flag is read from a user object built for the session's current user id, so
            // different users can see different sets of fields on the same employee.
            tblDetailedInformation.Visible = new BusinessRules.IUsers.clsUser(PelreRia.Common.Classes.SessionManager.Instance.IUserId).IsShowDetailedPersonalInformation;

            // extra fields
            lblPassportNumber.Text = MSG.PASSPORT_NUMBER;
            txtPassportNumber.MaxLength = 30;
            txtPassportNumber.Columns = 30;

            lblVisaNumber.Text = MSG.VISA_NUMBER;
            txtVisaNumber.MaxLength = 30;
            txtVisaNumber.Columns = 30;
        }

        /// <summary>
        /// Pulls each manager from the given connection manager. It runs before any handler on
        /// every request, so the handlers always find the managers set.
        /// </summary>
        private void SetupManagers(AdoConnectionManager ado)
        {
            optionManager = ado.getOptionManagerAdo();
            mediaManager = ado.getEmployeeMediaManagerAdo();
            documentSettingsManager = ado.getDocumentSettingsManagerAdo();
            emailTemplateManager = ado.getEmailTemplatesManagerAdo();
            requestGroupManager = ado.getSelfServiceRequestGroupManagerAdo();
        }

        /// <summary>
        /// If the employee already exists then they are loaded, otherwise an 
        /// empty clsEmployee is passed to the rest of the page.
        /// </summary>
        private void LoadEmployee()
        {
            // The employee is chosen in this order: if there is no id in the query string and the
            // session selection is above 0, the session id is used; otherwise a query id above 0
            // is used; otherwise, when the session selection is 0, a blank employee is built for
            // adding. Convert.ToInt32 of a missing query value gives 0. So with no query id and a
            // session id of 0, control reaches the third branch.
            clsEmployee emp = null;

            //if the session variable is filled in, set the employee to that id. 
            if (Request.QueryString["id"] == null && SessionManager.Instance.SelectedEmployeeId > 0)
            {
                emp = new clsEmployee(Convert.ToInt32(SessionManager.Instance.SelectedEmployeeId));
            }
            else if (Convert.ToInt32(Request.QueryString["id"]) > 0)
            {
                emp = new clsEmployee(Convert.ToInt32(Request.QueryString["id"]));
            }
            else if (SessionManager.Instance.SelectedEmployeeId == 0)
            {
                //otherwise return the employee blank for adding
                emp = new clsEmployee();
            }

            // Show information about the employee being viewed.
            if (emp != null)
            {
                // Storing the id and the loaded record in the session lets CreateUpdate choose
                // save or update, and lets BodyText compare the edited values against this
                // snapshot.
                SessionManager.Instance.SelectedEmployeeId = Convert.ToInt32(emp.Id);
                SessionManager.Instance.SavedEmpoyee = emp;
                titleLabel.Text += " (selected employee: " + emp.FullName + " )";
            }

            // The photo URL is built from the record's id, which is 0 for a blank new employee.
            LoadEmployeePhoto((int)emp.Id);
            lblEmpIdText.Text = emp.EmployeeId;
            txtSurname.Text = emp.Surname;
            txtFirstname.Text = emp.Firstname;
            txtMiddleNames.Text = emp.MiddleNames;
            txtKnownAs.Text = emp.KnownAs;
            // A true Sex selects the first radio item, which ConfigureForm added as male with
            // value "-1".
            if (emp.Sex)
            {
                rblSex.SelectedIndex = 0;
            }

            else
            {
                rblSex.SelectedIndex = 1;
            }

            calDateemploy.Value = emp.Dateemploy;

            // DateNothing marks an absent date of birth, in which case the age label is left as it
            // was. With a date, the label shows years, months and days, and turns red when the age
            // in whole years is under 16.
            if (emp.Dob != DateNothing)
            {
                lblAge.Text = CalcFullAge(Convert.ToDateTime(emp.Dob));
                if (CalcAge(Convert.ToDateTime(emp.Dob)) < 16)
                {
                    lblAge.Attributes.Add("class", "StandardLabelRed");
                }
                else
                {
                    lblAge.Attributes.Add("class", "StandardLabel");
                }
            }

            txtNIno.Text = emp.NIno;
            calDob.Value = emp.Dob;

            // find if the employee data exists and generate initials accordingly
            EmployeeManagerData empData = new EmployeeManagerData();
            // The record is read again through the employee manager to fill initials, passport and
            // visa numbers. Those three come from this EmployeeData, not from clsEmployee.
            empData.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            CalrinixTypes.EmployeeData empType = empData.getEmployee(emp.Id);

            if (empType != null)
            {
                // Stored initials take priority. Only when they are null or empty are they
                // generated by EmployeeManagerData.GenerateInitials for this id, and that
                // generated value is what a later save writes back.
                txtInitials.Text = string.IsNullOrEmpty(empType.getInitials()) ? EmployeeManagerData.GenerateInitials(ado, emp.Id) : empType.getInitials();

                txtPassportNumber.Text = empType.getPassportNumber();
                txtVisaNumber.Text = empType.getVisaNumber();
            }

            chkDisabled.Checked = emp.Disabled;

            // The dropdowns must be filled before their selected items are set, or there would be
            // no item to select.
            SetupDataOptionComboBoxes();
            SetComboBoxSelectedItems(emp);
        }

        /// <summary>
        /// Sets the image to the SRC of employee photo.
        /// </summary>
        private void LoadEmployeePhoto(int employeeID)
        {
            // The image is served by picture.aspx for the given employee id. The browser fetches
            // it in a separate request, so nothing is read from storage here.
            imgPicture.Src = "picture.aspx?employeeID=" + employeeID;
        }

        /// <summary>
        /// Strips out a resource path into an absolute path.
        /// </summary>
        private string FormatPath(
            string resourcePath)
        {
            // Removes the first "&Res=" so that the resource folder and file name join into one
            // string. For example, "...Images.Misc.&Res=silhouette-permissionsissue.png" becomes
            // "...Images.Misc.silhouette-permissionsissue.png". The input must contain the marker:
            // IndexOf returns -1 otherwise, and Remove throws ArgumentOutOfRangeException for a
            // negative index.
            string match = "&Res=";

            int index = resourcePath.IndexOf(match);

            return resourcePath.Remove(
                index, match.Length);


        }

        /// <summary>
        /// Populates the five DROPDOWNS with the relavant items.
        /// </summary>
        private void SetupDataOptionComboBoxes()
        {
            // Each list is filled from the option manager by its option type. The ids stored on
            // the employee record are these options' values, and ValidateInput treats a title
            // value of "0" as nothing chosen.
            PopulateDataOptionComboBox(optionManager, ddlTitle, DataOptionType.PERSONAL_TITLE);
            PopulateDataOptionComboBox(optionManager, ddlStatus, DataOptionType.MARITAL_STATUS);
            PopulateDataOptionComboBox(optionManager, ddlNationality, DataOptionType.NATIONALITY);
            PopulateDataOptionComboBox(optionManager, ddlReligion, DataOptionType.RELIGION);
            PopulateDataOptionComboBox(optionManager, ddlEthnic, DataOptionType.ETHNIC_ORIGIN);            
        }

        /// <summary>
        /// chooses the selected items in the five DROPDOWNS.
        /// </summary>
        private void SetComboBoxSelectedItems(BusinessRules.Employee.clsEmployee employee)
        {
            // The employee's stored option ids pick the matching items in the lists filled just
            // before.
            SetSelectedComboItem(ddlEthnic, employee.Ethnic);
            SetSelectedComboItem(ddlNationality, employee.Nationality);
            SetSelectedComboItem(ddlReligion, employee.Religion);
            SetSelectedComboItem(ddlStatus, employee.Status);
            SetSelectedComboItem(ddlTitle, employee.Title);
        }

        private void PictureSendClick(
        object sender,
        ButtonEventArgs e)
        {
            // Nothing happens when no file was posted or the file has zero length, and then no
            // message is shown.
            if (fulPicture.PostedFile != null)
            {
                System.Web.HttpPostedFile postedFile =
                    fulPicture.PostedFile;
                int fileLen = postedFile.ContentLength;
                if (fileLen > 0)
                {
                    // save the path for saving the image
                    selectedPhotoPath = Path.GetFileName(postedFile.FileName);
                    // Path.GetFileName keeps only the last name part, so a browser that sends a
                    // full client path still yields a bare file name.
                    if (!string.IsNullOrEmpty(selectedPhotoPath))
                    {
                        try
                        {
                            if (File.Exists(postedFile.FileName))
                            {
                                FileStream fileTemporary =
                                    File.OpenRead(postedFile.FileName);

                                fileTemporary.Flush();
                                fileTemporary.Close();
                            }

                            // A single Read call fills a buffer sized to the posted ContentLength.
                            byte[] Buffer = new byte[fileLen];

                            postedFile.InputStream.Read(
                                Buffer, 0, fileLen);

                            // The temporary path is a plain string join, so PhotoPath needs a
                            // trailing separator. For example, a PhotoPath of "photos/" and an
                            // upload named "me.jpg" give "photos/me.jpg".
                            string filePath =
                                SystemSettings.clsAppConfig.PhotoPath + selectedPhotoPath;

                            // Order matters: write the temporary file, let SaveEmployeePhoto copy
                            // it into the employee folder and record it, refresh the image, then
                            // delete the temporary file so the name is free for the next upload.
                            WriteToFile(filePath, ref Buffer);

                            // Save the picture file location and reload the picture.
                            this.SaveEmployeePhoto(filePath);
                            // The photo is refreshed for SessionManager.Instance.EmployeeId, the
                            // same id SaveEmployeePhoto files it under, and not for
                            // SelectedEmployeeId.
                            this.LoadEmployeePhoto(Convert.ToInt32(SessionManager.Instance.EmployeeId));
                            // the copy saved, the upload leaves the folder so that others can send the same name
                            File.Delete(filePath);

                        }
                        catch (UnauthorizedAccessException)
                        {
                            // A permissions failure while writing or copying shows a placeholder
                            // image instead of a message. FormatPath turns the resource URL into
                            // the value passed as picture.aspx's f parameter.
                            imgPicture.Src = "picture.aspx?f=" + FormatPath(
                                "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=silhouette-permissionsissue.png");
                        }
                        catch (IOException ioException)
                        {
                            // a file of that name is already in the folder
                            MsgBox.ShowMessage(string.Format(MSG.EMPLOYEE_PHOTO_SAVE_ERROR, ioException.Message));
                        }
                    }
                }
            }
        }

      
        /// <summary>
        /// Writes the whole buffer in one call and closes the stream. Buffer is passed by ref but
        /// is never reassigned here.
        /// </summary>
        private void WriteToFile(string strPath, ref byte[] Buffer)
        {
            // CreateNew: a file already there (another employee's upload of the same name) is not
            // overwritten.
            FileStream newFile =
                new FileStream(strPath, FileMode.CreateNew);

            newFile.Write(
                Buffer, 0, Buffer.Length);

            newFile.Close();
        }

        /// <summary>
        /// Returns the age in years only.
        /// Warning, fractions of a year are discarded.
        /// </summary>
        /// <param name="InBD">The date of birth.</param>
        /// <returns>Age in years</returns>
        private int CalcAge(
        DateTime InBD)
        {
            // Whole years only. Take a birth in month 6, day 15, with today in month 6, day 14 and
            // the years 24 apart: the difference starts at 24, the same month with an earlier day
            // subtracts one, and the result is 23. Before the birthday month the same subtraction
            // applies.
            int iAge;

            iAge =
                (DateTime.Now.Year -
                InBD.Year);

            if (DateTime.Now.Month < InBD.Month ||
                (DateTime.Now.Month == InBD.Month && DateTime.Now.Day < InBD.Day))
            {
                iAge--;
            }

            return iAge;
        }

        /// <summary>
        /// Format the correspponding number of years, months and days they have
        /// been on this earth.
        /// </summary>
        private string CalcFullAge(
            DateTime InBD)
        {
            // Builds years, months and days by subtracting each part and borrowing. For example,
            // take a birth in month 8, day 20, with today in month 3, day 10 and the years 5
            // apart. The later birth month gives 4 years and 12 - 5 = 7 months. The later birth
            // day drops months to 6 and gives days of 10. The last day of the previous month, say
            // 28, then gives 28 - 10 = 18, so the result is 4 years, 6 months, 18 days.
            int iYears = 0, iMonths = 0, iDays = 0;

            // can't worry about people that aren't born yet
            if (InBD > System.DateTime.Today) return String.Empty;

            // store the birthday
            int iBYear = InBD.Year;
            int iBMonth = InBD.Month;
            int iBDay = InBD.Day;
            int iTYear, iTMonth, iTDay;
            TimeSpan TSDate;
            DateTime myDate;

            iTYear = System.DateTime.Today.Year;
            iTMonth = System.DateTime.Today.Month;
            iTDay = System.DateTime.Today.Day;
            iYears = iTYear - iBYear;

            if (iYears < 0) iYears = 0;

            // a person can be in this world for months
            if (iBMonth > iTMonth)
            {
                // With future births already refused, a zero year difference can't pair with a
                // later birth month, so this guard only skips the month borrow in that impossible
                // case.
                if (iYears != 0)
                {
                    iYears -= 1;
                    if (iYears < 0) iYears = 0;
                    iMonths = 12 - (iBMonth - iTMonth);
                }
            }
            else
            {
                iMonths = iTMonth - iBMonth;
            }

            // or days ....
            if (iBDay > iTDay)
            {
                iMonths -= 1;

                // Happens when the birth month equals today's month but the birth day is later.
                // Months wrap to 11 and a year is borrowed, clamped at zero for someone not yet a
                // month old.
                if (iMonths < 0)
                {
                    iMonths = 11;
                    iYears -= 1;
                    if (iYears < 0)
                    {
                        iYears = 0;
                        iMonths = 0;
                    }
                }

                // calculate how many days are left in the month
                iDays = (iTDay - iBDay) * -1;
                // Subtracting one millisecond from the first of the current month lands on the
                // last day of the previous month, so myDate.Day is that month's length (28 to 31).
                // The borrowed days are counted against it.
                TSDate = new TimeSpan(0, 0, 0, 0, 1); // 1 Millisecond time span
                myDate = new DateTime(iTYear, iTMonth, 1);
                myDate -= TSDate;
                iDays = myDate.Day - iDays;
            }
            else
            {
                iDays = iTDay - iBDay;
            }

            return string.Format(MSG.YEARS_MONTHS_DAYS, iYears, iMonths, iDays);

        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, leaving one message in
        /// _Error_Msg. Surname and forename are trimmed back into their text boxes, so the trimmed
        /// values are what CreateUpdate saves.
        /// </summary>
        private bool ValidateInput()
        {
            _Error_Msg = null;

            //validate the surname name
            txtSurname.Text = txtSurname.Text.Trim();
            if (txtSurname.Text.Length == 0)
            {
                _Error_Msg = string.Format(ERROR.SMTH_CANNOT_BE_EMPTY, lblSurname.Text);
                //form not valid
                return false;
            }

            //validate the forename
            txtFirstname.Text = txtFirstname.Text.Trim();
            if (txtFirstname.Text.Length == 0)
            {
                _Error_Msg = string.Format(ERROR.SMTH_CANNOT_BE_EMPTY, lblFirstname.Text);
                //form not valid
                return false;
            }

            // A selected title value of "0" is treated as nothing chosen. The other dropdowns are
            // not checked here and may save as 0.
            if (ddlTitle.SelectedValue == "0")
            {
                _Error_Msg = string.Format(ERROR.SMTH_MUST_BE_SELETED, lblTitle.Text);

                //form not valid
                return false;
            }

            // Both dates are required here because CreateUpdate converts them with
            // Convert.ToDateTime, and a null value would convert to DateTime.MinValue.
            if (calDateemploy.Value == null)
            {
                _Error_Msg = string.Format(ERROR.SMTH_CANNOT_BE_EMPTY, lblDateemploy.Text);

                //form not valid
                return false;
            }


            if (calDob.Value == null)

            {
                _Error_Msg = string.Format(ERROR.SMTH_CANNOT_BE_EMPTY, lblDob.Text);

                //form not valid
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handle saving of a user on the server.
        /// </summary>
        private void SaveClick(
            object sender,
            ButtonEventArgs e)
        {
            // Invalid input only shows the message, and nothing is written.
            if (!this.ValidateInput())
            {
                //show the message box
                MsgBox.ShowMessage(_Error_Msg);
            }
            else
            {
                bool messageShown = false;
                this.CreateUpdate(out messageShown);

                //finish off by reloading the employee and details page
                if (messageShown == false)
                {
                    // The reload is skipped when CreateUpdate showed the change-request box,
                    // because that box carries its own redirect to the dashboard.
                    this.ReloadListAndDetails();
                }
            }
        }

        /// <summary>
        /// Puts the details into a Employee object and persists the record 
        /// on the server as well as updates the record on the screen.
        /// </summary>
        /// <param name="messageShown"></param>
        private void CreateUpdate(out bool messageShown)
        {
			// The out flag starts false and becomes true only when a change-request email is sent
			// and its confirmation box is shown.
			messageShown = false;

            EmployeeManagerData empManager = new EmployeeManagerData();
            empManager.setEmployeeManagerAdo(
                this.ado.getEmployeeManagerAdo());

            EmployeeData emp;

            // A session selection of 0 means a new employee, so a fresh record is built. Otherwise
            // the stored record is fetched and every field below overwrites it.
            if (SessionManager.Instance.SelectedEmployeeId == 0)
            {
                emp = new EmployeeData();
                _IS_NEW = true;
            }
            else
            {
                emp =
                    empManager.getEmployee(SessionManager.Instance.SelectedEmployeeId);
            }

            emp.setSurname(txtSurname.Text);
            emp.setForename(txtFirstname.Text);
            emp.setOtherNames(txtMiddleNames.Text);
            emp.setInitials(txtInitials.Text);
            emp.setKnownAs(txtKnownAs.Text);
            // An empty selected value saves as 0. Otherwise the selected item's value is parsed as
            // the option id.
            emp.setTitleID(ddlTitle.SelectedValue != string.Empty ? System.Convert.ToInt32(ddlTitle.SelectedItem.Value) : 0);
            // The radio value "-1" (male) maps to true, and any other value, including no
            // selection, maps to false.
            emp.setGender(rblSex.SelectedValue == "-1" ? true : false);
            emp.setStartDate(Convert.ToDateTime(calDateemploy.Value));
            emp.setNationalInsuranceNumber(txtNIno.Text);
            emp.setDateOfBirth(Convert.ToDateTime(calDob.Value));
            emp.setNationalityID(ddlNationality.SelectedValue != string.Empty ? System.Convert.ToInt32(ddlNationality.SelectedItem.Value) : 0);
            emp.setEthnicOriginID(ddlEthnic.SelectedValue != string.Empty ? System.Convert.ToInt32(ddlEthnic.SelectedItem.Value) : 0);
            emp.setReligionID(ddlReligion.SelectedValue != string.Empty ? System.Convert.ToInt32(ddlReligion.SelectedItem.Value) : 0);
            emp.setMaritalStatusID(ddlStatus.SelectedValue != string.Empty ? System.Convert.ToInt32(ddlStatus.SelectedItem.Value) : 0);
            emp.setDisabled(chkDisabled.Checked);
            emp.setPassportNumber(txtPassportNumber.Text);
            emp.setVisaNumber(txtVisaNumber.Text);


            // The same flag that relabelled the save button in ConfigureForm decides whether the
            // record is written now or sent as a change request.
            if (ApplicableProfile.AllowPersonalUpdate)
            {
                if (_IS_NEW)
                {
                    empManager.save(ref emp);
                }
                else
                {
                    empManager.update(emp);
                }

                // notify the responsible party of the changes
                EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.EMPLOYEE_DETAILS_CHANGE_REQUEST, EmailType.NOTIFICATION, optionManager, emailTemplateManager);
                // No notification is sent when no template is found. When email settings are not
                // persisted, GetEmailBodyEmail returns null, and that null body is passed on to
                // AttemptSendEMail.
                if (emailTemplate != null)
                {
                    // The recipient is the address that employeeResponsibleEmail returns for this
                    // employee's id, read after the save.
                    string empEmail = employeeResponsibleEmail(ado, emp.getID());

                    AttemptSendEMail(
                        empEmail,
                        emailTemplate.SubjectText,
                        GetEmailBodyEmail(emailTemplate, emp));
                }
            }
            else
            {
                // create a change request instead
                EmployeeDetailsChangeRequestManagerData empChangeRequestManagerData = new EmployeeDetailsChangeRequestManagerData();
                empChangeRequestManagerData.SetAdoConnectionManager(ado);

                // The request holds the whole edited record, so whoever approves it receives every
                // field, not only the changed ones.
                EmployeeDetailsChangeRequestData req = new EmployeeDetailsChangeRequestData
                {
                    Type = ChangeRequestType.EMPLOYEE_DETAILS,
                    EmployeeDetails = emp,
                };

                empChangeRequestManagerData.CreateRequest(req);

                // Get the email template and send em off to the Manager Supervisors
                EmailType emailType = GetEmailType(req, Messages.MSG.REQUEST);
                EmailTemplatesData emailTemplate = GetEmailTemplate(RequestCategory.EMPLOYEE_DETAILS_CHANGE_REQUEST, emailType, optionManager, emailTemplateManager);
                if (emailTemplate != null)
                {
                    string empEmailTemplateBody = emailTemplate.BodyText;
                    // Unlike the notification path, the request email always appends the change
                    // list, whatever the template's ShowChangeDetails says.
                    empEmailTemplateBody += "\n\n" + this.BodyText(emp);

                    string empEmail = employeeResponsibleEmail(ado, emp.getID());

                    AttemptSendEMail(
                        empEmail,
                        emailTemplate.SubjectText,
                        empEmailTemplateBody);

                    // Setting the flag stops SaveClick's reload, so this message box and its
                    // redirect to EmployeeDashboard decide where the user goes.
                    messageShown = true;

                    //show the message box
                    MsgBox.ShowMessage(
                        Messages.TEMPLATES.REQUEST_RECEIVED_EMAIL,
                        "../Employee/EmployeeDashboard.aspx");
                }
            }

            // Runs in both branches and stores whatever id emp holds after the save or update, so
            // the reload that follows loads that record.
            SessionManager.Instance.SelectedEmployeeId =
                emp.getID();
        }
       
        /// <summary>
        /// Saves an employee photo if it exists.
        /// </summary>
        private void SaveEmployeePhoto(string photoFilepath)
        {
            // delcare a new path
            string newDirectory = string.Empty;

            // get the stored folder directory for saving the images to
            DocumentSettingsData documentSettings = this.documentSettingsManager.getDocumentSettings(0);
            // Settings are read for id 0. When no photo folder is configured, newDirectory stays
            // empty, and the paths below become relative to the process's current directory.
            if(documentSettings != null && !string.IsNullOrEmpty(documentSettings.getSavedPhotosLocation()))
            {
                newDirectory = documentSettings.getSavedPhotosLocation();
            }

            // attempt to find the employee media of the employee
            EmployeeMediaData media = this.mediaManager.getEmployeeMedia(SessionManager.Instance.EmployeeId);

            // Four cases by media record and path: no record with a path creates the folder,
            // copies the file and saves a new record. A record with no path clears the stored
            // filename. A record with a path copies the file and updates it. No record and no path
            // does nothing.
            if (media == null && !string.IsNullOrEmpty(photoFilepath))
            {         
                // the original file exists and we are adding the file to a LOCATION
                try
                {
                    // create the employee ID directory if it does not exist
                    if (!Directory.Exists(Path.Combine(newDirectory, SessionManager.Instance.EmployeeId.ToString())))
                    {
                        Directory.CreateDirectory(Path.Combine(newDirectory, SessionManager.Instance.EmployeeId.ToString()));
                    }

                    // copy the file into the correct directory
                    File.Copy(photoFilepath, Path.Combine(newDirectory, Path.Combine(SessionManager.Instance.EmployeeId.ToString(), Path.GetFileName(photoFilepath))), true);

                    // attempt to save in the right location
                    media = new EmployeeMediaData();
                    media.setCalrinixID(SessionManager.Instance.EmployeeId);
                    // The stored filename is relative to the photo folder. For employee 42 and
                    // "me.jpg" it is the id folder joined with the name, such as "42\me.jpg" on
                    // Windows.
                    media.setPictureFilename(Path.Combine(SessionManager.Instance.EmployeeId.ToString(), Path.GetFileName(photoFilepath)));
                    this.mediaManager.save(ref media);
                }
                catch (IOException ioException)
                {
                    MsgBox.ShowMessage(string.Format(MSG.EMPLOYEE_PHOTO_SAVE_ERROR, ioException.Message));
                }
            }
            else if(media != null && string.IsNullOrEmpty(photoFilepath))
            {
                // remove the file reference and attempt an UPDATE 
                media.setPictureFilename(string.Empty);
                // Only the record's filename is cleared; the photo file in the employee folder
                // stays on disk.
                this.mediaManager.update(media);
            }
            else if (media != null && !string.IsNullOrEmpty(photoFilepath))
            {
                // file exists and we are adding a file to an already
                // existing location
                try
                {
                    // file exists and we are adding the file to a LOCATION
                    File.Copy(
                        photoFilepath, 
                        Path.Combine(
                        newDirectory, 
                        Path.Combine(SessionManager.Instance.EmployeeId.ToString(),
                        Path.GetFileName(photoFilepath))));

                    // This File.Copy has no overwrite flag, so an existing file of the same name
                    // raises IOException. The media record is then left unchanged, because the
                    // update comes after the copy.
                    media.setPictureFilename(Path.Combine(SessionManager.Instance.EmployeeId.ToString(), Path.GetFileName(photoFilepath)));
                    this.mediaManager.update(media);
                }
                catch (IOException ioException)
                {
                    MsgBox.ShowMessage(string.Format(MSG.EMPLOYEE_PHOTO_SAVE_ERROR, ioException.Message));
                }
            }
        }

        /// <summary>
        /// Returns null without reading the template when the email settings loaded with an empty
        /// key are not persisted. Otherwise it returns the template body, with the change list
        /// appended only when the template asks for change details.
        /// </summary>
        private string GetEmailBodyEmail(EmailTemplatesData emailTemplate, EmployeeData e)
        {
            // Make sure that the email settings are complete
            BusinessRules.EmailSettings.clsEmailSettings emSetting = new BusinessRules.EmailSettings.clsEmailSettings(string.Empty);
            if (!emSetting.IsPersisted)
            {
                return null;
            }

            string emailTemplateBody = emailTemplate.BodyText;
            if (emailTemplate.ShowChangeDetails)
            {
                emailTemplateBody += "\n\n" + this.BodyText(e);
            }

            return emailTemplateBody;
        }

        /// <summary>
        /// Compares each edited field with the snapshot LoadEmployee put in the session and adds
        /// one "was changed from 'old' to 'new'" entry per difference. Unchanged fields add
        /// nothing, so an unchanged form yields an empty string.
        /// </summary>
        private string BodyText(EmployeeData e)
        {
            string bodyText = string.Empty;

            // The baseline is whatever LoadEmployee last stored in this session, so it depends on
            // the page having loaded the same employee on its first GET.
            BusinessRules.Employee.clsEmployee emp = SessionManager.Instance.SavedEmpoyee;

            if (e.getSurname() != emp.Surname)
            {
                bodyText +=
                    Messages.MSG.SURNAME +
                    " was changed from: '" +
                    emp.Surname +
                    "' to '" + e.getSurname() +
                    "'" + Environment.NewLine;
            }

            if (e.getForename() != emp.Firstname)
            {
                bodyText +=
                    Messages.MSG.FORENAME +
                    " was changed from: '" +
                    emp.Firstname + "' to '" +
                    e.getForename() +
                    "'" +
                    Environment.NewLine;
            }

            if (e.getOtherNames() != emp.MiddleNames)
            {
                bodyText +=
                    Messages.MSG.OTHER_NAMES +
                    " was changed from: '" +
                    emp.MiddleNames + "' to '" +
                    e.getOtherNames() +
                    "'" +
                    Environment.NewLine;
            }

            if (e.getInitials() != emp.Initials)
            {
                bodyText +=
                    Messages.MSG.INITIALS +
                    " was changed from: '" +
                    emp.Initials + "' to '" +
                    e.getInitials() +
                    "'" +
                    Environment.NewLine;
            }

            if (e.getKnownAs() != emp.KnownAs)
            {
                bodyText +=
                    Messages.MSG.KNOWN_AS +
                    " was changed from: '" +
                    emp.KnownAs + "' to '" +
                    e.getKnownAs() +
                    "'" +
                    Environment.NewLine;
            }

            // Option ids such as the title are shown as option text through GetOptionText, so the
            // message reads as names, not numbers.
            if (e.getTitleID() != emp.Title)
            {
                bodyText +=
                    Messages.MSG.TITLE +
                    " was changed from: '" +
                    this.GetOptionText(this.optionManager, emp.Title) + "' to '" +
                    this.GetOptionText(this.optionManager, e.getTitleID()) +
                    "'" + Environment.NewLine;
            }

            // Gender is shown as "Male" for true and "Female" for false, matching the radio list
            // where "-1" (male) maps to true.
            if (e.getGender() != emp.Sex)
            {
                string original =
                            emp.Sex == true ? "Male" : "Female";

                string @new =
                    e.getGender() == true ? "Male" : "Female";

                bodyText +=
                    MSG.GENDER +
                    " was changed from: '" +
                    original + "' to '" +
                    @new +
                    "'" +
                    Environment.NewLine;
            }

            // Dates are shown with ToShortDateString, which follows the server's current culture.
            if (e.getStartDate() != emp.Dateemploy)
            {
                bodyText +=
                    Messages.MSG.START_DATE +
                    " was changed from: '" +
                    emp.Dateemploy.ToShortDateString() +
                    "' to '" +
                    e.getStartDate().ToShortDateString() +
                    "'" +
                    Environment.NewLine;
            }

            if (e.getNationalInsuranceNumber() != emp.NIno)
            {
                bodyText +=
                    Messages.MSG.NI_NUMBER + " was changed from: '" +
                    emp.NIno + "' to '" +
                    e.getNationalInsuranceNumber() +
                    "'" + Environment.NewLine;
            }

            if (e.getDateOfBirth() != emp.Dob)
            {
                bodyText +=
                    Messages.MSG.DATE_OF_BIRTH +
                    " was changed from: '" +
                    emp.Dob.ToShortDateString() +
                    "' to '" +
                    e.getDateOfBirth().ToShortDateString() +
                    "'" +
                    Environment.NewLine;
            }

            if (e.getNationalityID() != emp.Nationality)
            {
                bodyText +=
                    Messages.MSG.NATIONALITY +
                    " was changed from: '" +
                    this.GetOptionText(this.optionManager, emp.Nationality) + "' to '" +
                    this.GetOptionText(this.optionManager, e.getNationalityID()) +
                    "'" + Environment.NewLine;
            }

            if (e.getEthnicOriginID() != emp.Ethnic)
            {
                bodyText +=
                    Messages.MSG.ETHNIC_ORIGIN +
                    " was changed from: '" +
                    this.GetOptionText(this.optionManager, emp.Ethnic) + "' to '" +
                    this.GetOptionText(this.optionManager, e.getEthnicOriginID()) +
                    "'" + Environment.NewLine;
            }

            if (e.getReligionID() != emp.Religion)
            {
                bodyText +=
                    Messages.MSG.RELIGION +
                    " was changed from: '" +
                    this.GetOptionText(this.optionManager, emp.Religion) + "' to '" +
                    this.GetOptionText(this.optionManager, e.getReligionID()) +
                    "'" + Environment.NewLine;
            }

            if (e.getMaritalStatusID() != emp.Status)
            {
                bodyText +=
                    Messages.MSG.STATUS +
                    " was changed from: '" +
                    this.GetOptionText(this.optionManager, emp.Status) + "' to '" +
                    this.GetOptionText(this.optionManager, e.getMaritalStatusID()) +
                    "'" + Environment.NewLine;
            }

            // The booleans are written with their default text, so the line reads like "was
            // changed from: 'False' to 'True'".
            if (e.getDisabled() != emp.Disabled)
            {
                bodyText +=
                    Messages.MSG.DISABLED +
                    " was changed from: '" +
                    emp.Disabled +
                    "' to '" +
                    e.getDisabled() +
                    "'";
            }

            if (e.getPassportNumber() != emp.PassportNumber)
            {
                bodyText +=
                    MSG.PASSPORT_NUMBER +
                    " was changed from: '" +
                    emp.PassportNumber +
                    "' to '" +
                    e.getPassportNumber() +
                    "'";
            }

            if (e.getVisaNumber() != emp.VisaNumber)
            {
                bodyText +=
                    MSG.VISA_NUMBER +
                    " was changed from: '" +
                    emp.VisaNumber +
                    "' to '" +
                    e.getVisaNumber() +
                    "'";
            }

            return bodyText;
        }
        /// <summary>
        /// Refreshes the form.
        /// </summary>
        private void ReloadListAndDetails()
        {
            // Writes a script that sends the browser back to this page. The new GET runs
            // LoadEmployee from the session id that CreateUpdate just set.
            Response.Write(
                "<script>self.location.href='" + UrlBase +
                "/Employee/EmployeeMainDetails.aspx';</script>");
        }

        /// <summary>
        /// Only the image shown is swapped for an empty placeholder. No media record or file is
        /// changed here.
        /// </summary>
        private void PictureClearClick(object sender, ButtonEventArgs e)
        {
            this.imgPicture.Src = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
        }
        #endregion
    }
}
