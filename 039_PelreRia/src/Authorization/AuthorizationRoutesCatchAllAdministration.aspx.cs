/*
 * Edits one catch-all authorization route, keyed by request type, inside a frame. On first load
 * the RequestTypeId query value is stored in SessionManager, which every later handler reads, then
 * ConfigureForm sets captions and buttons and LoadDetail fills the lists and checkbox from the
 * stored row. An id of 0 means a new route and hides Delete. Save runs ValidateInput, CreateUpdate
 * and ReloadListAndDetails, which refreshes the sibling list frame and blanks this one; Delete
 * removes the row and reloads the same way. Two change handlers switch the form between choosing a
 * group and authorization by the manager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PelreRia.Common.Classes;
using BusinessRules.SystemTables;
using BusinessRules.Common;
using ResourceManager;
using Messages = ResourceManager.Messages;
using Infragistics.WebUI.WebDataInput;
using ServerControls.MsgBox;

namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesCatchAllAdministration : clsBasePage
    {
        /// <summary>
        /// Handlers are attached on every request, postbacks included, so that button clicks and
        /// change events raised from posted data reach their methods.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            btnDelete.Click += new ClickHandler(DeleteClick);
            btnSave.Click += new ClickHandler(SaveClick);

            ddlAuthorizationGroup.SelectedIndexChanged += new System.EventHandler(AuthorizationGroupSelectedIndexChanged);
            chkAuthorizedByManager.CheckedChanged += new System.EventHandler(AuthorizedByManagerCheckedChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setup runs only on the first request; on postbacks the controls keep their posted
            // values and the session id stays as stored.
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["RequestTypeId"])) 
                {
                    // Convert.ToInt32 throws on a non-numeric value; 0 is accepted and later means
                    // a new route.
                    SessionManager.Instance.AuthorizationRequestTypeId = Convert.ToInt32(Request.QueryString["RequestTypeId"]);
                }
                else
                {
                    //Redirect to dummy page if no request type is set.
                    Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
                    // Returning here skips form setup, but the page still renders; the written
                    // script then moves the browser to the dummy page.
                    return;
                }

                this.ConfigureForm();
                this.LoadDetail();

                // A new route has nothing to delete, so the Delete button is hidden.
                if (SessionManager.Instance.AuthorizationRequestTypeId == 0)
                {
                    this.btnDelete.Visible = false;
                    
                }
            }
        }

        #region Methods -----------------------------------------------------------------
        protected void ConfigureForm()
        {
            //Set labels.
            this.titleLabel.Text = Messages.MSG.DETAILED_INFORMATION;
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            //Set focus on first field.
            this.frmAuthorizationRoutesCatchAllAdministration.DefaultFocus = ddlRequestType.UniqueID;

            //Configure the buttons.
            this.WebImageDeleteButtonSetup(btnDelete, Messages.BTN.DELETE, string.Format(Messages.TOOLTIP.DELETE_SMTH, Messages.MSG.ROUTE),
                string.Format(Messages.MSG.DELETE_CONFIRMATION_MESSAGE, Messages.MSG.ROUTE), true);
            this.WebImageButtonSetup(btnSave, Messages.BTN.SAVE, string.Format(Messages.TOOLTIP.SAVE_SMTH, Messages.MSG.ROUTE), true);
            this.WebImageButtonSetup(btnCancel, Messages.BTN.CANCEL, Messages.TOOLTIP.CANCEL, false);
            // Cancel works only in the browser: it sends this frame to the dummy page without
            // posting back.
            this.btnCancel.Attributes.Add("onclick", "self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';");

            this.lblRequestType.Text = Messages.MSG.REQUEST_TYPE;
            this.lblAuthorizationGroup.Text = Messages.MSG.AUTHORIZATION_GROUP;
            this.lblAuthorizedByManager.Text = Messages.MSG.AUTHORIZED_BY_MANAGER;
        }
        
        /// <summary>
        /// Loads the row for the session request type id. When that row is not persisted, both
        /// lists open on value 0; a missing or NONE request type and a missing or zero group id
        /// also select 0.
        /// </summary>
        protected void LoadDetail()
        {
            clsAuthorizationRouteCatchAll rowAuthorizationRouteCatchAll = new clsAuthorizationRouteCatchAll(SessionManager.Instance.AuthorizationRequestTypeId);

            if (rowAuthorizationRouteCatchAll.IsPersisted)
            {
                if (rowAuthorizationRouteCatchAll.RequestType == null || rowAuthorizationRouteCatchAll.RequestType.Value == clsRequestType.Values.NONE)
                {
                    clsRequestType.LoadDDL(ddlRequestType, 0);
                }
                else
                {
                    clsRequestType.LoadDDL(ddlRequestType, (int)rowAuthorizationRouteCatchAll.RequestType.Value);
                }

                if (rowAuthorizationRouteCatchAll.AuthorizationGroups == null || rowAuthorizationRouteCatchAll.AuthorizationGroups.Id == 0)
                {
                    clsAuthorizationGroups.LoadDDL(ddlAuthorizationGroup, 0, string.Empty, true);
                }
                else
                {
                    clsAuthorizationGroups.LoadDDL(ddlAuthorizationGroup, rowAuthorizationRouteCatchAll.AuthorizationGroups.Id, string.Empty, true);
                }

                clsRequestType.LoadDDL(ddlRequestType, (rowAuthorizationRouteCatchAll.RequestType == null || rowAuthorizationRouteCatchAll.RequestType.Value == clsRequestType.Values.NONE) ? 0 : (int)rowAuthorizationRouteCatchAll.RequestType.Value);

                // This stored value is replaced by the group-based logic below.
                this.chkAuthorizedByManager.Checked = rowAuthorizationRouteCatchAll.AuthorizedByManager;
            }
            else
            {
                clsRequestType.LoadDDL(ddlRequestType, 0);
                clsAuthorizationGroups.LoadDDL(ddlAuthorizationGroup, 0, string.Empty, true);
                clsRequestType.LoadDDL(ddlRequestType, 0);
            }

            // Value "0" stands for no group. With a group chosen the manager option is cleared and
            // locked; with none, manager authorization is forced on and the group list is locked.
            // For example a stored row with group 5 and AuthorizedByManager true shows group 5
            // with the box cleared.
            if (ddlAuthorizationGroup.SelectedItem.Value != "0")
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
        /// Writes two client scripts in order: the first reloads the parent's request-type table
        /// frame so the list shows the change, the second sends this frame to the dummy page.
        /// </summary>
        protected void ReloadListAndDetails()
        {
            Response.Write("<script>parent.AuthorizationRoutesCatchAllRequestTypeTable.location.href='AuthorizationRoutesCatchAllRequestTypeTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
        }

        /// <summary>
        /// Builds a new row when the session id is 0, otherwise loads the existing one, then copies
        /// the selected request type, group and checkbox into it and saves with Update. The
        /// selected values, including 0, go straight to the request type and group constructors.
        /// </summary>
        protected void CreateUpdate()
        {
            try
            {
                clsAuthorizationRouteCatchAll rowAuthorizationRouteCatchAll;

                if (SessionManager.Instance.AuthorizationRequestTypeId == 0)
                {
                    rowAuthorizationRouteCatchAll = new clsAuthorizationRouteCatchAll();
                }
                else
                {
                    rowAuthorizationRouteCatchAll = new clsAuthorizationRouteCatchAll(SessionManager.Instance.AuthorizationRequestTypeId);
                }


                rowAuthorizationRouteCatchAll.RequestType = new clsRequestType(Convert.ToInt32(this.ddlRequestType.SelectedItem.Value));

                rowAuthorizationRouteCatchAll.AuthorizationGroups = new clsAuthorizationGroups(Convert.ToInt32(this.ddlAuthorizationGroup.SelectedItem.Value));
                rowAuthorizationRouteCatchAll.AuthorizedByManager = this.chkAuthorizedByManager.Checked;

                rowAuthorizationRouteCatchAll.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion ----------------------------------------------------------------------
     
        #region Events ------------------------------------------------------------------
        /// <summary>
        /// Returns false with _Error_Msg set on the first failing rule. The duplicate check runs
        /// only when adding (session id 0) with a request type chosen: it loads a row for that type
        /// and rejects the entry if one is already persisted. The second rule requires either a
        /// group other than "0" or the manager checkbox.
        /// </summary>
        protected bool ValidateInput()
        {
            // Cleared first so a message from an earlier run is not shown again.
            _Error_Msg = null;

            //if inserting validate the request type by verifying weather the type exists in the database already.
            if (SessionManager.Instance.AuthorizationRequestTypeId == 0 && ddlRequestType.SelectedItem.Value != "0")
            {
                if (new clsAuthorizationRouteCatchAll(Convert.ToInt32(ddlRequestType.SelectedItem.Value)).IsPersisted)
                {
                    _Error_Msg = string.Format(Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, this.lblRequestType.Text, ddlRequestType.SelectedItem.Text);
                    return false;
                }
            }

            //Validate entry of group and Manager.
            if (this.ddlAuthorizationGroup.SelectedItem.Value == "0" && this.chkAuthorizedByManager.Checked == false)
            {
                this._Error_Msg = string.Format(Messages.ERROR.SMTH_MUST_BE_SELETED, "[" + lblAuthorizationGroup.Text + "]/[" + lblAuthorizedByManager.Text + "]");
                return false;
            }

            return true;
        }

        /// <summary>
        /// On failure the message box shows the error and nothing is saved; on success the save
        /// completes before the reload scripts are written.
        /// </summary>
        protected void SaveClick(object sender, ButtonEventArgs e)
        {
            if (!this.ValidateInput())
            {
                MsgBox.ShowMessage(this._Error_Msg);
                
                return;
            }
            
            this.CreateUpdate();
            this.ReloadListAndDetails();
        }

        /// <summary>
        /// Deletes the row for the session request type id, then reloads the list and blanks the
        /// frame; the button is hidden when that id is 0.
        /// </summary>
        protected void DeleteClick(object sender, ButtonEventArgs e)
        {
            try
            {
                clsAuthorizationRouteCatchAll rowAuthorizationRouteCatchAll = new clsAuthorizationRouteCatchAll(SessionManager.Instance.AuthorizationRequestTypeId);
                rowAuthorizationRouteCatchAll.Delete();
                this.ReloadListAndDetails();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A real group clears and locks the manager checkbox. Choosing value "0" checks the box
        /// and locks the group list, so unchecking the box is then the only way to pick a group
        /// again.
        /// </summary>
        protected void AuthorizationGroupSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ddlAuthorizationGroup.SelectedItem.Value != "0")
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
        /// Unchecking locks the checkbox itself and unlocks the group list; checking locks the list
        /// and resets it to its first entry. Together with the group handler this cycles the form
        /// between group mode and manager mode.
        /// </summary>
        protected void AuthorizedByManagerCheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAuthorizedByManager.Checked == false)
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
        #endregion ----------------------------------------------------------------------
    }
}
