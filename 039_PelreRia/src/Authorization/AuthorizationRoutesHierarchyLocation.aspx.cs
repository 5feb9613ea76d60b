/*
 * Shows a location drop-down and a department drop-down whose entries follow the chosen location,
 * and drives two sibling frames in the parent page from the client. On the first request the
 * labels, lists and progress indicator are set up. Changing the location posts back so
 * LocationSelectedIndexChanged can rebuild the department list from the employee job records of
 * that location. Client script registered on each load resets the sibling frames on a location
 * change. On a department change, the same script loads the request-type table for the chosen
 * location and department.
 */
using System;
using System.Web.UI;
using System.Text;
using System.Data;
using DataAccess.Common;
using BusinessRules.Employee;
using BusinessRules.Department;
using static PelreRia.Common.Classes.Templates;
using PelreRia.Common.Classes;
using Calrinix.Ado;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesHierarchyLocation : clsBasePage
    {
        /// <summary>
        /// Built once per page instance from the shared ODBC connection string; SetupDataManagers
        /// takes the option manager from it on every load, postbacks included.
        /// </summary>
        private Calrinix.Ado.AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        private IOptionManagerAdo optionManager;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Microsoft.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlTableCell Progress;
        protected Microsoft.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.WebControls.Label lblLocation;
        protected System.Web.UI.WebControls.DropDownList ddlLocation;
        protected System.Web.UI.WebControls.Label lblDepartment;
        protected System.Web.UI.WebControls.DropDownList ddlDepartment;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Wired in OnInit so the handler is in place before postback change events are raised,
            // which happens after Load.
            this.ddlLocation.SelectedIndexChanged += new EventHandler(LocationSelectedIndexChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetupDataManagers(adoManager);

            BuildScript();

            // Labels and list contents are kept in view state, so they are only built on the first
            // request.
            if (!this.Page.IsPostBack)
            {
                ConfigureForm();
            }
        }

        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            this.optionManager = adoManager.getOptionManagerAdo();
        }

        private void ConfigureForm()
        {
            this.lblLocation.Text = ResourceManager.Messages.MSG.LOCATION;
            this.lblDepartment.Text = ResourceManager.Messages.MSG.DEPARTMENT;

            // A location change runs the client onchange script set below and also posts back, so
            // the frames are reset and the department list is rebuilt on the server.
            ddlLocation.AutoPostBack = true;

            PopulateDataOptionComboBox(optionManager, ddlDepartment, DataOptionType.DEPARTMENT_CODE);
            PopulateDataOptionComboBox(optionManager, ddlLocation,   DataOptionType.LOCATION);
            // Until a location is chosen, the department list holds only the N/A placeholder with
            // value 0.
            ddlDepartment.Items.Clear();
            ddlDepartment.Items.Add(new System.Web.UI.WebControls.ListItem("-     N/A     -", "0"));

            ddlLocation.Attributes.Add("onchange","javascript:reloadGridForLocation();");
        	ddlDepartment.Attributes.Add("onchange","javascript:reloadGrid();");

        	Microsoft.Web.UI.UpdateProgress progressControl = new Microsoft.Web.UI.UpdateProgress();
            progressControl.ID = "update";
            clsProgressControl myProgressControl = new clsProgressControl();
            progressControl.ProgressTemplate = myProgressControl;

            // The progress indicator is placed inside the Progress table cell of the page.
            Progress.Controls.Add(progressControl);
        }
        
		/// <summary>
		/// Rebuilds the department list from the job rows of the selected location. Rows are
		/// ordered by departmentID, and a department is added only when its ID differs from the
		/// previous row, so only adjacent duplicates collapse. For example, rows with IDs 3, 3, 5
		/// give the items N/A, 3, 5, and each description is looked up through clsValidDepartment.
		/// </summary>
		protected void LocationSelectedIndexChanged(object sender, EventArgs e)
		{                      	
            clsEmployeeJobSet emp = new clsEmployeeJobSet();
            clsValidDepartment dept;            
            DataTable dt = new DataTable();
            string deptcode = string.Empty;

            emp.Location = ddlLocation.SelectedItem.Value;
            emp.OrderBy = "departmentID";
            dt = emp.CreateTable();            

            ddlDepartment.Items.Clear();
            ddlDepartment.Items.Add(new System.Web.UI.WebControls.ListItem("-     N/A     -", "0"));

            foreach (DataRow row in dt.Rows)
            {
                if (deptcode != row["departmentID"].ToString())
                {
                    dept = new clsValidDepartment(row["departmentID"].ToString());
                    ddlDepartment.Items.Add(new System.Web.UI.WebControls.ListItem(dept.DeptDesc, dept.DeptCode));

                    deptcode = row["departmentID"].ToString();
                }
            }

            // Selecting the placeholder leaves the request-type frame on the dummy page until a
            // department is picked.
            ddlDepartment.SelectedIndex = 0;			
		}
        
        private void BuildScript()
        {
			// The key "sb" keeps the block from being registered twice for this page type within
			// one response.
			if(!Page.ClientScript.IsClientScriptBlockRegistered("sb"))
			{
				StringBuilder sb = new StringBuilder();
				
				sb.Append("<script> \n");

				sb.Append("function reloadGrid() \n");
				sb.Append("{ \n");
				
                // Values are read by element name, so renaming the drop-downs breaks this script.
                sb.Append("var l = document.getElementsByName('ddlLocation')[0].value; \n");
				sb.Append("var d = document.getElementsByName('ddlDepartment')[0].value; \n");

                sb.Append("url = '" + this.UrlBase + "/Authorization/AuthorizationRoutesHierarchyRequestTypeTable.aspx'; \n");
				// escape encodes each value for the query string; a department value of 0 is the
				// N/A placeholder.
				sb.Append("url += '?Location=' + escape(l); \n");
                sb.Append("url += '&Department=' + escape(d); \n");
				
                // The parent page must expose frames named
                // AuthorizationRoutesHierarchyRequestTypeTable and
                // AuthorizationRoutesHierarchyAdministration. The administration frame is blanked
                // so it does not keep showing details from the previous selection.
                sb.Append("parent.AuthorizationRoutesHierarchyRequestTypeTable.location.href=url; \n");
                sb.Append("parent.AuthorizationRoutesHierarchyAdministration.location.href='" + this.UrlBase + "/Common/Dummy.aspx'; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");

                //
                // Added 27/01/09 - Reload when Location change
                //
                sb.Append("<script> \n");

                sb.Append("function reloadGridForLocation() \n");
                sb.Append("{ \n");

                // A new location invalidates both frames, so both go to the dummy page until a
                // department is chosen.
                sb.Append("parent.AuthorizationRoutesHierarchyRequestTypeTable.location.href='" + this.UrlBase + "/Common/Dummy.aspx'; \n");
                sb.Append("parent.AuthorizationRoutesHierarchyAdministration.location.href='" + this.UrlBase + "/Common/Dummy.aspx'; \n");
                
                sb.Append("} \n");
                sb.Append("</script> \n");                

				this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "sb", sb.ToString());
			}
		}
    }
}
