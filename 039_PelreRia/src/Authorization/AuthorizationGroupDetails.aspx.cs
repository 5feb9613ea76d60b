/*
 * Detail form for one authorization group, shown in a frame beside the group list. On the first
 * request it takes the group id from the query string into SessionManager, fills the employee
 * drop-down and, for a non-zero id, loads the group into the fields; later postbacks read the id
 * back from the session. Save validates the inputs, creates or updates the group, then reloads the
 * list frame and blanks this frame. Delete removes the group and does the same reload.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDataInput;

using PelreRia.Common.Classes;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

using BusinessRules.SystemTables;
using BusinessRules.Employee;
using DataAccess.Common;


using ResourceManager;

namespace PelreRia.Authorization
{
	public class AuthorizationGroupDetails : clsBasePage
	{
		/// <summary>
		/// Set by SetupDataManagers in OnLoad, so it is null until then; PopulateEmployeeComboBox
		/// depends on that order.
		/// </summary>
		private IEmployeeManagerAdo employeeManager;
        /// <summary>
        /// Created for each page instance from the ODBC connection string; OnLoad turns it into the
        /// employee manager on every request.
        /// </summary>
        private AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());

		protected HtmlForm frmAuthorizationGroupDetails;
		protected TitleLabel titleLabel;
		protected Label lblName;
		protected TextBox txtName;
		protected Label lblEmployee;
		protected DropDownList ddlEmployees;
		protected Label lblEmail;
		protected TextBox txtEmail;
		protected WebImageButton btnSave;
		protected WebImageButton btnDelete;
		protected WebImageButton btnCancel;
		protected ServerControls.MsgBox.MsgBox MsgBox;

		#region open / close events
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Only Save and Delete get server handlers; Cancel navigates on the client through the
			// onclick attribute added in ConfigureForm.
			btnDelete.Click+=new Infragistics.WebUI.WebDataInput.ClickHandler(this.DeleteClick);
			btnSave.Click+=new Infragistics.WebUI.WebDataInput.ClickHandler(this.SaveClick);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			
            SetupDataManagers(adoManager);

			if (!this.Page.IsPostBack)
			{
				if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
				{
					// Convert.ToInt32 throws a FormatException for a non-numeric Id. An Id of 0 is
					// stored too and means a new group.
					SessionManager.Instance.SelectedAuthorizationGroupId = Convert.ToInt32(Request.QueryString["Id"]);
				}
				else
				{
					// Without an Id the frame goes to the blank page and the form is left
					// unconfigured.
					Response.Write("<script>self.location.href='"+this.UrlBase+"/Common/Dummy.aspx';</script>");
					return;
				}

				// Controls are configured and the drop-down filled only on the first request;
				// postbacks keep the items through view state.
				ConfigureForm();
				if (SessionManager.Instance.SelectedAuthorizationGroupId != 0)
				{
					LoadDetail();
				}
				else
				{
					btnDelete.Visible = false;
				}
			}
		}

        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            employeeManager = adoManager.getEmployeeManagerAdo();
        }

		private void webComboInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
		{			
			//configure the band (0 because it's the only grid level we have in this grid, also for the combo there should only be one)
			e.Layout.Bands[0].DataKeyField = "EmployeeID";

			// iterate through the columns, it will only contain those defined in our CreateTable methods
			foreach(Infragistics.WebUI.UltraWebGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
				column.ServerOnly = true;

			int currentPosition = -1;

			//now configure the EmployeeID column
			Infragistics.WebUI.UltraWebGrid.UltraGridColumn ugc = e.Layout.Bands[0].Columns.FromKey("EmployeeID");
			ugc.HeaderText = ResourceManager.Messages.MSG.ID;
			ugc.Width = Unit.Pixel(40);
			ugc.CellStyle.HorizontalAlign = HorizontalAlign.Right;
			ugc.Header.Style.HorizontalAlign = HorizontalAlign.Right;
			ugc.ServerOnly = false;
			currentPosition += 1;
			ugc.Move(currentPosition);

			ugc = e.Layout.Bands[0].Columns.FromKey("Surname");
			ugc.HeaderText = ResourceManager.Messages.MSG.SURNAME;
			ugc.Width = Unit.Percentage(50);
			ugc.ServerOnly = false;
			currentPosition += 1;
			ugc.Move(currentPosition);

			ugc = e.Layout.Bands[0].Columns.FromKey("forename");
			ugc.HeaderText = ResourceManager.Messages.MSG.FORENAME;
			ugc.Width = Unit.Percentage(50);
			ugc.ServerOnly = false;		
			currentPosition += 1;
			ugc.Move(currentPosition);
		}
		#endregion

		#region configuration, prepration of controls
		private void ConfigureForm()
		{
			titleLabel.Text = ResourceManager.Messages.MSG.DETAILED_INFORMATION;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
			frmAuthorizationGroupDetails.DefaultFocus = txtName.UniqueID;

			WebImageDeleteButtonSetup(btnDelete, ResourceManager.Messages.BTN.DELETE, string.Format(ResourceManager.Messages.TOOLTIP.DELETE_SMTH, ResourceManager.Messages.MSG.AUTHORIZATION_GROUP), string.Format(ResourceManager.Messages.MSG.DELETE_CONFIRMATION_MESSAGE, ResourceManager.Messages.MSG.AUTHORIZATION_GROUP), true);
			WebImageButtonSetup(btnSave, ResourceManager.Messages.BTN.SAVE, String.Format(ResourceManager.Messages.TOOLTIP.SAVE_SMTH, ResourceManager.Messages.MSG.AUTHORIZATION_GROUP), true);			
			WebImageButtonSetup(btnCancel, ResourceManager.Messages.BTN.CANCEL, ResourceManager.Messages.TOOLTIP.CANCEL, false);			
			btnCancel.Attributes.Add("onclick", "self.location.href='"+this.UrlBase+"/Common/Dummy.aspx';");

			lblName.Text = ResourceManager.Messages.MSG.GROUP_NAME;
			// In the browser the name box accepts at most 20 characters and the e-mail box at most
			// 50.
			txtName.MaxLength = 20;
			txtName.Columns = 20;
			lblEmployee.Text = ResourceManager.Messages.MSG.EMPLOYEE;
			lblEmail.Text = ResourceManager.Messages.MSG.EMAIL;
			txtEmail.MaxLength = 50;
			txtEmail.Columns = 50;

			PopulateEmployeeComboBox();
		}

		private void PopulateEmployeeComboBox()
		{
            ArrayList employees = this.employeeManager.getEmployeeIDAndNameList();
			if (employees != null && employees.Count > 0)
			{
				// Each item shows "Forename Surname" and carries the employee id as its value,
				// which SetEmployeeSelected and CreateUpdate parse back with Convert.ToInt32. A
				// null or empty list leaves the drop-down empty.
				foreach (EmployeeData employee in employees)
				{
					ddlEmployees.Items.Add(new ListItem(String.Format("{0} {1}", employee.getForename(), employee.getSurname()), employee.getID().ToString()));
				}
			}
		}

		private void LoadDetail()
		{
            clsAuthorizationGroups selectedGroup = new clsAuthorizationGroups(SessionManager.Instance.SelectedAuthorizationGroupId);

            this.txtName.Text = selectedGroup.Name;

            // An employee id of 0 counts as no employee, so the drop-down keeps its default
            // selection.
            if ((selectedGroup.Employee != null) && selectedGroup.Employee.Id != 0)
            {
                SetEmployeeSelected(selectedGroup.Employee);
            }

            this.txtEmail.Text = selectedGroup.Email;

            //these cannot be modified since they're supposed to be system ones
            if (selectedGroup.Name == ResourceManager.Messages.MSG.HR_FIRST_STAGE)
            {
                // A match is an exact comparison with the HR_FIRST_STAGE resource text; only the
                // name box and delete button are locked, and the employee and e-mail stay
                // editable.
                this.btnDelete.Enabled = false;
                this.txtName.Enabled = false;
            }           
		}

		private void SetEmployeeSelected(clsEmployee employee)
		{
			foreach (ListItem item in ddlEmployees.Items)
			{
				// Empty values are skipped before conversion; the first matching item wins, and no
				// match leaves the selection unchanged.
				if (item.Value != String.Empty && Convert.ToInt32(item.Value) == employee.Id) 
				{
					ddlEmployees.SelectedValue = item.Value;
					break;
				}
			}
		}

		private void ReloadListAndDetails()
		{
			// The list frame reloads first so it shows the change, then this frame goes to the
			// blank page; both scripts run when the browser renders the response.
			Response.Write("<script>parent.AuthorizationGroupTable.location.href='AuthorizationGroupTable.aspx';</script>");
			Response.Write("<script>self.location.href='"+this.UrlBase+"/Common/Dummy.aspx';</script>");
		}
		#endregion

		#region update method
		private void CreateUpdate()
		{
			try
			{
				clsAuthorizationGroups newGroup;
				// Id 0 builds a new group; otherwise the stored group is loaded, so fields not set
				// below keep their saved values.
				if (SessionManager.Instance.SelectedAuthorizationGroupId == 0)
				{
					newGroup = new clsAuthorizationGroups();
				}
				else
				{
					newGroup = new clsAuthorizationGroups(SessionManager.Instance.SelectedAuthorizationGroupId);
				}

				newGroup.Id = SessionManager.Instance.SelectedAuthorizationGroupId;
				newGroup.Name = txtName.Text;

				// With no selection the employee is left as loaded, or unset for a new group.
				if (ddlEmployees.SelectedValue != String.Empty) 
				{
					newGroup.Employee = new clsEmployee(Convert.ToInt32(ddlEmployees.SelectedValue));
				}

				newGroup.Email = txtEmail.Text;
				// Exceptions from the save propagate to SaveClick, which then skips the reload.
				newGroup.Update();

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region input validation method
		private bool ValidateInput()
		{
			// Checks run in order and stop at the first failure, leaving only that message in
			// _Error_Msg; += on the null value yields just the new message.
			this._Error_Msg = null;

			// A DropDownList with items reports index 0 when nothing was picked, so this check in
			// practice fails only when the drop-down is empty.
			if (ddlEmployees.SelectedIndex == -1)
			{
				this._Error_Msg = String.Format(ResourceManager.Messages.ERROR.SMTH_MUST_BE_SELETED, lblEmployee.Text);
				return false;
			}

			// The trimmed text is written back, so the saved name and e-mail have no outer spaces.
			txtName.Text = txtName.Text.Trim();
			if (txtName.Text.Length == 0)
			{
				this._Error_Msg += String.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblName.Text);
				return false;
			} 

			txtEmail.Text = txtEmail.Text.Trim();
			if (txtEmail.Text.Length == 0)
			{
				this._Error_Msg += String.Format(ResourceManager.Messages.ERROR.SMTH_CANNOT_BE_EMPTY, lblEmail.Text);
				return false;
			}

			// Uniqueness is checked only when creating. A group built from the entered name that
			// reports IsPersisted means the name is taken; for example, entering an existing name
			// with Id 0 fails here.
			if (SessionManager.Instance.SelectedAuthorizationGroupId == 0 && new clsAuthorizationGroups(txtName.Text).IsPersisted)	// new group
			{
				this._Error_Msg = String.Format(ResourceManager.Messages.ERROR.SMTH_SMTH_ALREADY_EXIST, lblName.Text, txtName.Text);
				return false;
			}
			return true;
		}
		#endregion

		#region events

        private void SaveClick(object sender, ButtonEventArgs e)
		{
			if (!ValidateInput())
			{
				// The form stays as posted and shows the first failing message.
				MsgBox.ShowMessage(_Error_Msg);
				return;
			}

			this.CreateUpdate();
			this.ReloadListAndDetails();			
		}

        private void DeleteClick(object sender, ButtonEventArgs e)
		{
			try
			{
				// Uses the id stored on the first request; the delete button is hidden for id 0
				// and disabled for the HR first-stage group.
				clsAuthorizationGroups delGroup = new clsAuthorizationGroups(SessionManager.Instance.SelectedAuthorizationGroupId);

				delGroup.Delete();
                this.ReloadListAndDetails();

			}
			catch (Exception ex)
			{
				throw ex;
			}
		
		}
		#endregion

	}
}
