using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Calrinix;
using ResourceManager;
using Messages = ResourceManager.Messages;
using PelreRia.Common.Classes;
using Infragistics.WebUI.WebDataInput;

using BusinessRules.Employee;
using BusinessRules.Department;
using BusinessRules.Location;
using BusinessRules.IUsers;

namespace PelreRia.EmployeeSearch
{
	// this work by ASPX sending criteria to the codeBehind on who to search.
	// the datagrid will respond to NEW criteria and load itself accordingly.
	// this means the first time the datagrid runs everthing is empty (0 rows returned)

	public class EmployeeSearchCriteria : clsBasePage
	{
		#region Web Form Designer generated code
		protected HtmlForm frmEmployeeSearchCriteria;
		protected Label lblEmpId;
		protected WebNumericEdit txtEmpId;
		protected Label lblSurname;
		protected TextBox txtSurname;
		protected Label lblFirstname;
		protected TextBox txtFirstname;
		protected Label lblLocation;
		protected DropDownList ddlLocation;
		protected Label lblDepartment;
		protected DropDownList ddlDepartment;
		protected WebImageButton btnSearch;
		#endregion

		#region page events

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (!Page.IsPostBack)
			{
				ConfigureForm();
			}

			// all post backs
			LoadCriteria();
		}
		#endregion page events

		#region functions

		private void ConfigureForm()
		{
			clsUser user = new clsUser(SessionManager.Instance.IUserId);

			// Cursor starts in the employee id box.
			frmEmployeeSearchCriteria.DefaultFocus = txtEmpId.UniqueID;

			// searching
			WebImageButtonSetup(btnSearch, Messages.BTN.SEARCH, 
				string.Format(Messages.TOOLTIP.SMTH_SEARCH, Messages.MSG.EMPLOYEE), true);

			lblEmpId.Text = Messages.MSG.EMPLOYEE_ID;
			txtEmpId.MaxLength = 10;
			txtEmpId.Width = Unit.Pixel(60);
			// 0 is the unset id, and it is sent to the search as EmployeeId on every request.
			txtEmpId.Value = 0;

			lblSurname.Text = Messages.MSG.SURNAME;
			txtSurname.MaxLength = 25;
			txtSurname.Columns = 25;

			lblFirstname.Text = Messages.MSG.FORENAME;
			txtFirstname.MaxLength = 25;
			txtFirstname.Columns = 25;

			lblDepartment.Text = Messages.MSG.DEPARTMENT;
			lblLocation.Text = Messages.MSG.LOCATION;

			// An account with no employee gets lists with no preselection. Otherwise the lists
			// default to the user's current job department and location when those exist.
			if (user.Employee != null)
			{
				clsEmployee employee = user.Employee; // this should always be NOT null
				clsEmployeeJob job = new clsEmployeeJob(employee.Id, string.Empty, "0");
				if (job.Department != null)	// just in case we have some data integerity errors
					clsValidDepartment.LoadDDL(ddlDepartment, job.Department.DeptCode, string.Empty, true);
				else	// no current record for this employee
					clsValidDepartment.LoadDDL(ddlDepartment, string.Empty, string.Empty, true);
				
				if (job.Location != null)	// just in case we have some data integerity errors
					clsValidLocation.LoadDDL(ddlLocation, job.Location.LocCode, string.Empty, true, false);
				else	// no current record for this employee
					clsValidLocation.LoadDDL(ddlLocation, string.Empty, string.Empty, true, false);
			}
			else	// No employee account attached - this is an Admin's account (Administrator Name)
			{
				clsValidDepartment.LoadDDL(ddlDepartment, string.Empty, string.Empty, true);
				clsValidLocation.LoadDDL(ddlLocation, string.Empty, string.Empty, true, false);
			}
		}

		private void LoadCriteria()
		{
			// search by parameters
			clsEmployeeSet employeeSet = new clsEmployeeSet();
			clsEmployeeJobSet employeeJobSet = new clsEmployeeJobSet();

			// Ids over int range, which the 10-digit max length still allows, are reset to the
			// unset id.
			long empId = Convert.ToInt64(txtEmpId.Value);
			if (empId > int.MaxValue || empId < int.MinValue)
			{
				empId = 0;
				txtEmpId.Value = 0;
			}
			employeeSet.EmployeeId = (int)empId;

			txtFirstname.Text = txtFirstname.Text.Trim();
			if (txtFirstname.Text.Length > 0)
			{
				//  check for wild card search asterisk
				if (txtFirstname.Text.IndexOf("*") > -1)
					employeeSet.LikeFirstName = txtFirstname.Text;
				else
					employeeSet.FirstName = txtFirstname.Text;
			}

			txtSurname.Text = txtSurname.Text.Trim();
			if (txtSurname.Text.Length > 0)
			{
				//  check for wild card search asterisk
				if (txtSurname.Text.IndexOf("*") > -1)
					employeeSet.LikeSurName = txtSurname.Text;
				else
					employeeSet.SurName = txtSurname.Text;
			}

			// "0" is treated as the "no filter" entry of the lists that LoadDDL fills.
			if (ddlDepartment.SelectedValue != "0")
				employeeJobSet.Department =  ddlDepartment.SelectedValue;

			if (ddlLocation.SelectedValue != "0")
				employeeJobSet.Location =  ddlLocation.SelectedValue;

			// save for next time
			SessionManager.Instance.EmployeeSet = employeeSet;
			SessionManager.Instance.EmployeeJobSet = employeeJobSet;

			// force a reload on the datagrid
			Response.Write("<script>parent.EmployeeSearchTable.location.href='EmployeeSearchTable.aspx';</script>");
		}
		#endregion functions
	}
}
