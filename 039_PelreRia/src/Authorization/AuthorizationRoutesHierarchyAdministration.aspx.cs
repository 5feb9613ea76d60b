/*
 * Edits one authorization route, keyed by location, department and request type, shown in a frame
 * beside a list of routes. On the first request the three keys come from the query string and are
 * stored in the session manager, and Save and Delete read them from there on later postbacks. A
 * request type id of 0 marks a new route. In that case the delete button is hidden, Save checks
 * for a duplicate, and CreateUpdate starts from an empty object. The authorization group list and
 * the authorized-by-manager checkbox are kept exclusive, so a group value of "0" means the manager
 * authorizes. After a save or delete the sibling list frame is reloaded and this frame is sent to
 * a placeholder page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;



namespace PelreRia.Authorization
{
	public class AuthorizationRoutesHierarchyAdministration : PelreRia.Common.Classes.clsBasePage
	{
		protected Microsoft.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.HtmlControls.HtmlForm frmAuthorizationRoutesHierarchyAdministration;
		protected TitleLabel titleLabel;
		protected Microsoft.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.WebControls.Label lblLocation;
		protected System.Web.UI.WebControls.TextBox txtLocation;
		protected System.Web.UI.WebControls.Label lblDepartment;
		protected System.Web.UI.WebControls.TextBox txtDepartment;
		protected System.Web.UI.WebControls.Label lblRequestType;
		protected System.Web.UI.WebControls.DropDownList ddlRequestType;
		protected System.Web.UI.WebControls.Label lblAuthorizationGroup;
		protected System.Web.UI.WebControls.DropDownList ddlAuthorizationGroup;
		protected System.Web.UI.WebControls.Label lblAuthorizedByManager;
		protected System.Web.UI.WebControls.CheckBox chkAuthorizedByManager;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
		protected ServerControls.MsgBox.MsgBox MsgBox;

		#region Listeners

		/// <summary>
		/// Handlers are wired on every request, before postback events are raised. Cancel is not
		/// wired here because ConfigureForm handles it in the browser.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			this.btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
			this.btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
			this.ddlAuthorizationGroup.SelectedIndexChanged += new System.EventHandler(AuthorizationGroupSelectedIndexChanged);
			this.chkAuthorizedByManager.CheckedChanged += new System.EventHandler(AuthorizedByManagerCheckedChanged);
		}//OnInit()

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Keys and form contents are set only on the first request. Postbacks rely on the
			// session keys stored here.
			if(!Page.IsPostBack)
			{
				// Only Location decides the branch. A missing RequestTypeId reaches
				// Convert.ToInt32 as null, which gives 0, so the page opens as a new route.
				if(!string.IsNullOrEmpty(Request.QueryString["Location"]))
				{
					PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation = Request.QueryString["Location"].ToString();
					PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment = Request.QueryString["Department"].ToString();
					PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId = Convert.ToInt32(Request.QueryString["RequestTypeId"]);
				}//IF
				else
				{
                    // Without a location there is no route to show. The frame is redirected and
                    // the return skips the form setup.
                    Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
					return;
				}//ELSE

				ConfigureForm();
				LoadDetail();

				// A request type id of 0 means nothing is stored yet, so there is nothing to
				// delete.
				if(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId == 0)
					btnDelete.Visible = false;
			}//IF

		}//OnLoad()

		#endregion

		#region Routines
		
		protected void ConfigureForm()
		{
			//Form
			this.titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
			this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
			// DefaultFocus takes the control's UniqueID, so the cursor starts in the request type
			// list.
			this.frmAuthorizationRoutesHierarchyAdministration.DefaultFocus = this.ddlRequestType.UniqueID;

			//Buttons
			base.WebImageDeleteButtonSetup(this.btnDelete, 
												ResourceManager.Messages.BTN.DELETE, 
												string.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.ROUTE), 
												string.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.ROUTE), 
												true);//btnDelete

			base.WebImageButtonSetup(this.btnSave, 
											ResourceManager.Messages.BTN.SAVE, 
											string.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.ROUTE),
											true);//btnSave

			base.WebImageButtonSetup(this.btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);
			// Cancel only navigates this frame to the placeholder page in the browser and never
			// posts back, so nothing is saved.
			this.btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

			//Labels and controls
			this.lblLocation.Text = ResourceManager.Messages.MSG.LOCATION;
			this.txtLocation.MaxLength = 50;
			this.txtLocation.Columns = 30;
			// Location and department are display-only because they are the route's key, which is
			// taken from the session.
			this.txtLocation.ReadOnly = true;

			this.lblDepartment.Text = ResourceManager.Messages.MSG.DEPARTMENT;
			this.txtDepartment.MaxLength = 50;
			this.txtDepartment.Columns = 30;
			this.txtDepartment.ReadOnly = true;

			this.lblRequestType.Text = ResourceManager.Messages.MSG.REQUEST_TYPE;
			this.lblAuthorizationGroup.Text = ResourceManager.Messages.MSG.AUTHORIZATION_GROUP;
			this.lblAuthorizedByManager.Text = ResourceManager.Messages.MSG.AUTHORIZED_BY_MANAGER;
		}//ConfigureForm()

		/// <summary>
		/// Loads the route stored under the three session keys. When none is persisted, the text
		/// boxes are filled from separate location and department lookups and both lists start at
		/// value 0. Otherwise the stored request type and group are preselected, falling back to 0
		/// when they are missing. Finally the checkbox is set from the selected group.
		/// </summary>
		protected void LoadDetail()
		{
			BusinessRules.SystemTables.clsAuthorizationRouteHierarchy hierarchy = new BusinessRules.SystemTables.clsAuthorizationRouteHierarchy(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation, PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment, PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId);

			if(!hierarchy.IsPersisted)
			{
				BusinessRules.Location.clsValidLocation location = new BusinessRules.Location.clsValidLocation(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation);
				this.txtLocation.Text = location.LocDesc;
				
				BusinessRules.Department.clsValidDepartment department = new BusinessRules.Department.clsValidDepartment(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment);
				this.txtDepartment.Text = department.DeptDesc;

				BusinessRules.Common.clsRequestType.LoadDDL(ddlRequestType, 0);
				BusinessRules.SystemTables.clsAuthorizationGroups.LoadDDL(this.ddlAuthorizationGroup, 0, string.Empty, true);
				BusinessRules.Common.clsRequestType.LoadDDL(this.ddlRequestType, 0);
			}//IF
			else
			{
				this.txtLocation.Text = hierarchy.Location.LocDesc;
				this.txtDepartment.Text = hierarchy.Department.DeptDesc;
				
				// A missing request type, or the NoRequestType value, is shown as selection 0.
				if(hierarchy.RequestType == null || hierarchy.RequestType.Value == BusinessRules.Common.clsRequestType.Values.NoRequestType)
					BusinessRules.Common.clsRequestType.LoadDDL( ddlRequestType, 0 );
				else
					BusinessRules.Common.clsRequestType.LoadDDL( ddlRequestType, Convert.ToInt32(hierarchy.RequestType.Value) );

				// A missing group, or group id 0, selects 0, which the code treats as manager
				// authorization.
				if(hierarchy.AuthorizationGroups == null || hierarchy.AuthorizationGroups.Id == 0)
					BusinessRules.SystemTables.clsAuthorizationGroups.LoadDDL(this.ddlAuthorizationGroup, 0, string.Empty, true);
				else
					BusinessRules.SystemTables.clsAuthorizationGroups.LoadDDL(this.ddlAuthorizationGroup, hierarchy.AuthorizationGroups.Id, string.Empty, true);

				// This reload keeps the request type chosen above selected.
				BusinessRules.Common.clsRequestType.LoadDDL(this.ddlRequestType, Convert.ToInt32(this.ddlRequestType.SelectedItem.Value));
				this.chkAuthorizedByManager.Checked = hierarchy.AuthorizedByManager;
			}//ELSE


			// The checkbox ends up following the group selection. Any real group unchecks and
			// locks it. Group "0" checks it and locks the group list instead, so exactly one
			// authorizer is active.
			if(this.ddlAuthorizationGroup.SelectedItem.Value != "0")
			{
				this.chkAuthorizedByManager.Checked = false;
				this.chkAuthorizedByManager.Enabled = false;
			}//IF
			else
			{
				this.chkAuthorizedByManager.Checked = true;
				this.chkAuthorizedByManager.Enabled = true;
				this.ddlAuthorizationGroup.Enabled = false;
			}//ELSE
		}//LoadDetail()

		/// <summary>
		/// Two scripts are written into the response. The first reloads the sibling list frame for
		/// the current location and department, so the saved or deleted route shows up. The second
		/// clears this frame. UrlEncode keeps values such as "A&amp;B" (sent as "A%26B") from
		/// splitting the query string.
		/// </summary>
		protected void ReloadListAndDetails()
		{
			Response.Write("<script>parent.AuthorizationRoutesHierarchyRequestTypeTable.location.href='AuthorizationRoutesHierarchyRequestTypeTable.aspx" +
								"?Location=" + HttpUtility.UrlEncode(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation) +
								"&Department=" + HttpUtility.UrlEncode(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment) + 
								"';</script>");

			Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
		}//ReloadListAndDetails()

		/// <summary>
		/// With session request type 0 a new object is built; otherwise the stored route is loaded
		/// by its key. Either way every field is then overwritten from the session keys and the
		/// form before Update persists it.
		/// </summary>
		protected void CreateUpdate()
		{
			try
			{
				BusinessRules.SystemTables.clsAuthorizationRouteHierarchy hierarchy;

				if(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId == 0)
					hierarchy = new BusinessRules.SystemTables.clsAuthorizationRouteHierarchy();
				else
					hierarchy = new BusinessRules.SystemTables.clsAuthorizationRouteHierarchy(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation, PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment, PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId);

				hierarchy.Location = new BusinessRules.Location.clsValidLocation(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation);
				hierarchy.Department = new BusinessRules.Department.clsValidDepartment(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment);

				// List values are numeric strings, and Convert.ToInt32 turns them into ids, for
				// example "5" becomes 5.
				hierarchy.RequestType = new BusinessRules.Common.clsRequestType(Convert.ToInt32(this.ddlRequestType.SelectedItem.Value));
				hierarchy.AuthorizationGroups = new BusinessRules.SystemTables.clsAuthorizationGroups(Convert.ToInt32(this.ddlAuthorizationGroup.SelectedItem.Value));
				hierarchy.AuthorizedByManager = this.chkAuthorizedByManager.Checked;

				hierarchy.Update();
			}//TRY
			catch(Exception exc)
			{
				throw exc;
			}//CATCH
		}//CreateUpdate()

		/// <summary>
		/// Returns false and leaves the reason in _Error_Msg, which SaveClick shows. The error is
		/// cleared first so a message from an earlier check is never shown again.
		/// </summary>
		protected bool ValidateInput()
		{
			//reset error message
			this._Error_Msg = null;

			// The duplicate check runs only for new routes, since an existing route already owns
			// its key. For example, choosing request type 5 for a location and department pair
			// that already has type 5 is refused.
			if(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId == 0)
			{
				// Value "0" means no request type was chosen, so there is no key to test.
				if(this.ddlRequestType.SelectedItem.Value != "0")
				{
					if(new BusinessRules.SystemTables.clsAuthorizationRouteHierarchy(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation,
																						PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment,
																						Convert.ToInt32(this.ddlRequestType.SelectedItem.Value)).IsPersisted)
					{
						this._Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, this.lblRequestType.Text, this.ddlRequestType.SelectedItem.Text);
						return false;
					}//IF
				}//IF
			}//IF

            // Group "0" together with an unchecked box would leave the route without an approver.
            // The message names both fields, formatted as [group]/[manager].
            if (this.ddlAuthorizationGroup.SelectedItem.Value == "0" && !this.chkAuthorizedByManager.Checked)
            {
                this._Error_Msg = string.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, "[" + lblAuthorizationGroup.Text + "]/[" + lblAuthorizedByManager.Text + "]");
                return false;
            }//IF

			return true;
		}//ValidateInput()

		#endregion

		#region Event Handlers

		/// <summary>
		/// Persisting happens before the frames are reloaded, so the refreshed list already
		/// contains the change. Failed validation leaves the page as it is and shows the message.
		/// </summary>
		protected void SaveClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
		{
			if(!ValidateInput())
			{
				this.MsgBox.ShowMessage(this._Error_Msg);
				return;
			}//IF

			CreateUpdate();
			ReloadListAndDetails();
		}//SaveClick()

		/// <summary>
		/// Deletes the route under the session keys. The confirmation text comes from the delete
		/// button set up in ConfigureForm.
		/// </summary>
		protected void DeleteClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
		{
			try
			{
				BusinessRules.SystemTables.clsAuthorizationRouteHierarchy hierarchy = new BusinessRules.SystemTables.clsAuthorizationRouteHierarchy(PelreRia.Common.Classes.SessionManager.Instance.AuthorizationLocation,
																																						PelreRia.Common.Classes.SessionManager.Instance.AuthorizationDepartment,
																																						PelreRia.Common.Classes.SessionManager.Instance.AuthorizationRequestTypeId);
				hierarchy.Delete();

				ReloadListAndDetails();
			}//TRY
			catch(Exception exc)
			{
				throw exc;
			}//CATCH
		}//DeleteClick()

		/// <summary>
		/// Applies the same exclusive rule as the end of LoadDetail whenever the group selection
		/// changes.
		/// </summary>
		protected void AuthorizationGroupSelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.ddlAuthorizationGroup.SelectedItem.Value != "0")
			{
				this.chkAuthorizedByManager.Enabled = false;
				this.chkAuthorizedByManager.Checked = false;
			}//IF
			else
			{
				this.chkAuthorizedByManager.Enabled = true;
				this.chkAuthorizedByManager.Checked = true;
				this.ddlAuthorizationGroup.Enabled = false;
			}//ELSE
		}//AuthorizationGroupSelectedIndexChanged()

		/// <summary>
		/// Unchecking locks the checkbox and unlocks the group list, so a group has to be chosen.
		/// Checking locks the list and resets it to its first item.
		/// </summary>
		protected void AuthorizedByManagerCheckedChanged(object sender, EventArgs e)
		{
			if(!this.chkAuthorizedByManager.Checked)
			{
				this.chkAuthorizedByManager.Enabled = false;
				this.ddlAuthorizationGroup.Enabled = true;
			}//IF
			else
			{
				this.ddlAuthorizationGroup.Enabled = false;
				this.ddlAuthorizationGroup.SelectedIndex = 0;
			}//ELSE
		}//AuthorizedByManagerCheckedChanged()

		#endregion
	}//Class AuthorizationRoutesHierarchyAdministration
}//Namespace
