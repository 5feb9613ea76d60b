/*
 * Runs the login page: it builds localized form labels, checks the database schema version,
 * validates input, authenticates the user and, on success, fills the session and redirects to the
 * main menu. ConfigureForm runs on every load, and the checkbox handler changes field visibility
 * afterwards, so the two must stay in that order. LoginClick calls CheckCorrectVersion, then
 * ValidateInput, which writes the inherited _Error_Msg that LoginClick reads next. A user named
 * ADMIN follows its own path, which creates the ADMIN account and Administrator profile if they
 * are missing; other users pass a chain of account, profile and employee-job checks.
 */
using System;
using System.IO;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Reflection;
using System.Security.Principal;
using Infragistics.WebUI.WebDataInput;
using Calrinix.Utils.ProductUpdate;
using ServerControls.MsgBox;

namespace PelreRia.Login
{
	/// <summary>
	/// Summary description for Login.
	/// </summary>
	public class Login : PelreRia.Common.Classes.clsBasePage
	{
        protected System.Web.UI.HtmlControls.HtmlTitle pageTitle;
        protected System.Web.UI.HtmlControls.HtmlForm frmLogin;
		protected TitleLabel titleLabel;
        protected System.Web.UI.WebControls.Image imgKeys;
        protected System.Web.UI.WebControls.Label lblUserName;
        protected System.Web.UI.WebControls.TextBox txtUserName;
		protected System.Web.UI.WebControls.Label lblPassword;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.HtmlControls.HtmlTableRow trChangePassword;
		protected System.Web.UI.WebControls.Label lblChangePassword;
		protected System.Web.UI.WebControls.CheckBox chkChangePassword;
		protected System.Web.UI.WebControls.Label lblPasswordNew;
		protected System.Web.UI.WebControls.TextBox txtPasswordNew;
		protected System.Web.UI.WebControls.Label lblPasswordNewConfirmation;
		protected System.Web.UI.WebControls.TextBox txtPasswordNewConfirmation;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnLogin;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnQuit;
        protected System.Web.UI.WebControls.Panel pnlUpdate;
        protected System.Web.UI.WebControls.Label lblUpdateAvailable;
        protected System.Web.UI.WebControls.Label lblCopyright;
        protected System.Web.UI.WebControls.Label lblBrowser;
        protected System.Web.UI.WebControls.LinkButton lnkWeb;
		protected MsgBox MsgBox;

		/// <summary>
		/// Overridden with an empty body so this page never redirects itself, whatever the base
		/// page calls it for.
		/// </summary>
		protected override void RedirectToLogin() {/*do not redirect, ever*/ }

		#region overrided methods

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			btnLogin.Click += new ClickHandler( LoginClick );
			btnQuit.Click += new ClickHandler( QuitClick );
			chkChangePassword.CheckedChanged += new EventHandler(ChangePasswordCheckedChanged);
		}

		/// <summary>
		/// ConfigureForm runs on postbacks too, which hides the new-password fields again; ASP.NET
		/// raises CheckedChanged after Load, so ChangePasswordCheckedChanged can then show them
		/// again.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			ConfigureForm();

