/*
 * Edits one employee's authorization route for a single request type. On the first GET the
 * employee and request type ids from the query string are copied into session state, and every
 * later step and postback handler reads them from there. Without an employee id the frame is sent
 * to a blank page. LoadDetail and the two change handlers keep the group list and the
 * authorized-by-manager checkbox from both being set. Save validates, writes the route, refreshes
 * the sibling list frame and blanks this one; Delete removes the route and refreshes the same way.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.Authorization
{
	public class AuthorizationRoutesEmployeeAdministration : clsBasePage
	{
		protected Microsoft.Web.UI.ScriptManager ScriptManager1;
		protected HtmlForm frmAuthorizationRoutesEmployeeAdministration;
		protected TitleLabel titleLabel;
		protected Microsoft.Web.UI.UpdatePanel UpdatePanel1;
		protected Label lblEmployee;
		protected TextBox txtEmployee;
		protected Label lblRequestType;
		protected DropDownList ddlRequestType;
		protected Label lblAuthorizationGroup;
		protected DropDownList ddlAuthorizationGroup;
		protected Label lblAuthorizedByManager;
		protected CheckBox chkAuthorizedByManager;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
		protected ServerControls.MsgBox.MsgBox MsgBox;

		/// <summary>
		/// Handlers are attached during initialisation so they are in place when the button and
		/// change events are raised on postback, which happens after load.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
			btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
            ddlAuthorizationGroup.SelectedIndexChanged +=new EventHandler(AuthorizationGroupSelectedIndexChanged);
            chkAuthorizedByManager.CheckedChanged += new EventHandler(AuthorizedByManagerCheckedChanged);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Only the first GET reads the query string and fills the form; postbacks take the ids
			// from session.
			if (!Page.IsPostBack)
			{
				if (!String.IsNullOrEmpty(Request.QueryString["EmployeeId"]))
				{
					// A non-numeric EmployeeId makes Convert.ToInt32 throw. When RequestTypeId is
					// absent the query string returns null and Convert.ToInt32 turns it into 0, so
					// ?EmployeeId=12 alone opens a new route for employee 12.
					SessionManager.Instance.AuthorizationEmployeeId = Convert.ToInt32(Request.QueryString["EmployeeId"]);
                    SessionManager.Instance.AuthorizationRequestTypeId = Convert.ToInt32(Request.QueryString["RequestTypeId"]);
				}
				else
				{
					Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
					// The return skips form setup, leaving the page empty while the script moves
					// the frame away.
					return;
				}

				// Configure form
				ConfigureForm();
				LoadDetail();

				// A request type id of 0 means no stored route was opened, so there is nothing to
				// delete.
				if(SessionManager.Instance.AuthorizationRequestTypeId == 0)
				{
					btnDelete.Visible = false;
				}
			}
		}

		protected void ConfigureForm()
		{
			titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
			frmAuthorizationRoutesEmployeeAdministration.DefaultFocus = ddlRequestType.UniqueID;
			WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, 
                string.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.ROUTE), string.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.ROUTE), true);
			WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, 
                string.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.ROUTE), true);
			WebImageButtonSetup(btnCancel,ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
			// Cancel navigates the frame client-side to the blank page; no server handler is
			// attached to it.
			btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

			lblEmployee.Text = ResourceManager.Messages.MSG.EMPLOYEE;
			txtEmployee.MaxLength = 50;
			txtEmployee.Columns = 30;
			txtEmployee.ReadOnly = true;
			lblRequestType.Text = ResourceManager.Messages.MSG.REQUEST_TYPE;
			lblAuthorizationGroup.Text = ResourceManager.Messages.MSG.AUTHORIZATION_GROUP;
			lblAuthorizedByManager.Text = ResourceManager.Messages.MSG.AUTHORIZED_BY_MANAGER;
		}

		/// <summary>
		/// Looks up the route by the session employee and request type pair. When none is stored,
		/// the name comes straight from the employee record and both lists start with no selection
		/// (0). Otherwise each list selects the stored id, falling back to 0 when the value is
		/// missing or NULL, and the checkbox takes the stored flag.
		/// </summary>
		protected void LoadDetail()
		{
			BusinessRules.SystemTables.clsAuthorizationRouteEmployee detail = new BusinessRules.SystemTables.clsAuthorizationRouteEmployee(SessionManager.Instance.AuthorizationEmployeeId, SessionManager.Instance.AuthorizationRequestTypeId);
			if (!detail.IsPersisted)
			{
                BusinessRules.Employee.clsEmployee lEmployee = new BusinessRules.Employee.clsEmployee(SessionManager.Instance.AuthorizationEmployeeId);

                txtEmployee.Text = lEmployee.Firstname + " " + lEmployee.Surname;
				BusinessRules.Common.clsRequestType.LoadDDL(ddlRequestType, 0);
                BusinessRules.SystemTables.clsAuthorizationGroups.LoadDDL(this.ddlAuthorizationGroup, 0, string.Empty, true);
				BusinessRules.Common.clsRequestType.LoadDDL(ddlRequestType, 0);
			}
			else
			{
				txtEmployee.Text = detail.Employee.Firstname + " " + detail.Employee.Surname;
				if(detail.RequestType == null || detail.RequestType.Value == BusinessRules.Common.clsRequestType.Values.NULL)
				{
					BusinessRules.Common.clsRequestType.LoadDDL(ddlRequestType, 0);
				}
				else
				{
					BusinessRules.Common.clsRequestType.LoadDDL(ddlRequestType, (int) detail.RequestType.Value);
				}
				if(detail.AuthorizationGroups == null || detail.AuthorizationGroups.Id == 0)
				{
					BusinessRules.SystemTables.clsAuthorizationGroups.LoadDDL(ddlAuthorizationGroup, 0, string.Empty, true);
				}
				else
				{
					BusinessRules.SystemTables.clsAuthorizationGroups.LoadDDL(ddlAuthorizationGroup, detail.AuthorizationGroups.Id, string.Empty, true);
				}
				BusinessRules.Common.clsRequestType.LoadDDL(ddlRequestType, (detail.RequestType == null || detail.RequestType.Value == BusinessRules.Common.clsRequestType.Values.NULL) ? 0 : (int) detail.RequestType.Value);
				chkAuthorizedByManager.Checked = detail.AuthorizedByManager;
			}
            // Runs after both branches, so the checkbox ends up following the group selection
            // alone. A chosen group (value other than "0") clears and locks the checkbox, while no
            // group checks it, enables it and locks the group list. For example, a stored route
            // with group 5 loads with the checkbox unchecked and disabled.
            if(ddlAuthorizationGroup.SelectedItem.Value != "0")
            {
                this.chkAuthorizedByManager.Checked = false;
                this.chkAuthorizedByManager.Enabled = false;
            }
            else
            {
                this.chkAuthorizedByManager.Checked = true;
                this.chkAuthorizedByManager.Enabled = true;
                this.ddlAuthorizationGroup.Enabled = false;
            }
        }

		/// <summary>
		/// Sends two scripts: the first points the parent's route table frame at the list for this
		/// employee (employee 12 gives AuthorizationRoutesEmployeeRequestTypeTable.aspx?Id=12), and
		/// the second blanks this frame.
		/// </summary>
		protected void ReloadListAndDetails()
		{
			Response.Write("<script>parent.AuthorizationRoutesEmployeeRequestTypeTable.location.href='AuthorizationRoutesEmployeeRequestTypeTable.aspx?Id=" + SessionManager.Instance.AuthorizationEmployeeId.ToString()+"';</script>");
			Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
		}

		/// <summary>
		/// A session request type of 0 builds a new route; any other value reloads the stored route
		/// for the session pair. Every field is then overwritten from the form, so the request type
		/// and group written are the ones selected now, and Update persists the result.
		/// </summary>
		protected void CreateUpdate()
		{
			try 
			{
				BusinessRules.SystemTables.clsAuthorizationRouteEmployee detail;

				if(SessionManager.Instance.AuthorizationRequestTypeId == 0) 
				{
					detail = new BusinessRules.SystemTables.clsAuthorizationRouteEmployee();
				} 
				else 
				{
					detail = new BusinessRules.SystemTables.clsAuthorizationRouteEmployee(SessionManager.Instance.AuthorizationEmployeeId, SessionManager.Instance.AuthorizationRequestTypeId);
				}
				 
				detail.Employee = new BusinessRules.Employee.clsEmployee(SessionManager.Instance.AuthorizationEmployeeId);
				detail.RequestType = new BusinessRules.Common.clsRequestType(Convert.ToInt32(ddlRequestType.SelectedItem.Value));
                detail.AuthorizationGroups = new BusinessRules.SystemTables.clsAuthorizationGroups(Convert.ToInt32(ddlAuthorizationGroup.SelectedItem.Value));
                detail.AuthorizedByManager = chkAuthorizedByManager.Checked; 
				detail.Update(); 
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns false at the first broken rule and leaves the message in _Error_Msg for
		/// SaveClick to show. The duplicate check applies only to new routes: if employee 12
		/// already has a route for request type 3, adding another one for type 3 is rejected.
		/// Choosing value "0" skips the lookup.
		/// </summary>
		protected bool ValidateInput()
		{
			// Cleared first so a message from an earlier failed check is not shown again.
			_Error_Msg = null;
			// validate for mandatory fields
			if(SessionManager.Instance.AuthorizationRequestTypeId == 0 && ddlRequestType.SelectedItem.Value != "0" && new BusinessRules.SystemTables.clsAuthorizationRouteEmployee(SessionManager.Instance.AuthorizationEmployeeId, Convert.ToInt32(ddlRequestType.SelectedItem.Value)).IsPersisted)
			{
				_Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblRequestType.Text, ddlRequestType.SelectedItem.Text);
				return false;
			}
			// A route needs a group or the authorized-by-manager flag; group "0" with the box
			// unticked fails.
			if(ddlAuthorizationGroup.SelectedItem.Value == "0" && !chkAuthorizedByManager.Checked)
			{
                _Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, "[" + this.lblAuthorizationGroup.Text + "]/[" + this.lblAuthorizedByManager.Text + "]");
				return false;
			}
			return true;
		}

		/// <summary>
		/// On failure the form keeps the user's entries and only the message box appears. On
		/// success the route is saved before the frames are refreshed, so the list shows the new
		/// state.
		/// </summary>
		protected void SaveClick(Object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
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
		/// Deletes the route for the session pair; the button is hidden for new routes, where the
		/// request type is 0.
		/// </summary>
		protected void DeleteClick(Object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
		{
			try 
			{
				BusinessRules.SystemTables.clsAuthorizationRouteEmployee route = new BusinessRules.SystemTables.clsAuthorizationRouteEmployee(SessionManager.Instance.AuthorizationEmployeeId, SessionManager.Instance.AuthorizationRequestTypeId);
				route.Delete();  
				ReloadListAndDetails();
			} 
			catch (Exception ex)
			{
				throw ex;
			}
		}
        /// <summary>
        /// Repeats the LoadDetail rule when the group changes. Choosing "0" also disables the group
        /// list, so only unticking the checkbox enables it again.
        /// </summary>
        protected void AuthorizationGroupSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(this.ddlAuthorizationGroup.SelectedItem.Value != "0")
            {
                this.chkAuthorizedByManager.Enabled = false;    
                this.chkAuthorizedByManager.Checked = false;
            }
            else
            {
                this.chkAuthorizedByManager.Enabled = true;
                this.chkAuthorizedByManager.Checked = true;
                this.ddlAuthorizationGroup.Enabled = false;
            }
        }

        /// <summary>
        /// Unticking locks the checkbox and opens the group list so a group can be chosen; ticking
        /// locks the group list and resets it to its first entry.
        /// </summary>
        protected void AuthorizedByManagerCheckedChanged(object sender, EventArgs e)
        {
            if(!this.chkAuthorizedByManager.Checked)
            {
                this.chkAuthorizedByManager.Enabled = false;    
                this.ddlAuthorizationGroup.Enabled = true;
            }
            else
            {
                this.ddlAuthorizationGroup.Enabled = false;
                this.ddlAuthorizationGroup.SelectedIndex = 0;
            }
        }
    }
}
