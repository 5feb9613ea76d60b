/*
 * Lists request groups in a grid inside a frame and drives a sibling RequestGroupDetails frame.
 * View state is kept in the session under the class name. On first load OnLoad creates the data
 * managers and configures grid and form; the grid's InitializeDataSource event then calls
 * LoadGrid, which turns each group into a DataTable row and resolves the authoriser id to an
 * employee name. InitializeLayout hides the id column and orders the visible ones. PreRender
 * points the details frame at the first row, and the client getDetails script does the same on row
 * activation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;

using Calrinix.Ado;
using Calrinix.Data.Interfaces;
using Calrinix.Data;

using System.Web.UI.HtmlControls;

using PelreRia.Common.Classes;

using ResourceManager;
using Messages = ResourceManager.Messages;

namespace PelreRia.RequestGroups
{
    public partial class RequestGroupsTable : clsBasePage
    {
        /// <summary>
        /// The field initializer runs whenever the page is constructed, so each request gets its
        /// own connection manager built from the ODBC connection string.
        /// </summary>
        private AdoConnectionManager adoManager = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
        private ISelfServiceRequestGroupManagerAdo requestGroupManager;
        private DataAccess.Employee.clsEmployeeDB employeeManager;

        public RequestGroupsTable()
        {
        }

        #region Events -------------------------------------------------------------------------

        /// <summary>
        /// View state is read from the session slot named after the page type, so all instances of
        /// this page in one session share that slot and the last one saved is what the next
        /// postback loads.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Session.Add replaces any earlier value under the same key, so only the latest state is
        /// kept.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(Object viewState)
        {
            Session.Add(this.GetType().Name, viewState);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Grid handlers are attached on every request so the grid's events fire on postbacks
            // as well.
            this.webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
            this.webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
            this.webGrid.PreRender += new EventHandler(webGrid_PreRender);
        }

        #endregion Events ----------------------------------------------------------------------

        private void SetupDataManagers()
        {
            this.requestGroupManager = adoManager.getSelfServiceRequestGroupManagerAdo();
            this.employeeManager = new DataAccess.Employee.clsEmployeeDB();
        }

        /// <summary>
        /// When the grid has rows, activates the first one and writes a script that loads its id
        /// into the details frame. With no rows nothing is written, and the details frame keeps its
        /// current page.
        /// </summary>
        private void webGrid_PreRender(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // -1 means no rows; it can only become 0, so the first row is always the one shown.
            int rowIndex = -1;

            if (this.webGrid.Rows.Count > 0)
            {
                rowIndex = 0;
            }

            if (rowIndex == 0)
            {
                this.webGrid.DisplayLayout.Rows[rowIndex].Activated = true;
                sb.Append("<script> \n");
                sb.Append("url = 'RequestGroupDetails.aspx'; \n");
                // The id is appended as a JavaScript expression; for id 7 the script runs url +=
                // '?Id=' + 7, giving RequestGroupDetails.aspx?Id=7.
                sb.Append("url += '?Id=' + " + this.webGrid.Rows[rowIndex].Cells.FromKey("id").Value + "; \n");
                sb.Append("parent.RequestGroupDetails.location.href=url; \n");

                sb.Append("</script> \n");

                Response.Write(sb.ToString());
            }

        }

        /// <summary>
        /// The grid raises this when it needs data; LoadGrid does the binding.
        /// </summary>
        private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            this.LoadGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Registered on every load, first or postback, because the grid's client row-activate
            // handler calls the function it defines.
            this.BuildScript();
            if (!Page.IsPostBack)
            {
                // The managers are created only here, on the first load, which decides when
                // LoadGrid can bind.
                this.SetupDataManagers();
                this.ConfigureGrid();
                this.ConfigureForm();
            }

        }

        private void ConfigureForm()
         {
            // The Add New button opens the details frame with Id=0 instead of a real group id.
            string jsScript = "parent.RequestGroupDetails.location.href='RequestGroupDetails.aspx?Id=0';";

            this.WebImageButtonSetup(this.btnAddNew, Messages.BTN.NEW, string.Format(Messages.TOOLTIP.ADD_NEW, Messages.MSG.REQUEST_GROUP), false);
            this.btnAddNew.Attributes.Add("onclick", jsScript);

            this.titleLabel.Text = string.Format(Messages.MSG.SMTH_LIST, Messages.MSG.REQUEST_GROUP);
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
         }


        private void LoadGrid()
        {
            // On postbacks the managers are null because SetupDataManagers runs only on the first
            // load, so no rebinding happens then.
            if (this.requestGroupManager == null || this.employeeManager == null)
                return;

            List<SelfServiceRequestGroupData> requestGroups = this.requestGroupManager.getList();

            // A null or empty list leaves the grid unbound and shows the no-groups message instead
            // of the count.
            if (requestGroups != null && requestGroups.Count > 0)
            {
                this.webGrid.DataSource = this.PutInDataTable(requestGroups);

                this.webGrid.DataBind();

                this.lblUserMessage.Text = string.Format(Messages.MSG.RECORDS_SHOWN, requestGroups.Count);
            }
            else
            {
                this.lblUserMessage.Text = Messages.MSG.NO_REQUEST_GROUPS;
            }
        }

        /// <summary>
        /// Builds one row per group with columns id, Group Name, Group Owner Email and Authoriser,
        /// in the column keys that InitializeLayout looks up.
        /// </summary>
        private DataTable PutInDataTable(List<SelfServiceRequestGroupData> emailTemplates)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("id", typeof(int));
            dataTable.Columns.Add("Group Name", typeof(string));
            dataTable.Columns.Add("Group Owner Email", typeof(string));
            dataTable.Columns.Add("Authoriser", typeof(string));

            DataRow dr;
            DataAccess.Employee.clsEmployeeRow emp;

            foreach (SelfServiceRequestGroupData template in emailTemplates)
            {
                dr = dataTable.NewRow();
                // DataTable column lookup ignores case, so "ID" fills the "id" column.
                dr["ID"] = template.getID();
                dr["Group Name"] = template.groupName;
                dr["Group Owner Email"] = template.groupOwnerEmail;

                // The authoriser is fetched with an "id=" filter string; when no employee matches,
                // the Authoriser cell stays DBNull.
                emp = this.employeeManager.GetRow("id=" + Convert.ToString(template.authoriserID));
                if (emp != null)
                {
                    dr["Authoriser"] = emp.firstname + " " + emp.surname;
                }

                dataTable.Rows.Add(dr);
            }

            return dataTable;
        }

        private void ConfigureGrid()
        {
            // The default preset is loaded first so the settings below override it.
            this.webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            this.webGrid.Browser = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;
            this.webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Manual;
            this.webGrid.DisplayLayout.RowsRange = 50;
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;

            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            this.webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;
            this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
            // Row activation on the client calls the getDetails function registered by
            // BuildScript.
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        /// <summary>
        /// Every column starts server-only, then id and the three display columns are exposed; id
        /// is hidden but stays client-side so getDetails can read it. pos starts at -1, so Group
        /// Name moves to 0, email to 1 and Authoriser to 2, with widths of 30, 35 and 30 percent.
        /// </summary>
        private void webGridInitializeLayout(object sender, LayoutEventArgs e)
        {
            UltraGridColumn col;
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                c.ServerOnly = true;
            }

            int pos = -1;

            col = e.Layout.Bands[0].Columns.FromKey("id");
            col.ServerOnly = false;
            col.Hidden = true;

            col = e.Layout.Bands[0].Columns.FromKey("Group Name");
            col.HeaderText = Messages.MSG.GROUP_NAME;
            col.Width = Unit.Percentage(30);
            col.ServerOnly = false;
            pos++;
            col.Move(pos);

            col = e.Layout.Bands[0].Columns.FromKey("Group Owner Email");
            col.HeaderText = Messages.MSG.EMAIL;
            col.Width = Unit.Percentage(35);
            col.ServerOnly = false;
            pos++;
            col.Move(pos);

            col = e.Layout.Bands[0].Columns.FromKey("Authoriser");
            col.HeaderText = Messages.MSG.AUTHORIZER;
            col.Width = Unit.Percentage(30);
            col.ServerOnly = false;
            pos++;
            col.Move(pos);
        }

        /// <summary>
        /// getDetails reads the id cell of the activated row, escapes it and loads
        /// RequestGroupDetails.aspx?Id= that value into the parent's details frame. The "sb" key
        /// check keeps it from being registered twice in one request.
        /// </summary>
        private void BuildScript()
        {
            if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");

                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('id'); \n");
                sb.Append("var c = cell.getValue(); \n");

                sb.Append("url = 'RequestGroupDetails.aspx'; \n");

                sb.Append("url += '?Id=' + escape(c); \n");
                sb.Append("parent.RequestGroupDetails.location.href=url; \n");

                sb.Append("} \n");

                sb.Append("</script> \n");

                Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }

    }

}
