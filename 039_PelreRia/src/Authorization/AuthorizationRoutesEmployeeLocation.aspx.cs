/*
 * Shows a location dropdown and a department dropdown that drive the employee authorization-route
 * frames in the parent page. On the first request the form fills both lists from the option
 * manager. It attaches client onchange handlers that point the parent's table frame at a URL built
 * from the current selections and reset the other two frames to a dummy page. A location change
 * also posts back: the server handler rebuilds the department list from the jobs at that location
 * and selects the N/A entry. The option manager is fetched on every request, because it lives only
 * in a page field.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Calrinix.Data.Interfaces;
using Calrinix.Ado;
using PelreRia.Common.Classes;
using static PelreRia.Common.Classes.Templates;
using ResourceManager;
using Messages = ResourceManager.Messages;
using BusinessRules.Employee;
using Calrinix.Data.Enums;
using System.Text;
using DataAccess.Employee;
using Microsoft.Web.UI;
using UpdateProgress = Microsoft.Web.UI.UpdateProgress;
using System.Resources;
using System.Reflection.Emit;
using BusinessRules.Department;
using DataAccess.Common;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesEmployeeLocation : clsBasePage
    {
        #region Objects
        /// <summary>
        /// One connection manager per page instance; SetupDataManagers takes the option manager
        /// from it on every load.
        /// </summary>
        private AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        private IOptionManagerAdo optionManager;

        protected HtmlForm form1;
        protected Microsoft.Web.UI.ScriptManager ScriptManager1;
        protected HtmlTableCell Progress;
        protected Microsoft.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.WebControls.Label lblLocation;
        protected DropDownList ddlLocation;
        protected System.Web.UI.WebControls.Label lblDepartment;
        protected DropDownList ddlDepartment;
        #endregion

        #region Methods

        #region OnInit
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The handler is wired on every request so the server event fires. It only posts back
            // because ConfigureForm sets AutoPostBack on this dropdown.
            ddlLocation.SelectedIndexChanged += new EventHandler(this.LocationSelectedIndexChanged);
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This runs on postbacks too, because optionManager is a per-request field and does
            // not survive between requests.
            SetupDataManagers(adoManager);

            BuildScript();

            if (!Page.IsPostBack)
            {
                // Labels, list contents and onchange attributes are set only once. After that they
                // are carried in view state across postbacks.
                ConfigureForm();
            }
        }
        #endregion

        #region SetupDataManagers
        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            optionManager = adoManager.getOptionManagerAdo();
        }
        #endregion

        #region ConfigureForm
        private void ConfigureForm()
        {
            lblDepartment.Text = Messages.MSG.DEPARTMENT;
            lblLocation.Text = Messages.MSG.LOCATION;
            // With AutoPostBack on, the onchange attribute added below runs first and ASP.NET's
            // postback call follows it. Choosing a location therefore reloads the table frame with
            // Department=0 and then rebuilds the department list on the server.
            ddlLocation.AutoPostBack = true;

            PopulateComboBoxes();

            ddlLocation.Attributes.Add("onchange", "javascript:reloadGridForLocation();");
            ddlDepartment.Attributes.Add("onchange", "javascript:reloadGrid();");

            // Builds an UpdateProgress control in code from the progress template and places it in
            // the Progress table cell.
            clsProgressControl tplProgress = new clsProgressControl();
            UpdateProgress prgProgress = new UpdateProgress();
            prgProgress.ID = "update";
            prgProgress.ProgressTemplate = tplProgress;
            Progress.Controls.Add(prgProgress);
        }
        #endregion

        #region PopulateComboBoxes
        private void PopulateComboBoxes()
        {
            //Department
            PopulateDataOptionComboBox(optionManager, ddlDepartment, DataOptionType.Department);

            //Location
            PopulateDataOptionComboBox(optionManager, ddlLocation, DataOptionType.Location);
        }

        #endregion

        #region ddlLocationSelectionChange
        protected void LocationSelectedIndexChanged(object sender, EventArgs e)
        {
            clsEmployeeJobSet ds = new clsEmployeeJobSet();
            clsValidDepartment dep;
            DataTable dataSet = new DataTable();
            string code = string.Empty;

            ds.Location = ddlLocation.SelectedItem.Value;
            // Ordering by departmentID puts equal IDs next to each other, and the duplicate check
            // in the loop below depends on that.
            ds.OrderBy = "departmentID";
            dataSet = ds.CreateTable();

            //Clear the department dropdown
            ddlDepartment.Items.Clear();
            // The N/A entry has value 0, the same Department=0 that reloadGridForLocation sends.
            // After a location change the dropdown and the table frame therefore agree.
            ddlDepartment.Items.Add(new ListItem("-     N/A     -", "0"));

            foreach (DataRow dr in dataSet.Rows)
            {
                // This skips only consecutive duplicates. Rows with departments D1, D1, D2 give
                // two items, D1 and D2. A location with no rows leaves only N/A.
                if (code != dr["departmentID"].ToString())
                {
                    // Each distinct ID is looked up on its own. The item text comes from DeptDesc
                    // and its value from DeptCode.
                    dep = new clsValidDepartment(dr["departmentID"].ToString());
                    ddlDepartment.Items.Add(new ListItem(dep.DeptDesc, dep.DeptCode));
                    code = dr["departmentID"].ToString();
                }
            }

            ddlDepartment.SelectedIndex = 0;
        }
        #endregion

        #region BuildScript
        private void BuildScript()
        {
            // The key "sb" lets the script block be added once per page render, even though
            // BuildScript runs on every load.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("sb"))
            {
                StringBuilder s = new StringBuilder();

                s.Append("<script> \n");
                s.Append("function reloadGrid() \n");
                s.Append("{ \n");
                // The lookup uses the element name, so it depends on the dropdowns rendering with
                // the names ddlLocation and ddlDepartment.
                s.Append("var l = document.getElementsByName('ddlLocation')[0].value; \n");
                s.Append("var d = document.getElementsByName('ddlDepartment')[0].value; \n");
                s.Append("url = '" + UrlBase + "/Authorization/AuthorizationRoutesEmployeeTable.aspx'; \n");
                s.Append("url += '?Location=' + escape(l); \n");
                s.Append("url += '&Department=' + escape(d); \n");

                s.Append("parent.AuthorizationRoutesEmployeeTable.location.href=url; \n");
                // The request-type and administration frames are reset to the dummy page, so they
                // cannot show details from the previous selection.
                s.Append("parent.AuthorizationRoutesEmployeeRequestTypeTable.location.href='" + UrlBase + "/Common/Dummy.aspx'; \n");
                s.Append("parent.AuthorizationRoutesEmployeeAdministration.location.href='" + UrlBase + "/Common/Dummy.aspx'; \n");
                s.Append("} \n");
                s.Append("</script> \n");

                s.Append("<script> \n");
                s.Append("function reloadGridForLocation() \n");
                s.Append("{ \n");
                s.Append("var l = document.getElementsByName('ddlLocation')[0].value; \n");
                // Department is forced to 0 because the department list is about to be rebuilt for
                // the new location.
                s.Append("var d = 0; \n");
                s.Append("url = '" + UrlBase + "/Authorization/AuthorizationRoutesEmployeeTable.aspx'; \n");
                s.Append("url += '?Location=' + escape(l); \n");
                s.Append("url += '&Department=' + escape(d); \n");

                s.Append("parent.AuthorizationRoutesEmployeeTable.location.href=url; \n");
                s.Append("parent.AuthorizationRoutesEmployeeRequestTypeTable.location.href='" + UrlBase + "/Common/Dummy.aspx'; \n");
                s.Append("parent.AuthorizationRoutesEmployeeAdministration.location.href='" + UrlBase + "/Common/Dummy.aspx'; \n");
                s.Append("} \n");
                s.Append("</script> \n");

                Page.ClientScript.RegisterClientScriptBlock(GetType(), "sb", s.ToString());
            }
        }
        #endregion

        #endregion
    }
}