			if( ! Page.IsPostBack )
			{
				// Only the first GET discards the session, so a user reaching this page starts
				// with no earlier login state, while postbacks keep theirs.
				Session.Abandon();
			}
		}

		#endregion overrided methods

		#region control event handlers

		/// <summary>
		/// The script written to the response asks the browser to close the window once the session
		/// has been cleared and abandoned.
		/// </summary>
		private void QuitClick( object sender, ButtonEventArgs e ) 
		{
			Session.Clear();
			Session.Abandon();
			Response.Write( "<script>self.close();</script>" );
		}

		#endregion control event handlers

		#region private methods

		/// <summary>
		/// Sets labels, limits and visibility on every request; the new-password fields start
		/// hidden and only the checkbox handler shows them.
		/// </summary>
		private void ConfigureForm()
		{
			lblCopyright.Text = string.Format(ResourceManager.Messages.MSG.COPYRIGHT, DateTime.Now.Year);

            // Display the web URL.
            lnkWeb.Text = ResourceManager.Messages.MSG.WEB_URL;
            lnkWeb.Attributes.Add("onclick", "javascript:myURL='" + ResourceManager.Messages.MSG.WEB_URL
                + "'; myWindow = window.open(myURL,'CALRINIX'); myWindow.focus();");

            lblBrowser.Text = ResourceManager.Messages.MSG.BROWSER_REQUIREMENTS;
            pageTitle.Text = SystemSettings.clsAppConstant.APPLICATION_NAME;
			frmLogin.DefaultFocus = txtUserName.UniqueID;

			titleLabel.Text = ResourceManager.Messages.TOOLTIP.LOGIN;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Locked.gif";

			//User name
			txtUserName.MaxLength = 50;
			txtUserName.Columns = 20;
			lblUserName.Text = ResourceManager.Messages.MSG.USERNAME;

			//Password
			txtPassword.MaxLength = 50;
			txtPassword.Columns = 20;
			txtPassword.TextMode = TextBoxMode.Password;
			lblPassword.Text = ResourceManager.Messages.MSG.PASSWORD;

			//Buttons
			WebImageButtonSetup(btnLogin, ResourceManager.Messages.BTN.LOGIN, ResourceManager.Messages.TOOLTIP.LOGIN, true);
			WebImageButtonSetup(btnQuit, ResourceManager.Messages.BTN.QUIT, ResourceManager.Messages.TOOLTIP.QUIT, true);

			imgKeys.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Key.gif";

			//Change Password
			lblChangePassword.Text = ResourceManager.Messages.MSG.CHANGE_PASSWORD;

			lblPasswordNew.Text =  ResourceManager.Messages.MSG.PASSWORD;
			lblPasswordNew.Visible = false;
			txtPasswordNew.TextMode = TextBoxMode.Password;
			txtPasswordNew.MaxLength = 50;
			txtPasswordNew.Columns = 20;
			txtPasswordNew.Visible = false;

			lblPasswordNewConfirmation.Text = ResourceManager.Messages.MSG.CONFIRM_PASSWORD;
			lblPasswordNewConfirmation.Visible = false;
			txtPasswordNewConfirmation.TextMode = TextBoxMode.Password;
			txtPasswordNewConfirmation.MaxLength = 50;
			txtPasswordNewConfirmation.Columns = 20;
			txtPasswordNewConfirmation.Visible = false;


			// When employees may not change passwords, the whole checkbox row is hidden, so
			// chkChangePassword stays unchecked and ValidateInput skips its new-password checks.
			if (!SystemSettings.clsAppConfig.IsAllowPasswordChangeEmployee)
			{
				trChangePassword.Visible = false;
			}
			else
			{
				// A postback is needed so that ChangePasswordCheckedChanged runs as soon as the
				// box is ticked.
				chkChangePassword.AutoPostBack = true;
			}

			UpdateDetails details;

			// The product key and the version from GetSelfServiceVersion are passed to the
			// checker; details is not used, and only the result decides whether the update panel
			// shows.
			if (UpdateChecker.IsUpdateAvailable("SelfService", GetSelfServiceVersion(), Calrinix.Utils.ProxyOptions.GetCredentialsFromRegistry(), string.Empty, false, out details))
			{
			    pnlUpdate.Visible = true;
			}
			else
			{
			    pnlUpdate.Visible = false;
			}
		}

        /// <summary>
        /// Builds a four-part version string from the loaded assembly's name; an empty string comes
        /// back if the name or version is null.
        /// </summary>
        private string GetSelfServiceVersion()
        {
            var assembly = Assembly.Load("Calrinix.Data");
            if (assembly == null)
            {
                return "";
            }
 
            var name = assembly.GetName();
            if (name == null)
            {
                return "";
            }

            Version version = name.Version;

            if (version == null)
            {
                return "";
            }

            return version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision;
        }

		/// <summary>
		/// Trims the text boxes and writes the trimmed values back, then stops at the first empty
		/// required field, leaving exactly one message in _Error_Msg. The current password is not
		/// checked here.
		/// </summary>
		private void ValidateInput()
		{
			_Error_Msg = string.Empty;

			//User name
			txtUserName.Text = txtUserName.Text.Trim();

			if(txtUserName.Text.Length == 0)
			{
				_Error_Msg += string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblUserName.Text);
				return;
			}


			// The new-password fields are checked only when the user ticked the change box.
			if(chkChangePassword.Checked)
			{
				//New password
				txtPasswordNew.Text = txtPasswordNew.Text.Trim();
 
				if(txtPasswordNew.Text.Length == 0)
				{
					_Error_Msg += string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblPasswordNew.Text);
					return;
				}

				//Confirm password
				txtPasswordNewConfirmation.Text = txtPasswordNewConfirmation.Text.Trim();
  
				if(txtPasswordNewConfirmation.Text.Length == 0)
				{
					_Error_Msg += string.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblPasswordNewConfirmation.Text);
					return;
				}
			
				//Compare new password and its confirmation
				if(txtPasswordNew.Text != txtPasswordNewConfirmation.Text)
				{
					// A mismatch replaces the message rather than adding to it; earlier branches
					// have already returned, so the message is empty at this point anyway.
					_Error_Msg = ResourceManager.Messages.ERROR.WRONG_PASSWORD_CONFIRMATION;
				}
			}
		}

		/// <summary>
		/// Runs checks from cheapest to most specific, and the first failure shows a message box
		/// and returns; only full success reaches the session setup and redirect.
		/// </summary>
		protected void LoginClick( object sender, ButtonEventArgs e ) 
		{
            string versionMessage;
            if (!CheckCorrectVersion(out versionMessage))
            {
                MsgBox.ShowMessage(versionMessage);
                return;
            }

			ValidateInput();

			if(_Error_Msg.Length > 0)
			{
				MsgBox.ShowMessage(_Error_Msg);
				return;
			}

			BusinessRules.IUsers.clsUser rUsers;				
			
			// The exact upper-case name ADMIN skips the existence, disabled, profile and employee
			// checks, and any ticked password change is ignored.
			if(txtUserName.Text == "ADMIN")
			{
				rUsers = new BusinessRules.IUsers.clsUser("ADMIN");
				// If no ADMIN user exists, the Administrator profile is created first if needed,
				// then the user is saved with a fixed default password and that profile.
				if(!rUsers.IsPersisted)
				{					
					rUsers = new BusinessRules.IUsers.clsUser();
					rUsers.Username = "ADMIN";
					rUsers.Password = "ADMIN";

					BusinessRules.IProfile.clsIProfile rProfile = new BusinessRules.IProfile.clsIProfile(new BusinessRules.Common.clsProfileType(BusinessRules.Common.clsProfileType.Values.Administrator));
				
					if(!rProfile.IsPersisted)
					{
						rProfile = new BusinessRules.IProfile.clsIProfile();
						rProfile.ProfileType = new BusinessRules.Common.clsProfileType(BusinessRules.Common.clsProfileType.Values.Administrator);
						rProfile.Update();
					}

					rUsers.Profile = new BusinessRules.IProfile.clsIProfile(new BusinessRules.Common.clsProfileType(BusinessRules.Common.clsProfileType.Values.Administrator));
				
					rUsers.Update();
				}

				// A second lookup by name and password authenticates; a user that is not persisted
				// means the password did not match.
				rUsers = new BusinessRules.IUsers.clsUser("ADMIN", txtPassword.Text);
				if(!rUsers.IsPersisted)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.WRONG_PASSWORD);
					return;
				}
			}
			else
			{
				// Looking up by name alone first lets a missing user get a different message from
				// a wrong password.
				rUsers = new BusinessRules.IUsers.clsUser(txtUserName.Text);				
				if(!rUsers.IsPersisted)
				{
					MsgBox.ShowMessage(string.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_DOES_NOT_EXIST, lblUserName.Text, txtUserName.Text));
					return;
				}

				rUsers = new BusinessRules.IUsers.clsUser(txtUserName.Text, txtPassword.Text);
				if(!rUsers.IsPersisted)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.WRONG_PASSWORD);
					return;
				}

				if (rUsers.AccountDisabled)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.ACCOUNT_DISABLED);					
					return;
				}

				if (rUsers.Profile == null)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.USER_PROFILE_DOES_NOT_ASSIGNED);					
					return;
				}			
				
				// Users with an admin profile need no employee; everyone else must have an
				// employee and a job with a location and a department.
				if (!rUsers.Profile.ProfileType.IsAdmin && rUsers.Employee == null)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.EMPLOYEE_DOES_NOT_ASSIGNED);					
					return;
				}

				// rEmployeeJob is null only when Employee is null, and a non-admin in that case
				// has already returned, so the IsAdmin tests keep the later lines from
				// dereferencing null.
				BusinessRules.Employee.clsEmployeeJob rEmployeeJob = rUsers.Employee == null ? null : new BusinessRules.Employee.clsEmployeeJob(rUsers.Employee.Id);
				if (!rUsers.Profile.ProfileType.IsAdmin && !rEmployeeJob.IsPersisted)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.EMPLOYEE_JOB_DOES_NOT_ASSIGNED);					
					return;
				}

				if (!rUsers.Profile.ProfileType.IsAdmin && rEmployeeJob.Location == null)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.EMPLOYEE_JOB_LOCATION_DOES_NOT_ASSIGNED);					
					return;
				}

				if (!rUsers.Profile.ProfileType.IsAdmin && rEmployeeJob.Department == null)
				{
					MsgBox.ShowMessage(ResourceManager.Messages.ERROR.EMPLOYEE_JOB_DEPARTMENT_DOES_NOT_ASSIGNED);					
					return;
				}

				// The new password is saved only after every check has passed, and it takes effect
				// for this login.
				if (chkChangePassword.Checked)
				{
					rUsers.Password = txtPasswordNew.Text;
					rUsers.Update();
				}
			}

			PelreRia.Common.Classes.SessionManager smInstance = PelreRia.Common.Classes.SessionManager.Instance;
			
			smInstance.IUserId = rUsers.Id;
			smInstance.IUsers = rUsers;

			// EmployeeId is set to 0 when there is no persisted employee, as for admin users
			// without one.
			BusinessRules.Employee.clsEmployee rEmployee = rUsers.Employee == null ? null : new BusinessRules.Employee.clsEmployee(rUsers.Employee.Id);
			if(rEmployee != null && rEmployee.IsPersisted)
			{
				smInstance.EmployeeId = rEmployee.Id;
			}
			else
			{
				smInstance.EmployeeId = 0;		
			}

			// Both housekeeping steps run on every successful login, before the redirect.
			CheckAuthorizationGroup();

            PatchEmailTemplates();

			Page.Response.Redirect(this.UrlBase + "/MainMenu/MainMenu.aspx");
		}

        /// <summary>
        /// Inserts the rejected request email templates into the database.
        /// </summary>
        private static void PatchEmailTemplates()
        {
            System.Data.Odbc.OdbcConnection connection = new System.Data.Odbc.OdbcConnection(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
            // The patcher receives the connection through a static property, which must be set
            // before the insert is called.
            Calrinix.Utils.Patching.DatabasePatching.InsertPatches.DatabaseConnection = connection;
            Calrinix.Utils.Patching.DatabasePatching.InsertPatches.InsertRejectedRequestEmailTemplates();
        }

        /// <summary>
        /// Checks that the correct schema version for Self Service exactly matches the schema version in the underlying Norrovo database.
        /// <param name="versionMessage">
        /// If unsuccesful (i.e. the method returns false), the exception message contains details of the schema version in the database, 
        /// and the self service schema version expected by this instance of self service.
        /// </param>
        /// </summary>
        private static bool CheckCorrectVersion(out string versionMessage)
        {
            // A test open of the connection comes first, so connection faults are reported before
            // any version query runs.
            versionMessage = null;

            string connString = DataAccess.Common.clsBaseDB.GetODBCConnectionString();

            using (var connection = new System.Data.Odbc.OdbcConnection(connString))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception e)
                {
                    // Newlines in the exception text become the two characters backslash-n,
                    // matching the escaped newlines in the other messages.
                    versionMessage = "Exception: " + e.ToString().Replace(Environment.NewLine, "\\n");

                    if (System.Configuration.ConfigurationManager.AppSettings["ShowConnStringOnError"] == "true")
                    {
                        // With the ShowConnStringOnError setting at "true", the connection string
                        // is appended with its backslashes doubled, in keeping with that escaping.
                        versionMessage = versionMessage + "\\n\\n" + connString.Replace(@"\", @"\\");
                    }
                    return false;
                }
                finally
                {
                    connection.Close();
                }
            }

            Calrinix.Ado.AdoConnectionManager adoConnMngr = new Calrinix.Ado.AdoConnectionManager(connString);

            Calrinix.Data.VersionManagerData vmngData = new Calrinix.Data.VersionManagerData();

            vmngData.setVersionManagerAdo(adoConnMngr.getVersionManagerAdo());

            Calrinix.Data.VersionData verData = vmngData.getVersion();

            // A database with no version row fails the check just as a mismatch does.
            if (verData == null)
            {
                versionMessage = "No version data found in database. Please contact the Norrovo helpdesk on 0161 496 0000 for assistance.";

                if (System.Configuration.ConfigurationManager.AppSettings["ShowConnStringOnError"] == "true")
                {
                    versionMessage = versionMessage + "\\n\\n" + connString.Replace(@"\", @"\\");
                }
                return false;
            }

            // The comparison runs on System.Version values, not strings: database 2.10 against
            // application 2.9 counts as newer, so the first branch asks for this application to be
            // updated.
            Version dbVersion = new Version(verData.GetVersionNumber());
            Version ssVersion = new Version(SystemSettings.clsAppConstant.VERSION);

            if (dbVersion > ssVersion)
            {
                versionMessage = String.Format("This instance of Self Service is version {0}, but the database it is configured to use is version {1}.\\n\\nPlease contact the Norrovo helpdesk on 0161 496 0000 to arrange an update for Self Service.", ssVersion, dbVersion);

                return false;
            }

            // The reverse case, an older database, asks for the database side to be updated
            // instead; only equal versions return true.
            if (dbVersion < ssVersion)
            {
                versionMessage = String.Format("This instance of Self Service is version {0}, but the database it is configured to use is version {1}.\\n\\nPlease contact the Norrovo helpdesk on 0161 496 0000 to arrange an update for Norrovo.", ssVersion, dbVersion);
                return false;
            }
            return true;
        }

		
		/// <summary>
		/// With two-stage holiday authorization on, this makes sure an authorization group with the
		/// HR first-stage name exists, creating it once if needed.
		/// </summary>
		private void CheckAuthorizationGroup() 
		{
			if (SystemSettings.clsAppConfig.TwoStageHolidayProcessAuthorization)
			{
				BusinessRules.SystemTables.clsAuthorizationGroups rAuthorGroups = new BusinessRules.SystemTables.clsAuthorizationGroups(ResourceManager.Messages.MSG.HR_FIRST_STAGE);
				if (!rAuthorGroups.IsPersisted)
				{
					rAuthorGroups = new BusinessRules.SystemTables.clsAuthorizationGroups();
					rAuthorGroups.Name = ResourceManager.Messages.MSG.HR_FIRST_STAGE;
					rAuthorGroups.Update();
				}
			}
		}

		/// <summary>
		/// All four new-password controls follow the checkbox state.
		/// </summary>
		private void ChangePasswordCheckedChanged(object sender, EventArgs e)
		{
			lblPasswordNew.Visible = chkChangePassword.Checked;
			txtPasswordNew.Visible = chkChangePassword.Checked;
			lblPasswordNewConfirmation.Visible = chkChangePassword.Checked;
			txtPasswordNewConfirmation.Visible = chkChangePassword.Checked;

			// Password-mode text boxes do not render their value back after a postback, so the
			// value attribute is set again to keep the typed password.
			txtPassword.Attributes.Add("value", txtPassword.Text);
		}

		#endregion private methods
	}
}
