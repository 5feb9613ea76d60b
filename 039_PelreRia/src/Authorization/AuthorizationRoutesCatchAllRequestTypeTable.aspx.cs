/*
 * Lists catch-all authorization routes as request type and authorizer pairs, and opens the chosen
 * route in a sibling frame. Page view state is kept in the session under the page's type name.
 * OnInit hooks the grid so that whenever it asks for data, LoadGrid builds a table from
 * clsAuthorizationRouteCatchAllSet and binds it. The layout handler then keeps every column on the
 * server except two visible ones and a hidden RequestTypeId. ConfigureGrid and ConfigureForm run
 * on the first request only, while BuildScript registers, on each request, the getDetails script
 * the grid calls when a row is activated.
 */
using BusinessRules.SystemTables;
using DataAccess.SystemTables;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ResourceManager;
using PelreRia.Common.Classes;
using System.Text;

namespace PelreRia.Authorization
{
    public partial class AuthorizationRoutesCatchAllRequestTypeTable : clsBasePage
    {
        /// <summary>
        /// Reads back the state saved under this type's name; every copy of this page open in one
        /// session shares that single slot, and a new session yields null.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Session.Add replaces any earlier entry under the same key, so only the latest state is
        /// kept.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(this.GetType().Name, viewState);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
            webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
        }

        /// <summary>
        /// The grid raises this when it needs its rows, so the table is rebuilt from the data set
        /// on each such request rather than held between requests.
        /// </summary>
        void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            LoadGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The startup script must be registered in each response, so this runs before the
            // IsPostBack test.
            BuildScript();

            if (!this.Page.IsPostBack)
            {
                ConfigureGrid();
                ConfigureForm();
            }
        }

        private void ConfigureForm()
        {
            // Id 0 is sent instead of a row's RequestTypeId, which is what separates the add
            // button from getDetails.
            string newUrl = "parent.AuthorizationRoutesCatchAllAdministration.location.href='AuthorizationRoutesCatchAllAdministration.aspx?RequestTypeId=0';";

            WebImageButtonSetup(btnAddNew, ResourceManager.Messages.BTN.NEW,
                String.Format(ResourceManager.Messages.TOOLTIP.ADD_NEW, ResourceManager.Messages.MSG.ROUTE),
                false);
            btnAddNew.Attributes.Add("onclick", newUrl);

            titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.ROUTE);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }

        private void LoadGrid()
        {
            clsAuthorizationRouteCatchAllSet authorizationRouteCatchAllSet = new clsAuthorizationRouteCatchAllSet();
            DataTable table = authorizationRouteCatchAllSet.CreateTable();

            // A null or empty table leaves the grid unbound and shows the no-routes message; for
            // 12 rows the label gets RECORDS_SHOWN formatted with 12.
            if (table != null && table.Rows.Count > 0)
            {
                webGrid.DataSource = table;
                webGrid.DataBind();

                lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, table.Rows.Count);
            }
            else
            {
                lblUserMessage.Text = ResourceManager.Messages.MSG.NO_AUTHORIZATION_ROUTES;
            }
        }

        private void ConfigureGrid()
        {
            // The preset is loaded first so the settings below override any it makes.
            webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

            webGrid.DisplayLayout.ViewType = ViewType.Hierarchical;

            webGrid.Width = Unit.Percentage(100);
            webGrid.Height = Unit.Percentage(100);

            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);

            //Intialize the grid.
            webGrid.Browser = BrowserLevel.Xml;
            webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
            // With XML load-on-demand the client fetches rows in blocks of 30 as needed instead of
            // receiving the whole table at once.
            webGrid.DisplayLayout.RowsRange = 30;
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;

            //Grid Design
            webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
            webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            //Behavior
            webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            // Clicking any cell selects its row, and activating a row calls getDetails through the
            // client handler set below.
            webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;

            //Client Side Scripts
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        private void webGridInitializeLayout(object sender, LayoutEventArgs e)
        {
            e.Layout.Bands[0].DataKeyField = "EmployeeID";

            // Every column is first kept off the client, so only the three re-enabled below are
            // sent; any other column of the table stays on the server.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                column.ServerOnly = true;

            // col_id starts at -1 and is raised before each Move, so RequestTypeColumnName lands
            // at position 0 and Name at 1, each taking half the width.
            int col_id = -1;

            // FromKey's result is used without a null check, so the table must contain the
            // RequestTypeId, RequestTypeColumnName and Name keys.
            UltraGridColumn ob = e.Layout.Bands[0].Columns.FromKey("RequestTypeId");
            // RequestTypeId is sent to the client but hidden, because getDetails reads it from the
            // activated row.
            ob.ServerOnly = false;
            ob.Hidden = true;



            ob = e.Layout.Bands[0].Columns.FromKey("RequestTypeColumnName");
            ob.HeaderText = ResourceManager.Messages.MSG.REQUEST_TYPE;
            ob.Width = Unit.Percentage(50);
            ob.ServerOnly = false;
            col_id++;
            ob.Move(col_id);

            ob = e.Layout.Bands[0].Columns.FromKey("Name");
            ob.HeaderText = ResourceManager.Messages.MSG.AUTHORIZER;
            ob.Width = Unit.Percentage(50);
            ob.ServerOnly = false;
            col_id++;
            ob.Move(col_id);
        }

        private void BuildScript()
        {
            // The "sb" key keeps the script from being added twice to one response.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");

                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('RequestTypeId'); \n");
                sb.Append("var r = cell.getValue(); \n");
                // UrlBase makes the URL absolute, and escape encodes the id for the query string.
                sb.Append("url = '" + UrlBase + "/Authorization/AuthorizationRoutesCatchAllAdministration.aspx'; \n");
                sb.Append("url += '?RequestTypeId=' + escape(r); \n");
                sb.Append("parent.AuthorizationRoutesCatchAllAdministration.location.href=url; \n");
                sb.Append("} \n");

                sb.Append("</script> \n");
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }
    }

}
