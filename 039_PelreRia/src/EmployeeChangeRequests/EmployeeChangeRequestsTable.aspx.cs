/*
 * Lists pending change requests of three kinds (personal details, contact details and emergency
 * details) for all employees in one grid. OnLoad prepares the option and employee managers on
 * every request and sets up the grid and title only on the first. Rows come from the grid's
 * InitializeDataSource event, which calls LoadGrid. LoadGrid fetches the three request lists and
 * builds a table row for each request: a running index, the request id, its runtime type name, a
 * label and an employee name taken from a per-page cache. Activating a row, or the pre-render
 * script for the first row, loads the details frame with id, crid and crtype.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using PelreRia.Common.Classes;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;

using DataAccess.Common;

using Infragistics.WebUI.UltraWebGrid;

using SystemSettings;
using System.Collections.Generic;

namespace PelreRia.EmployeeChangeRequests
{
    public class EmployeeChangeRequestsTable : clsBasePage
    {
        /// <summary>
        /// Cache of employee id to display name. It lives only as long as this page object, so
        /// within one load each employee is looked up once, however many requests they have.
        /// </summary>
        private Dictionary<long, string> employeeIndex = new Dictionary<long, string>();
        private Calrinix.Ado.AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        /// <summary>
        /// Created empty; SetupManagers gives it its ADO manager, so it must run before LoadGrid
        /// resolves names.
        /// </summary>
        private Calrinix.Data.EmployeeManagerData employeeManager = new EmployeeManagerData();

        /// <summary>
        /// Managers
        /// </summary>
        private IOptionManagerAdo optionManager;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected System.Web.UI.WebControls.Label lblUserMessage;

        /// <summary>
        /// View state lives in Session under the page type name, so all instances of this page in
        /// one session share a single entry. Session.Add overwrites it on each save.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[this.GetType().Name];
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(this.GetType().Name, viewState);
        }

        #region Form configuration

        private void SetupManagers(AdoConnectionManager ado)
        {
            this.optionManager = ado.getOptionManagerAdo();
            this.employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
        }

        #endregion // Form configuration

        #region Control events

        /// <summary>
        /// Data loading is tied to InitializeDataSource rather than to OnLoad, and PreRender adds
        /// the script that opens the first row's details.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            this.webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(this.webGridInitializeLayout);
            this.webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(this.webGridInitializeDataSource);
            this.webGrid.PreRender += new EventHandler(this.GridPreRender);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Setup the Require Manager objects
            this.SetupManagers(this.ado);

            // Page Framework
            this.BuildScript();

            // Only the one-time grid and title setup depends on this being the first request.
            if (!this.Page.IsPostBack)
            {
                this.ConfigureGrid();
                this.ConfigureForm();
            }
        }

        #endregion // Control events
        #region Form configuration

        /// <summary>
        /// Configures the title for the screen.
        /// </summary>
        private void ConfigureForm()
        {
            // Setup title
            this.titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.REQUEST);
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        #endregion // Form configuration
        #region Grid configuration
        protected void webGrid_DataBound(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// All columns start as server-only. id, crid and request are sent to the client but
        /// hidden, because getDetails reads all three. Only RequestType (position 0, 30% wide) and
        /// EmployeeName (position 1, 35% wide) are visible.
        /// </summary>
        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            e.Layout.Bands[0].DataKeyField = "id";
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                col.ServerOnly = true;
            }
            int index = -1;

            // customize column: hide the first column, which will be necessary for new row generation in detail view
            UltraGridColumn col1 = e.Layout.Bands[0].Columns.FromKey("id");
            col1.ServerOnly = false;
            col1.Hidden = true;

            // customize column: hide the contact details id
            UltraGridColumn col2 = e.Layout.Bands[0].Columns.FromKey("crid");
            col2.ServerOnly = false;
            col2.Hidden = true;

            // customize column: hide the request type
            UltraGridColumn col3 = e.Layout.Bands[0].Columns.FromKey("request");
            col3.ServerOnly = false;
            col3.Hidden = true;

            // customize column: show the change type
            UltraGridColumn col4 = e.Layout.Bands[0].Columns.FromKey("RequestType");
            col4.HeaderText = ResourceManager.Messages.MSG.REQUEST_TYPE;
            col4.Width = Unit.Percentage(30);
            col4.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            col4.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            col4.ServerOnly = false;
            index += 1;
            col4.Move(index);

            // customize column: show the employee name
            UltraGridColumn col5 = e.Layout.Bands[0].Columns.FromKey("EmployeeName");
            col5.HeaderText = ResourceManager.Messages.MSG.EMPLOYEE;
            col5.Width = Unit.Percentage(35);
            col5.ServerOnly = false;
            index += 1;
            col5.Move(index);
        }

        /// <summary>
        /// All row building happens in LoadGrid; this handler just forwards the grid's request for
        /// data.
        /// </summary>
        private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            this.LoadGrid();
        }

        #endregion // Grid configuration

        #region Page Framework

        /// <summary>
        /// Establishes client-side events for Grid rows.
        /// </summary>
        private void BuildScript()
        {
            // on page_load of this screen
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                // getDetails reads the hidden id, crid and request cells of the activated row,
                // escapes each, and passes them as the id, crid and crtype query parameters to the
                // details frame. This page has no graph frame to refresh.
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('id'); \n");
                sb.Append("var cell2 = row.getCellFromKey('crid'); \n");
                sb.Append("var cell3 = row.getCellFromKey('request'); \n");
                sb.Append("var c = cell.getValue(); \n");
                sb.Append("var c2 = cell2.getValue(); \n");
                sb.Append("var c3 = cell3.getValue(); \n");
                sb.Append("url = 'EmployeeChangeRequestsDetails.aspx'; \n");
                sb.Append("url += '?id=' + escape(c); \n");
                sb.Append("url += '&crid=' + escape(c2); \n");
                sb.Append("url += '&crtype=' + escape(c3); \n");
                sb.Append("parent.EmployeeChangeRequestsDetails.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }

        #endregion

        #region Grid configuration

        /// <summary>
        /// Beyond the shared preset, the grid uses XML browser mode with XML load-on-demand and a
        /// RowsRange of 50, so rows reach the browser in ranges of 50. Row activation calls
        /// getDetails.
        /// </summary>
        private void ConfigureGrid()
        {
            // Load Preset & override some of the settings
            this.webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            this.webGrid.Browser = BrowserLevel.Xml;
            this.webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
            this.webGrid.DisplayLayout.RowsRange = 50;
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.None;
            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.Yes;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        /// <summary>
        /// Returns a cached name when there is one. With no manager it returns "[unknown]" without
        /// caching. An id with no employee is cached as "[unknown]", so later rows skip the lookup.
        /// An exception is written to Trace and not cached, so the next row with that id tries
        /// again. For example, ids 7, 7, 9 call getEmployee for 7 and 9 only.
        /// </summary>
        private static string GetCachedEmployeeName(EmployeeManagerData employeeManager, ref Dictionary<long, string> dict, long employeeID)
        {
            if (dict.ContainsKey(employeeID))
            {
                return dict[employeeID];
            }
            if (employeeManager == null)
            {
                return "[unknown]";
            }

            try
            {
                EmployeeData data = employeeManager.getEmployee(employeeID);
                if (data == null)
                {
                    dict.Add(employeeID, "[unknown]");
                    return "[unknown]";
                }
                // The display name is whatever EmployeeData.ToString produces.
                string employeeName = data.ToString();
                dict.Add(employeeID, employeeName);
                return employeeName;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return "[unknown]";
            }
        }

        /// <summary>
        /// Creates the change requests table.
        /// </summary>
        private void LoadGrid()
        {
            // load change requests data
            ContactDetailsChangeRequestManagerData contactDCRM = new ContactDetailsChangeRequestManagerData();
            // Each change-request manager gets its ADO counterpart from the page's connection
            // manager before its list is fetched.
            EmployeeDetailsChangeRequestManagerData employeeDCRM = new EmployeeDetailsChangeRequestManagerData();
            EmergencyDetailsChangeRequestManagerData emergencyDCRM = new EmergencyDetailsChangeRequestManagerData();
            contactDCRM.setContactDetailsChangeRequestManagerAdo(this.ado.getContactDetailsChangeRequestManagerAdo());
            employeeDCRM.setEmployeeDetailsChangeRequestManagerAdo(this.ado.getEmployeeDetailsChangeRequestManagerAdo());
            emergencyDCRM.setEmergencyDetailsChangeRequestManagerAdo(this.ado.getEmergencyDetailsChangeRequestManagerAdo());
            List<ContactDetailsChangeRequestData> contactDetailsChangeRequests = contactDCRM.getContactDetailsChangeRequestList();
            List<EmployeeDetailsChangeRequestData> employeeDetailsChangeRequests = employeeDCRM.getEmployeeDetailsChangeRequestList();
            List<EmergencyDetailsChangeRequestData> emergencyDetailsChangeRequests = emergencyDCRM.getEmergencyDetailsChangeRequestList();

            // create in-memory table
            DataTable table = new DataTable();
            // The table's columns match the keys used by webGridInitializeLayout and by the client
            // script.
            table.Columns.Add("id", typeof(int)); // by convention, needs to be an integer
            table.Columns.Add("crid", typeof(int));
            table.Columns.Add("request", typeof(string));
            table.Columns.Add("RequestType", typeof(string));
            table.Columns.Add("EmployeeName", typeof(string));
            // Running row number across all three kinds, in the order personal, contact, then
            // emergency. With 2 personal requests and 1 contact request, id values are 0 and 1 for
            // personal and 2 for contact. The request's own id goes in crid.
            int index = 0;

            // add personal details rows
            foreach (EmployeeDetailsChangeRequestData crfd in employeeDetailsChangeRequests)
            {
                DataRow row = table.NewRow();
                row["id"] = index;
                row["crid"] = crfd.getID();
                // The runtime type name is what the details page receives as crtype, telling it
                // which of the three kinds crid belongs to.
                row["request"] = crfd.GetType().Name;
                row["RequestType"] = "Updated personal details";
                // For personal details the employee id comes from EmployeeDetails; the contact and
                // emergency rows use getCalrinixID on their own detail objects.
                row["EmployeeName"] = GetCachedEmployeeName(this.employeeManager, ref this.employeeIndex, crfd.EmployeeDetails.getID());
                table.Rows.Add(row);
                index += 1;
            }
            // add contact details rows
            foreach (ContactDetailsChangeRequestData crfd in contactDetailsChangeRequests)
            {
                DataRow row = table.NewRow();
                row["id"] = index;
                row["crid"] = crfd.getID();
                row["request"] = crfd.GetType().Name;
                // The label joins the type name and the kind, for example Update plus " contact
                // details" gives "Update contact details".
                row["RequestType"] = FriendlyName(crfd.Type) + " contact details";
                row["EmployeeName"] = GetCachedEmployeeName(this.employeeManager, ref this.employeeIndex, crfd.EmployeeContactDetails.getCalrinixID());
                table.Rows.Add(row);
                index += 1;
            }
            // add emergency details rows
            foreach (EmergencyDetailsChangeRequestData crfd in emergencyDetailsChangeRequests)
            {
                DataRow row = table.NewRow();
                row["id"] = index;
                row["crid"] = crfd.getID();
                row["request"] = crfd.GetType().Name;
                row["RequestType"] = FriendlyName(crfd.Type) + " emergency details";
                // Emergency rows take the employee from the first emergency contact's
                // getCalrinixID.
                row["EmployeeName"] = GetCachedEmployeeName(this.employeeManager, ref this.employeeIndex, crfd.EmployeeEmergencyContact1.getCalrinixID());
                table.Rows.Add(row);
                index += 1;
            }
            // bind grid
            if (table != null && table.Rows.Count > 0)
            {
                // With rows, the table is bound and the first row is activated. With none, only
                // the message changes.
                this.webGrid.DataSource = table;
                this.webGrid.DataBind();
                this.webGrid.Rows[0].Activate();

                this.lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, table.Rows.Count);
            }
            else
            {
                this.lblUserMessage.Text = ResourceManager.Messages.MSG.NO_CHANGE_REQUESTS;
            }
        }

        /// <summary>
        /// Maps New, Delete and Update to their words; any other value of the enum yields
        /// "[undefined]".
        /// </summary>
        private static string FriendlyName(ChangeRequestType type)
        {
            switch (type)
            {
                case ChangeRequestType.New:
                    return "New";
                case ChangeRequestType.Delete:
                    return "Delete";
                case ChangeRequestType.Update:
                    return "Update";
                default:
                    return "[undefined]";
            }
        }

        /// <summary>
        /// If the grid has rows, this function activates the first row
        /// and shows its details.
        /// </summary>
        private void GridPreRender(object sender, EventArgs e)
        {
            // Runs as the grid prepares to render. When the grid has rows, it marks the first one
            // activated and writes a script straight to the response, pointing the details frame
            // at that row's id, crid and request values.
            StringBuilder sb = new StringBuilder();
            int index = -1;
            if (this.webGrid.Rows.Count > 0)
            {
                index = 0;
            }
            if (index >= 0)
            {
                // index is 0 whenever rows exist and -1 otherwise, so only the first row is ever
                // activated here.
                this.webGrid.DisplayLayout.Rows[index].Activated = true;

                UltraGridRow activatedRow = this.webGrid.Rows[index];
                sb.Append("<script> \n");
                sb.Append("url = 'EmployeeChangeRequestsDetails.aspx'; \n");
                sb.Append("url += '?id=" + activatedRow.Cells.FromKey("id").Value + "'; \n");
                sb.Append("url += '&crid=" + activatedRow.Cells.FromKey("crid").Value + "'; \n");
                sb.Append("url += '&crtype=" + activatedRow.Cells.FromKey("request").Value + "'; \n");
                sb.Append("parent.EmployeeChangeRequestsDetails.location.href=url; \n");
                sb.Append("</script> \n");
                // Response.Write during pre-render puts this script into the output ahead of the
                // page's rendered markup.
                Response.Write(sb.ToString());
            }
        }

        #endregion // Grid configuration
    }
}
