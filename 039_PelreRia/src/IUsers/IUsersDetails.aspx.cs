/*
 * Edits one application user account: profile, linked employee, username, password, security
 * level, disabled flag, and the request group stored on the linked employee. On the first GET the
 * query string id is kept in session; 0 opens a blank new user and other ids load the stored one.
 * The employee and request group lists are filled through ADO managers taken from a single
 * connection manager. Those manager fields exist only per request, so CreateUpdate fetches them
 * again. Save validates, updates the chosen employee's request group, then writes the user and
 * refreshes the list frame; Delete refuses the ADMIN account.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Calrinix.Ado;
using Calrinix.Data;
using PelreRia.Common.Classes;

namespace PelreRia.IUsers
{
	public class IUsersDetails : clsBasePage
	{
        protected HtmlForm frmIUsersDetails;
        protected TitleLabel titleLabel;
        protected Label lblProfile;
        protected DropDownList ddlProfile;
        protected Label lblEmployee;
        protected DropDownList ddlEmployees;
        protected Label lblUsername;
        protected Infragistics.WebUI.WebDataInput.WebTextEdit txtUsername;
        protected Label lblPassword;
        protected Infragistics.WebUI.WebDataInput.WebTextEdit txtPassword;
        protected Label lblConfirmPassword;
        protected Infragistics.WebUI.WebDataInput.WebTextEdit txtConfirmPassword;
        protected Label lblExpires;
        protected Infragistics.WebUI.WebDataInput.WebNumericEdit txtExpires;
        protected Label lblCreateDate;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calCreateDate;
        protected Label lblSecurityLevel;
        protected Infragistics.WebUI.WebDataInput.WebNumericEdit txtSecurityLevel;
        protected Label lblAccountDisabled;
        protected CheckBox chkAccountDisabled;
        protected Label lblRequestGroup;
        protected DropDownList ddlRequestGroup;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        protected ServerControls.MsgBox.MsgBox MsgBox;

        /// <summary>
        /// Built per page instance from the ODBC connection string; the manager fields below come
        /// from it.
        /// </summary>
        private AdoConnectionManager adoManager = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        /// <summary>
        /// Null until SetupDataManagers runs. Since each request gets a new page object, they are
        /// set only in the first GET and in CreateUpdate.
        /// </summary>
        private Calrinix.Data.Interfaces.IEmployeeManagerAdo employeeManager;
        private Calrinix.Data.Interfaces.IEmployeeLeaverManagerAdo employeeLeaverManager;
        private Calrinix.Data.Interfaces.ISelfServiceRequestGroupManagerAdo requestGroupManager;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
            btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
            btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
        }

		private void webComboInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e) 
		{
            e.Layout.Bands[0].DataKeyField = "EmployeeID";
            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.ServerOnly = true;
            }

            // Setup up to show the fields
            int columnSequence = -1;
            Infragistics.WebUI.UltraWebGrid.UltraGridColumn BC;

            BC = e.Layout.Bands[0].Columns.FromKey("EmployeeID");
            BC.HeaderText = ResourceManager.Messages.MSG.ID;
            BC.Width = new Unit(40);
            BC.CellStyle.HorizontalAlign = HorizontalAlign.Right;
            BC.Header.Style.HorizontalAlign = HorizontalAlign.Right;
            BC.ServerOnly = false;
            columnSequence++;
            BC.Move(columnSequence);

            BC = e.Layout.Bands[0].Columns.FromKey("Surname");
            BC.HeaderText = ResourceManager.Messages.MSG.SURNAME;
            BC.Width = new Unit(50, UnitType.Percentage);
            BC.ServerOnly = false;
            columnSequence++;
            BC.Move(columnSequence);

            BC = e.Layout.Bands[0].Columns.FromKey("forename");
            BC.HeaderText = ResourceManager.Messages.MSG.FORENAME;
            BC.Width = new Unit(50, UnitType.Percentage);
            BC.ServerOnly = false;
            columnSequence++;
            BC.Move(columnSequence);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (!Page.IsPostBack)
			{
                // Managers must be set before ConfigureForm, which fills the employee and request
                // group lists from them.
                SetupDataManagers();
				// ?Id=0 still passes this check and sets the session id to 0, which opens the
				// new-user form below; a non-numeric id makes Convert.ToInt32 throw.
				if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
				{
					SessionManager.Instance.SelectedIUserId = Convert.ToInt32(Request.QueryString["Id"]);
				}
				else
				{
					Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
					return;
				}

				ConfigureForm();
				// For a new user the profile list starts with no selection, the employee label is
				// hidden and delete is removed.
				if (SessionManager.Instance.SelectedIUserId != 0)
				{
					LoadDetail();
				}
				else
				{
                    BusinessRules.IProfile.clsIProfile.LoadDDL(ddlProfile, 0, string.Empty, true);
                    lblEmployee.Visible = false;
					btnDelete.Visible = false;
				}

			}
		}

        private void SetupDataManagers()
        {
            this.employeeManager = this.adoManager.getEmployeeManagerAdo();
            this.requestGroupManager = this.adoManager.getSelfServiceRequestGroupManagerAdo();
            this.employeeLeaverManager = this.adoManager.getEmployeeLeaverManagerAdo();
        }

		/// <summary>
		/// Runs only on the first GET. The expiry field is configured but hidden at the end. The
		/// create date calendar defaults to today, which LoadDetail replaces for a stored user with
		/// a real date.
		/// </summary>
		private void ConfigureForm()
		{
			titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
			frmIUsersDetails.DefaultFocus = ddlProfile.UniqueID;
			WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, 
                string.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.USER), string.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.USER), true);
			WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, 
                string.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.USER), true);
			WebImageButtonSetup(btnCancel,ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
			btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

			lblProfile.Text = ResourceManager.Messages.MSG.PROFILE;
			lblEmployee.Text = ResourceManager.Messages.MSG.EMPLOYEE;
			lblUsername.Text = ResourceManager.Messages.MSG.USERNAME;
			txtUsername.MaxLength = 50;
			lblExpires.Text = ResourceManager.Messages.MSG.EXPIRES;
			txtExpires.MaxLength = 2;
			txtExpires.Width = new Unit(50);
			txtExpires.MinValue = 0;
			txtExpires.NullText = "0";
			txtExpires.ReadOnly = true;

            lblCreateDate.Text = ResourceManager.Messages.MSG.CREATE_DATE;
			lblSecurityLevel.Text = ResourceManager.Messages.MSG.SECURITY_LEVEL;
			txtSecurityLevel.MaxLength = 5;
			txtSecurityLevel.Width = new Unit(50);
			txtSecurityLevel.MinValue = 0;
			txtSecurityLevel.SpinButtons.Display = Infragistics.WebUI.WebDataInput.ButtonDisplay.OnRight;
			txtSecurityLevel.NullText = "0";
			lblAccountDisabled.Text = ResourceManager.Messages.MSG.ACCOUNT_DISABLED;

			lblPassword.Text = ResourceManager.Messages.MSG.PASSWORD;
            lblPassword.Text = ResourceManager.Messages.MSG.PASSWORD;
			txtPassword.PasswordMode = true;
			txtPassword.MaxLength = 50;
			txtConfirmPassword.PasswordMode = true;
			txtConfirmPassword.MaxLength = 50;
            calCreateDate.Value = DateTime.Today.Date;

            // Both lists are filled only here, on the first GET; postbacks do not refill them.
            this.PopulateEmployeeComboBox();
            this.SetupRequestGroupComboBox();

            // Hide it.
            lblExpires.Visible = false;
            txtExpires.Visible = false;
        }

        /// <summary>
        /// Adds a blank entry with an empty value, then one "Forename Surname" entry per employee,
        /// valued by employee id (for id 7 the value is "7"). When the search returns null or
        /// nothing, the list stays empty, which is the only case ValidateInput's SelectedIndex
        /// check catches.
        /// </summary>
        private void PopulateEmployeeComboBox()
        {
            ArrayList lstEmployees;
            EmployeeData employeeData;

            lstEmployees = this.employeeManager.getEmployeeSearchList(string.Empty, string.Empty, string.Empty, false, 0, 0, 0, 0, null);
            if (lstEmployees != null && lstEmployees.Count > 0)
            {
                this.ddlEmployees.Items.Add(new ListItem(string.Empty, string.Empty));
                foreach (object lObj in lstEmployees)
                {
                    employeeData = (EmployeeData)lObj;
                    this.ddlEmployees.Items.Add(new ListItem(employeeData.getForename() + " " + employeeData.getSurname(), employeeData.getID().ToString()));
                }
            }
        }

		/// <summary>
		/// Loads the session user and pushes its values into controls already built by
		/// ConfigureForm, so the employee and request group lists must be filled before this runs.
		/// </summary>
		private void LoadDetail()
		{
			BusinessRules.IUsers.clsUser user = new BusinessRules.IUsers.clsUser(SessionManager.Instance.SelectedIUserId);
			if (user.Employee != null && user.Employee.Id != 0)
			{
				this.SetEmployeeSelected(user.Employee);
			}
			if (user.Profile == null || user.Profile.Id == 0)
			{
				BusinessRules.IProfile.clsIProfile.LoadDDL(ddlProfile, 0, string.Empty, true);
			}
			else
			{
				BusinessRules.IProfile.clsIProfile.LoadDDL(ddlProfile, user.Profile.Id, string.Empty, false);
			}

			txtUsername.Text = user.Username;
			txtExpires.Value = user.Expires;
			// When the stored date equals DateNothing, the calendar keeps today's date from
			// ConfigureForm.
			if (user.CreateDate == DateNothing)
			{
				user.CreateDate = DateTime.Today;
                calCreateDate.NullValueRepresentation = Infragistics.WebUI.WebSchedule.NullValueRepresentation.DateTime_MinValue;
			}
			else
			{
				calCreateDate.Value = Convert.ToDateTime(user.CreateDate);
			}
			txtSecurityLevel.Value = user.SecurityLevel;
			chkAccountDisabled.Checked = user.AccountDisabled;

            // Reads the request group from the user's employee, when one is linked.
            if (user.Employee != null)
            {
                this.SetSelectedComboItem(ddlRequestGroup, user.Employee.RequestGroupId);
            }
        }

        /// <summary>
        /// Scans the list, skipping the blank entry whose empty value Convert.ToInt32 would reject,
        /// and selects the first item whose value matches the employee id. With no match the
        /// selection stays as it was.
        /// </summary>
        private void SetEmployeeSelected(BusinessRules.Employee.clsEmployee employee)
        {
            foreach (ListItem currEmployee in this.ddlEmployees.Items)
            {
                if (currEmployee.Value != string.Empty && Convert.ToInt32(currEmployee.Value) == employee.Id)
                {
                    this.ddlEmployees.SelectedValue = currEmployee.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// When the manager is null the list stays empty. Otherwise the "--Select--" entry is added
        /// first even if no groups come back, followed by one entry per group valued by its id.
        /// </summary>
        private void SetupRequestGroupComboBox()
        {
            if (requestGroupManager != null)
            {
                var lstRequestGroups = this.requestGroupManager.getList();
                // the empty entry the save reads as no request group (0)
                this.ddlRequestGroup.Items.Add(new ListItem("--Select--", string.Empty));
                if (lstRequestGroups != null && lstRequestGroups.Count > 0)
                {
                    foreach (SelfServiceRequestGroupData lRequestGroup in lstRequestGroups)
                    {
                        this.ddlRequestGroup.Items.Add(new ListItem(lRequestGroup.groupName, lRequestGroup.getID().ToString()));
                    }
                }
            }
        }

		/// <summary>
		/// Points the parent's user table frame back at IUsersTable.aspx so it reloads, then blanks
		/// this frame.
		/// </summary>
		private void ReloadListAndDetails()
		{
			Response.Write("<script>parent.IUsersTable.location.href='IUsersTable.aspx';</script>");
			Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
		}

		private void CreateUpdate()
		{
            // On a postback the manager fields of this new page instance are null, so they are
            // fetched again before the employee update needs them.
            this.SetupDataManagers();
			try 
			{
				BusinessRules.IUsers.clsUser userDetail;

				// Session id 0 builds a new user; any other id loads the stored one before the
				// form values are copied over it.
				if(SessionManager.Instance.SelectedIUserId == 0) 
				{
					userDetail = new BusinessRules.IUsers.clsUser();
				} 
				else 
				{
					userDetail = new BusinessRules.IUsers.clsUser(SessionManager.Instance.SelectedIUserId);
				}

				userDetail.Id = SessionManager.Instance.SelectedIUserId;
				userDetail.Username = txtUsername.Text;
				// The password is only written for new users or when something was typed, so
				// leaving it blank on an existing user keeps the stored one.
				if (SessionManager.Instance.SelectedIUserId == 0 || txtPassword.Text.Length > 0)
				{
					userDetail.Password = txtPassword.Text;
				}
				// New users always get today's date; an existing user whose create date equals
				// DateNothing gets today as well.
				if (SessionManager.Instance.SelectedIUserId == 0)
				{
					userDetail.CreateDate = DateTime.Today;
				}
				if (userDetail.CreateDate == DateNothing)
				{
					userDetail.CreateDate = DateTime.Today;
				}
				userDetail.SecurityLevel = Convert.ToInt32(txtSecurityLevel.Value); 
				userDetail.AccountDisabled = chkAccountDisabled.Checked; 

                userDetail.Profile = new BusinessRules.IProfile.clsIProfile(Convert.ToInt32(ddlProfile.SelectedValue));
                // The blank entry links no employee and skips the request group update entirely.
                // Otherwise the employee record is read, given the selected group ("--Select--"
                // becomes 0), and written through the employee manager before userDetail.Update
                // runs.
                if (ddlEmployees.SelectedItem != null && ddlEmployees.SelectedItem.Value != string.Empty && this.employeeManager != null)
                {
                    userDetail.Employee = new BusinessRules.Employee.clsEmployee(Convert.ToInt32(ddlEmployees.SelectedItem.Value));

                    // get a data object for the employee, and set the employee request group
                    var employee = this.employeeManager.getEmployee(userDetail.Employee.Id);
                    if (employee != null)
                    {
                        // if '--Select--' is displayed, set the request group to 0 (else exception getting ddl item value [empty string])
                        employee.setRequestGroupID((this.ddlRequestGroup.SelectedValue != string.Empty)
                                                        ? Convert.ToInt32(this.ddlRequestGroup.SelectedItem.Value)
                                                        : 0);
                        this.employeeManager.update(employee);
                    }
                }
				userDetail.Update(); 
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Checks run in order, and the first failure sets _Error_Msg and returns false. With
		/// employees in the list one item is always selected, so the blank entry passes the first
		/// check. The username is trimmed and written back, so " bob " is saved as "bob".
		/// </summary>
		private bool ValidateInput()
		{
			_Error_Msg = null;
            if (this.ddlEmployees.SelectedIndex == -1)
            {
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, lblEmployee.Text);
                return false;
            }
			if (SessionManager.Instance.SelectedIUserId == 0 && txtPassword.Text.Length == 0)
			{
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblPassword.Text) ;
				return false;
			}
			txtUsername.Text = txtUsername.Text.Trim();
			if(txtUsername.Text.Length == 0)
			{
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblUsername.Text);
				return false;
			}
            // check password confirmation
			if(!txtPassword.Text.Equals(txtConfirmPassword.Text))
			{
                _Error_Msg = ResourceManager.Messages.MSG.UNMATCHED_PASSWORDS;
				return false;
			}

			// Name clashes are checked only for new users, by loading a user with the typed name.
			if(SessionManager.Instance.SelectedIUserId == 0 && new BusinessRules.IUsers.clsUser(txtUsername.Text).IsPersisted)
			{
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblUsername.Text, txtUsername.Text);
				return false;
			}
			if(ddlProfile.SelectedValue == "0")
			{
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, lblProfile.Text);
				return false;
			}
			return true;
		}

        /// <summary>
        /// A failed check only shows the message; a valid form is saved before the list frame is
        /// refreshed.
        /// </summary>
        private void SaveClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
			if (!ValidateInput())
			{
				MsgBox.ShowMessage(_Error_Msg);
			}
			else
			{
				CreateUpdate();
				ReloadListAndDetails();
			}
        }

		/// <summary>
		/// Loads the session user. The account whose username is exactly "ADMIN" is kept and a
		/// message shown; any other is deleted and the frames refreshed.
		/// </summary>
		private void DeleteClick(Object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
		{
			BusinessRules.IUsers.clsUser iUser = new BusinessRules.IUsers.clsUser(SessionManager.Instance.SelectedIUserId);
			if(iUser.Username == "ADMIN")
			{
				MsgBox.ShowMessage("The ADMIN user cannot be deleted");
			}
			else
			{
				iUser.Delete();
				ReloadListAndDetails();
			}
		}
	}
}
