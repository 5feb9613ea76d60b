/*
 * Lists the authorization route hierarchy entries for the location and department given in the
 * query string. It shows them in an Infragistics grid whose rows open an administration frame in
 * the parent page. The grid asks for data through InitializeDataSource, which calls LoadGrid;
 * without both query values LoadGrid sends the frame to a dummy page instead. InitializeLayout
 * hides all columns from the client except three hidden key columns and two visible ones. The
 * client getDetails script, registered in BuildScript and named in ConfigureGrid, reads those
 * three hidden key cells from the activated row to build the administration URL. Page state is
 * kept in Session rather than in the page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using BusinessRules.SystemTables;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesHierarchyRequestTypeTable : clsBasePage
    {
        #region Objects
        protected HtmlForm form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected Label lblUserMessage;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;
        #endregion

        #region Methods

        #region PageState

        /// <summary>
        /// Page state is read back from Session under this class's name, matching the key used when
        /// it was saved below.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // The key is the type name, so there is one slot per page class per session. Each save
            // replaces the previous one.
            Session.Add(GetType().Name, viewState);
        }
        #endregion

        #region OnInit
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(this.webGridInitializeLayout);
            // The grid raises InitializeDataSource whenever it needs rows, which covers postbacks
            // and XML load-on-demand requests. Data loading therefore lives in LoadGrid and not in
            // OnLoad.
            webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(this.webGridInitializeDataSource);
        }
        #endregion

        #region webGridInitializeDataSource
        private void webGridInitializeDataSource(object sender, Infragistics.WebUI.UltraWebGrid.UltraGridEventArgs e)
        {
            LoadGrid();
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The client script is registered on every request, so getDetails exists on every
            // render of the grid.
            BuildScript();

            if (!Page.IsPostBack)
            {
                ConfigureGrid();

                ConfigureForm();
            }

        }
        #endregion

        #region ConfigureForm
        private void ConfigureForm()
        {
            // Without both query values the Add New button and title stay unconfigured. LoadGrid
            // then redirects this frame to the dummy page.
            if (string.IsNullOrEmpty(Request.QueryString["Location"]) || string.IsNullOrEmpty(Request.QueryString["Department"]))
            {
                return;
            }

            //Configure Add new button
            string onclick = "parent.AuthorizationRoutesHierarchyAdministration.location.href='AuthorizationRoutesHierarchyAdministration.aspx?Location=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["Location"].ToString()) + "&Department=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["Department"].ToString()) + "&RequestTypeId=0';";
            WebImageButtonSetup(btnAddNew, Messages.BTN.NEW, string.Format(Messages.TOOLTIP.ADD_NEW, Messages.MSG.ROUTE), false);
            btnAddNew.Attributes.Add("onclick", onclick);

            titleLabel.Text = string.Format(Messages.MSG.SMTH_LIST, Messages.MSG.ROUTE);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        #endregion

        #region LoadGrid
        private void LoadGrid()
        {
            clsAuthorizationRouteHierarchySet ds = new clsAuthorizationRouteHierarchySet();
            DataTable dataSet = new DataTable();

            // Both Location and Department must be non-empty before the route set is queried.
            if (!string.IsNullOrEmpty(Request.QueryString["Location"]) && !string.IsNullOrEmpty(Request.QueryString["Department"]))
            {
                ds.LocationCode = Request.QueryString["Location"].ToString();
                ds.DeparmtnetCode = Request.QueryString["Department"].ToString();
                dataSet = ds.CreateTable();
            }
            else
            {
                // This writes a script straight into the response that sends this frame to the
                // dummy page. The method returns before binding, so the grid and message are left
                // untouched.
                Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                return;
            }

            webGrid.DataSource = dataSet;
            webGrid.DataBind();

            // The row count shown is the full table count, not the number of rows the client has
            // loaded so far.
            lblUserMessage.Text = string.Format(Messages.MSG.RECORDS_SHOWN, dataSet.Rows.Count);
        }
        #endregion

        #region ConfigureGrid
        private void ConfigureGrid()
        {
            webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            webGrid.Width = Unit.Percentage(100);
            webGrid.Height = Unit.Percentage(100);
            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.Browser = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;
            // With XML load-on-demand, RowsRange 30 means rows reach the client in blocks of 30 as
            // the user scrolls.
            webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Xml;
            webGrid.DisplayLayout.RowsRange = 30;
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.Header;
            webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;

            webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";

            webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            //***Column Configuration
            webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
            webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;

            webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;
            webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
            // Activating a row calls the client getDetails function emitted by BuildScript, which
            // reads that row's key cells.
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }
        #endregion

        #region webGridInitializeLayout
        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            // Rows are keyed on EmployeeID, so that column must exist in the table returned by the
            // route set.
            e.Layout.Bands[0].DataKeyField = "EmployeeID";

            //Make all columns unbound
            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                // Every column starts server-only. Only the columns switched back below are sent
                // to the browser, and a new column stays hidden unless it is added here.
                col.ServerOnly = true;
            }

            // The index starts at -1 and is incremented before each Move. The two visible columns
            // land at positions 0 and 1 in the order written.
            int index = -1;

            //LocCode
            Infragistics.WebUI.UltraWebGrid.UltraGridColumn column = e.Layout.Bands[0].Columns.FromKey("LocCode");
            // LocCode, DeptCode and RequestTypeId are hidden but not server-only, so the client
            // getDetails can still read them with getCellFromKey.
            column.ServerOnly = false;
            column.Hidden = true;

            //DeptCode
            column = e.Layout.Bands[0].Columns.FromKey("DeptCode");
            column.ServerOnly = false;
            column.Hidden = true;

            //RequestTypeId
            column = e.Layout.Bands[0].Columns.FromKey("RequestTypeId");
            column.ServerOnly = false;
            column.Hidden = true;

            //RequestType
            column = e.Layout.Bands[0].Columns.FromKey("RequestTypeColumnName");
            column.HeaderText = Messages.MSG.REQUEST_TYPE;
            // The two visible columns take 50% each, filling the grid width.
            column.Width = Unit.Percentage(50);
            column.ServerOnly = false;
            index++;
            column.Move(index);

            //AuthorizerName
            column = e.Layout.Bands[0].Columns.FromKey("Name");
            column.HeaderText = Messages.MSG.AUTHORIZER;
            column.Width = Unit.Percentage(50);
            column.ServerOnly = false;
            index++;
            column.Move(index);
        }
        #endregion

        #region BuildScript
        private void BuildScript()
        {
            // This checks the startup-script list because the block is registered with
            // RegisterStartupScript, so it is emitted after the grid markup.
            if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder s = new StringBuilder();
                s.Append("<script> \n");
                s.Append("function getDetails(gridName, cellId) \n");
                s.Append("{ \n");
                // The cellId that the grid passes for the activated row is turned into its row
                // object, and then the three hidden key values are read from it.
                s.Append("var row = igtbl_getRowById(cellId); \n");
                s.Append("var cell = row.getCellFromKey('LocCode'); \n");

                s.Append("var l = cell.getValue(); \n");
                s.Append("var cell = row.getCellFromKey('DeptCode'); \n");
                s.Append("var d = cell.getValue(); \n");

                s.Append("var cell = row.getCellFromKey('RequestTypeId'); \n");
                s.Append("var r = cell.getValue(); \n");

                s.Append("url = '" + UrlBase + "/Authorization/AuthorizationRoutesHierarchyAdministration.aspx'; \n");
                s.Append("url += '?Location=' + escape(l); \n");
                s.Append("url += '&Department=' + escape(d); \n");
                s.Append("url += '&RequestTypeId=' + escape(r); \n");
                // Only the administration frame is reloaded, with the same Location, Department
                // and RequestTypeId parameters that the Add New button uses.
                s.Append("parent.AuthorizationRoutesHierarchyAdministration.location.href=url; \n");
                s.Append("} \n");
                s.Append("</script> \n");

                Page.ClientScript.RegisterStartupScript(GetType(), "sb", s.ToString());
            }
        }
        #endregion
        
        #endregion
    }

}
