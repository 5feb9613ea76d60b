/*
 * Lists authorization groups in an Infragistics grid and drives a sibling frame named
 * AuthorizationGroupDetails, which shows the details of the active row. OnInit hooks the grid
 * events, and InitializeDataSource fills the grid through LoadGrid. InitializeLayout hides every
 * column except Id, Name, forename and Email. On the first request, OnLoad applies the grid and
 * form settings. A client function, getDetails, is registered for row activation, and PreRender
 * opens the details for the first row. Page state is kept in Session rather than in the rendered
 * page.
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

using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.UltraWebChart;
using Infragistics.WebUI.Shared;
using System.Text;

using BusinessRules.SystemTables;
using ResourceManager.Messages;
using PelreRia.Common.Classes;


namespace PelreRia.Authorization
{
    public class AuthorizationGroupTable : clsBasePage
    {
        protected HtmlForm Form1;
        protected TitleLabel titleLabel;
        protected UltraWebGrid webGrid;
        protected System.Web.UI.WebControls.Label lblUserMessage;
        protected WebImageButton btnAddNew;

        /// <summary>
        /// Page state is read from a Session slot keyed by the page's class name, so every instance
        /// of this page in one session shares that slot.
        /// </summary>
        protected override Object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }
        /// <summary>
        /// The save overwrites the same per-class Session slot that
        /// LoadPageStateFromPersistenceMedium reads.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(Object viewState)
        {
            Session.Add(GetType().Name, viewState);
        }

        /// <summary>
        /// Events are wired after base.OnInit so the grid control already exists; LoadGrid only
        /// runs when the grid raises InitializeDataSource.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
            webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
            webGrid.PreRender += new EventHandler(webGrid_PreRender);
        }

        //the pre_render event is used because this is the only way of activating the first row in the grid
        //previously I wanted the client side trigger but found that some server side code was required, which meant
        //a full page refresh
        void webGrid_PreRender(object sender, EventArgs e)
        {
            // i stays -1 for an empty grid, so no script is written; with rows it becomes 0, the
            // first row.
            StringBuilder sb = new StringBuilder();
            int i = -1;
            if (webGrid.Rows.Count > 0)
            {
                i = 0;
            }
            if (i == 0)
            {
                // The first row is activated on the server, then a script is written straight into
                // the response that loads that row's details into the parent frame. For example, a
                // first row with Id 7 gives AuthorizationGroupDetails.aspx?Id=7.
                webGrid.DisplayLayout.Rows[i].Activated = true;
                sb.Append("<script> \n");
                sb.Append("url = 'AuthorizationGroupDetails.aspx'; \n");
                sb.Append("url += '?Id=' + " + webGrid.Rows[i].Cells.FromKey("Id").Value + "; \n");
                sb.Append("parent.AuthorizationGroupDetails.location.href=url; \n");
                sb.Append("</script> \n");
                Response.Write(sb.ToString());
            }
        }

        void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            LoadGrid();
        }
        /// <summary>
        /// BuildScript runs on every request, postbacks included; grid and form setup run only on
        /// the first request, and later requests rely on the state restored from Session.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BuildScript();
            if (!Page.IsPostBack) 
            {
                ConfigureGrid();
                ConfigureForm();
            }
            
        }
        private void ConfigureForm()
        {
            // The add button never posts back; it points the details frame at Id=0.
            string clientAddScript = "parent.AuthorizationGroupDetails.location.href='AuthorizationGroupDetails.aspx?Id=0';";
            base.WebImageButtonSetup(btnAddNew, BTN.NEW, string.Format(TOOLTIP.ADD_NEW, MSG.AUTHORIZATION_GROUP), false);
            btnAddNew.Attributes.Add("onclick", clientAddScript);
            titleLabel.Text = string.Format(MSG.SMTH_LIST, MSG.AUTHORIZATION_GROUP);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        private void LoadGrid()
        {
            DataTable dt;
            // An authorization group set builds the table; a null or empty table leaves the grid
            // unbound and shows a message instead of a count.
            clsAuthorizationGroupsSet s = new clsAuthorizationGroupsSet();
            dt = s.CreateTable();
            if (dt != null && dt.Rows.Count > 0)
            {
                webGrid.DataSource = dt;
                webGrid.DataBind();
                // The first row is activated straight after binding, so a row is active before
                // PreRender runs.
                webGrid.Rows[0].Activate();
                lblUserMessage.Text = string.Format(MSG.RECORDS_SHOWN, dt.Rows.Count.ToString());
            }
            else
            {
                lblUserMessage.Text = MSG.NO_AUHORIZATION_GROUPS;
            }
        }

        private void ConfigureGrid()
        {
            webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            webGrid.DisplayLayout.ViewType = ViewType.OutlookGroupBy;
            webGrid.Width = Unit.Percentage(100);
            webGrid.Height = Unit.Percentage(100);

            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.Browser = BrowserLevel.Xml;
            // Rows are delivered on demand, 50 at a time, instead of all at once.
            webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Manual;
            webGrid.DisplayLayout.RowsRange = 50;
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
            webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
            webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.Yes;
            webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
            // Row activation on the client calls getDetails, the function that BuildScript
            // registers.
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
            


        }
        void webGridInitializeLayout(object sender, LayoutEventArgs e)
        {
            // Every column is first made server-only, and then the columns to send to the client
            // are enabled one by one.
            e.Layout.Bands[0].DataKeyField = "Id";
            foreach (UltraGridColumn cell in e.Layout.Bands[0].Columns)
            {
                cell.ServerOnly = true;
            }
            int s = -1;

            // Id goes to the client but stays hidden, because getDetails reads it from the row to
            // build the details URL.
            UltraGridColumn c = e.Layout.Bands[0].Columns.FromKey("Id");
            c.ServerOnly = false;
            c.Hidden = true;

            // s starts at -1 and is incremented before each Move, which places Name, forename and
            // Email at positions 0, 1 and 2; their widths of 20, 40 and 40 percent add up to 100.
            c = e.Layout.Bands[0].Columns.FromKey("Name");
            c.HeaderText = MSG.GROUP_NAME;
            c.Width = Unit.Percentage(20);
            c.ServerOnly = false;
            s++;
            c.Move(s);

            c = e.Layout.Bands[0].Columns.FromKey("forename");
            c.HeaderText = MSG.EMPLOYEE;
            c.Width = Unit.Percentage(40);
            c.ServerOnly = false;
            s++;
            c.Move(s);

            c = e.Layout.Bands[0].Columns.FromKey("Email");
            c.HeaderText = MSG.EMAIL;
            c.Width = Unit.Percentage(40);
            c.ServerOnly = false;
            s++;
            c.Move(s);
            
        }

        private void BuildScript()
        {
            // The key "sb" keeps the script from being registered twice in one request.
            if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                // The row is found from the cell id that the grid passes in, and its hidden Id
                // value is escaped into the query string.
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('Id'); \n");
                sb.Append("var c = cell.getValue(); \n");
                sb.Append("url = 'AuthorizationGroupDetails.aspx'; \n");
                sb.Append("url += '?Id=' + escape(c); \n");
                sb.Append("parent.AuthorizationGroupDetails.location.href=url; \n");                
                sb.Append("} \n");
                sb.Append("</script> \n");

                Page.ClientScript.RegisterStartupScript(GetType(), "sb", sb.ToString());

            }
        }
    }
}
