/*
 * Edits one self-service request group inside a frame: its name, owner email and authoriser. The
 * first request reads the group ID from the Id query string into the session, then LoadDetail
 * fills the authoriser list and the form from the stored group. Save validates, then creates or
 * updates the group depending on whether the session ID is 0; Delete removes the group. Both
 * actions then reload the list frame and send this frame to the dummy page. Managers are taken
 * from the ADO connection on every load so the postback handlers can use them.
 */
using Calrinix.Ado;
using System;
using Calrinix.Data;
using PelreRia.Common.Classes;
using DataAccess.Common;
using System.Collections;
using Calrinix.Data.Interfaces;
using System.Web.UI;
using Infragistics.WebUI.WebDataInput;
using DataAccess.IUsers;

namespace PelreRia.RequestGroups
{
    public class RequestGroupDetails : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
        protected System.Web.UI.WebControls.Label lblRequestGroupName;
        protected System.Web.UI.WebControls.TextBox txtRequestGroupName;
        protected System.Web.UI.WebControls.Label lblRequestGroupEmail;
        protected System.Web.UI.WebControls.TextBox txtRequestGroupEmail;
        protected System.Web.UI.WebControls.Label lblRequestAuthoriser;
        protected System.Web.UI.WebControls.DropDownList ddlAuthoriser;
        protected WebImageButton btnSave;
        protected WebImageButton btnDelete;
        protected WebImageButton btnCancel;
        protected ServerControls.MsgBox.MsgBox MsgBox;

        /// <summary>
        /// Marks a group created in this request; the page instance is new for each request, so it
        /// starts false and only CreateUpdate sets it.
        /// </summary>
        private Boolean _IS_NEW = false;

