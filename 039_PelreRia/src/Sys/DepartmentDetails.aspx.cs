using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelreRia.Common;
using BusinessRules.Department;
using ServerControls.MsgBox;
using Infragistics.WebUI.WebDataInput;
using ResourceManager;
using Messages = ResourceManager.Messages;
using PelreRia.Common.Classes;

namespace PelreRia.Sys
{
/// <summary>
/// Detail frame for one department. The department list is shown in a sibling frame named
/// DepartmentTable.
/// </summary>
public class DepartmentDetails : clsBasePage
{
    protected HtmlForm frmValidDepartmentDetails;
    protected TitleLabel titleLabel;
    protected Label lblDepartmentCode;
    protected TextBox txtDepartmentCode;
    protected Label lblDepartment;
    protected TextBox txtDepartment;
    protected Label lblInUse;
    protected CheckBox chkInUse;
    protected WebImageButton btnSave;
    protected WebImageButton btnDelete;
    protected WebImageButton btnCancel;
    protected ServerControls.MsgBox.MsgBox MsgBox;

    private bool _IS_NEW = false;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // Handlers are attached in OnInit so they are in place before postback events are raised
        // after OnLoad.
        btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
        btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        //
        if (!this.Page.IsPostBack)
        {
            //retrive id of item to be edited passed in the query string of the request
            if (!string.IsNullOrEmpty(Request.QueryString["Id"]))
                PelreRia.Common.Classes.SessionManager.Instance.SelectedDepartment = Request.QueryString["Id"].ToString(); 
            else
            {
                // Without an Id, the frame is sent to the placeholder page and nothing else is set
                // up. The session selection keeps its earlier value.
                Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
                return;
            }

            // Runs only on the first request. Labels, lengths and button setup rely on view state
            // after that.
            ConfigureForm();
            //Load data if edit
            if (PelreRia.Common.Classes.SessionManager.Instance.SelectedDepartment != "0")
                LoadDetail();
            else
                btnDelete.Visible = false; 
        }
    }

    /// <summary>
    /// Method to configure layout
    /// </summary>

    private void ConfigureForm()
    {
        titleLabel.Text = Messages.MSG.DETAILED_INFORMATION;
        titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
        frmValidDepartmentDetails.DefaultFocus = txtDepartment.UniqueID;
        
        //configure delete button
        base.WebImageDeleteButtonSetup(btnDelete, Messages.BTN.DELETE, string.Format(Messages.TOOLTIP.DELETE_SMTH, Messages.MSG.DEPARTMENT), string.Format(Messages.MSG.DELETE_CONFIRMATION_MESSAGE, Messages.MSG.DEPARTMENT), true);
        //configure save button
        base.WebImageButtonSetup(btnSave, Messages.BTN.SAVE, string.Format(Messages.TOOLTIP.SAVE_SMTH, Messages.MSG.DEPARTMENT), true);
        //configure cancel button
        base.WebImageButtonSetup(btnCancel, Messages.BTN.CANCEL, Messages.TOOLTIP.CANCEL, false);
        // Cancel works only on the client by swapping this frame for the placeholder, so no server
        // event fires.
        btnCancel.Attributes.Add("onclick", "self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';");

        lblDepartmentCode.Text = Messages.MSG.CODE;
        txtDepartmentCode.MaxLength = 50;
        txtDepartmentCode.Columns = 35;
        // The code cannot be edited here. A new department's code is the id its option row is
        // given when it is inserted.
        txtDepartmentCode.ReadOnly = true;

        lblDepartment.Text = Messages.MSG.DEPARTMENT;
        txtDepartment.MaxLength = 50;
        txtDepartment.Columns = 35;
    }
            
    /// <summary>
    /// Loads the details of the department
    /// </summary>
    private void LoadDetail()
    {
        // Loads by the Id kept in session, not by the query string, so postbacks edit the same
        // item.
        clsValidDepartment oValidDepartment = new clsValidDepartment(PelreRia.Common.Classes.SessionManager.Instance.SelectedDepartment);
        txtDepartmentCode.Text = oValidDepartment.DeptCode;
        txtDepartment.Text = oValidDepartment.DeptDesc; 
        chkInUse.Checked = oValidDepartment.InUse;
    }
    /// <summary>
    /// In case of Insert or Delete the list and the parameters frame must be reloaded, so the relative item can be disabled, with reset the frames URLs 
    /// </summary>
    private void ReloadListAndDetails()
    {
        // Reloads the list frame first so it shows the insert or delete, then clears this frame.
        Response.Write("<script>parent.DepartmentTable.location.href='DepartmentTable.aspx';</script>");
        Response.Write("<script>self.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
    }

    /// <summary>
    /// Method to update and insert departments
    /// </summary>
    private void CreateUpdate()
    {
        try
        {
            clsValidDepartment oValidDepartment;
            //check for new item
            if (PelreRia.Common.Classes.SessionManager.Instance.SelectedDepartment == "0")
            {
                // An Id of "0" means insert. The flag tells Update to create a row rather than
                // change one.
                _IS_NEW = true;
                oValidDepartment = new clsValidDepartment();
            }
            else
            {
                oValidDepartment = new clsValidDepartment(PelreRia.Common.Classes.SessionManager.Instance.SelectedDepartment);
            }
            
           
            // These apply to both insert and update. For an update, only the description and
            // in-use flag change.
            oValidDepartment.DeptDesc = txtDepartment.Text;
            oValidDepartment.InUse = chkInUse.Checked;

            oValidDepartment.Update(_IS_NEW);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Validates the input
    /// </summary>
    /// <returns>Returns true if input is vaild</returns>
    private bool ValidateInput()
    {
        // Resets any message from earlier checks so only this validation's text is shown.
        _Error_Msg = null;
        //Kill leading and tailing spaces
        txtDepartment.Text = txtDepartment.Text.Trim();
        
        ////////////// First check for invalid input /////////////
        //check for empty department name
        if (txtDepartment.Text.Length == 0)
        {
            _Error_Msg += string.Format(Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblDepartment.Text);
            return false;
        }
         
         ////////////// Now check fot duplicates /////////////
        //Do not check for duplicates in case of update
        if (PelreRia.Common.Classes.SessionManager.Instance.SelectedDepartment == "0")
        {
            // The entered name is looked up among the departments' names. If one matches, a
            // department with that name already exists, so the insert is refused.
            if (new clsValidDepartmentSet().CreateTable().Select("name='" + txtDepartment.Text.Replace("'", "''") + "'").Length > 0)
            {
                _Error_Msg += string.Format(Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblDepartment.Text, txtDepartment.Text);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Method to update and insert a new department
    /// </summary>
    private void SaveClick(object sender, ButtonEventArgs e)
    {
        // Nothing is saved and the frames stay as they are when validation fails. The user only
        // sees the message box.
        if (!ValidateInput())
        {
            MsgBox.ShowMessage(_Error_Msg);
            return;
        }

        CreateUpdate();
        ReloadListAndDetails();
    }

    /// <summary>
    /// Method to delete a department
    /// </summary>
    private void DeleteClick(object sender, ButtonEventArgs e)
    {
        try
        {
            // Deletes the department selected in session, which is set only when the page is first
            // loaded with an Id.
            clsValidDepartment oValidDepartment = new clsValidDepartment(SessionManager.Instance.SelectedDepartment);
            oValidDepartment.Delete();
            ReloadListAndDetails();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
}