        private Calrinix.Data.SelfServiceRequestGroupData requestGroup;
        private Calrinix.Data.Interfaces.ISelfServiceRequestGroupManagerAdo requestGroupManager;
        private Calrinix.Data.Interfaces.IEmployeeManagerAdo employeeManager;
        private Calrinix.Ado.AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        private DataAccess.IUsers.clsIUsersDB userManager;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // btnCancel has no server handler; it navigates on the client through the onclick set
            // in ConfigureForm.
            this.btnSave.Click += new ClickHandler(btnSave_Click);
            this.btnDelete.Click += new ClickHandler(btnDelete_Click);
        }

        /// <summary>
        /// Exceptions from CreateUpdate are not caught here, so a failed save propagates out of the
        /// handler and the reload script is not written.
        /// </summary>
        private void btnSave_Click(object sender, ButtonEventArgs e)
        {
            if (!ValidateInput())
            {
                this.MsgBox.ShowMessage(_Error_Msg);
                return;
            }
            CreateUpdate();
            ReloadListAndDetails();
        }

        /// <summary>
        /// Fetches the group for the session ID and deletes it by its ID; any failure is shown in
        /// MsgBox, and the list and details are reloaded either way.
        /// </summary>
        private void btnDelete_Click(object sender, ButtonEventArgs e)
        {
            if (requestGroupManager == null)
            {
                return;
            }

            try
            {
                requestGroup = requestGroupManager.getSelfServiceRequest(SessionManager.Instance.RequestGroupId);
                requestGroupManager.delete(requestGroup.getID());
            }
            catch (Exception ex)
            {
                this.MsgBox.ShowMessage(ex.Message);
            }

            ReloadListAndDetails();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs before the click handlers, which fire after Load on postback and need these
            // managers.
            this.SetupManagers(ado);

            if (!this.Page.IsPostBack)
            {
                // A missing Id blanks this frame and skips form setup, and a non-numeric Id makes
                // Convert.ToInt32 throw. An Id of 0 is the new-group case in CreateUpdate.
                if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
                {
                    PelreRia.Common.Classes.SessionManager.Instance.RequestGroupId = Convert.ToInt32(Request.QueryString["Id"]);
                }
                else
                {
					Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
                    return;
                } 

                ConfigureForm();
                LoadDetail();
            }
        }

        private void SetupManagers(AdoConnectionManager ado)
        {
            this.requestGroupManager = ado.getSelfServiceRequestGroupManagerAdo();
            this.employeeManager = ado.getEmployeeManagerAdo();
            this.userManager = new clsIUsersDB();
        }

        private void ConfigureForm()
        {
            //Added 25/04/08 to Send a resource along with image path
            this.titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc." + "&Res=ViewDetails.gif";

            this.WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.REQUEST_GROUP), true);
            this.WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, true);
            this.WebImageButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, String.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.REQUEST_GROUP), true);

            btnCancel.Attributes.Add("onclick", "self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';");
        }

        private void LoadDetail()
        {
            if (requestGroupManager == null)
            {
                return;
            }            
            
            // The authoriser list must be filled before the stored authoriser can be selected
            // below.
            PopulateAuthoriserComboBox();

            SelfServiceRequestGroupData requestGroup = requestGroupManager.getSelfServiceRequest(SessionManager.Instance.RequestGroupId);

            // With no stored group, as when the ID is 0, the name and email stay empty.
            if (requestGroup == null)
            {
                this.txtRequestGroupName.Text = String.Empty;
                this.txtRequestGroupEmail.Text = String.Empty;

                return;
            }

            this.txtRequestGroupName.Text = requestGroup.groupName;
            this.txtRequestGroupEmail.Text = requestGroup.groupOwnerEmail;

            // Selects the list item whose value matches the stored authoriser ID.
            SetSelectedComboItem(this.ddlAuthoriser, requestGroup.authoriserID);
        }

        private void PopulateAuthoriserComboBox()
        {
            if (userManager == null || employeeManager == null)
            {
                return;
            }

            ddlAuthoriser.Items.Clear();
            ArrayList employees = employeeManager.getEmployeeSearchList("", "", "", false, 0, 0, 0, 0, null);
            // Items are added only when the search returns employees. A blank first item then
            // comes before "Forename Surname" entries valued by employee ID, and ValidateInput
            // rejects the blank.
            if (employees != null && employees.Count > 0)
            {
                ddlAuthoriser.Items.Add(new System.Web.UI.WebControls.ListItem(String.Empty, String.Empty));

                foreach (EmployeeData employee in employees)
                {
                    ddlAuthoriser.Items.Add(new System.Web.UI.WebControls.ListItem(employee.getForename() + " " + employee.getSurname(), employee.getID().ToString()));
                }
            }
        }       

        private void ReloadListAndDetails()
		{
			// The parent page must hold a frame named RequestGroupsTable; the relative URL
			// resolves against this page's folder.
			Response.Write("<script>parent.RequestGroupsTable.location.href='RequestGroupsTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
		}

        /// <summary>
        /// A session ID of 0 creates a new group object and saves it by reference; any other ID
        /// loads the stored group and updates it. An empty authoriser value becomes 0, although
        /// ValidateInput already rejects it on the save path.
        /// </summary>
        private void CreateUpdate()
        {
            if (requestGroupManager == null)
            {
                return;
            }

            Calrinix.Data.SelfServiceRequestGroupData requestGroup = null;
            try
            {
                if (SessionManager.Instance.RequestGroupId == 0)
                {
                    requestGroup = new Calrinix.Data.SelfServiceRequestGroupData();
                    _IS_NEW = true;
                }
                else
                {
                    requestGroup = requestGroupManager.getSelfServiceRequest(SessionManager.Instance.RequestGroupId);
                }

                requestGroup.groupName = txtRequestGroupName.Text;
                requestGroup.groupOwnerEmail = txtRequestGroupEmail.Text;
                requestGroup.authoriserID = (ddlAuthoriser.SelectedItem.Value == string.Empty) ? 0 : System.Convert.ToInt32(ddlAuthoriser.SelectedItem.Value);

                if (_IS_NEW)
                {
                    requestGroupManager.save(ref requestGroup);
                }
                else
                {
                    requestGroupManager.update(requestGroup);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Checks the name, email and authoriser in that order and stops at the first empty one,
        /// leaving its message in _Error_Msg. The email format itself is not checked.
        /// </summary>
        private bool ValidateInput()
        {
            _Error_Msg = null;
			if(txtRequestGroupName.Text == String.Empty)
			{
				_Error_Msg = "A name must be specified for the request group";
				return false;
			}
			if(txtRequestGroupEmail.Text == String.Empty)
			{
				_Error_Msg = "An email address must be specified for the request group";
				return false;
			}
			if(ddlAuthoriser.SelectedValue == String.Empty)
			{
				_Error_Msg = "An authoriser must be specified for the request group";
				return false;
			}
            return true;
        }
    }
}
