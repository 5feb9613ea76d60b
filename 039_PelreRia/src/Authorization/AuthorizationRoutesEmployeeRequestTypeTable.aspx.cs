/*
 * Lists the authorization routes of one employee, chosen by the "Id" query string, in an
 * Infragistics grid, and opens the selected route in a sibling frame named
 * AuthorizationRoutesEmployeeAdministration. OnInit attaches the grid's layout and data-source
 * handlers. OnLoad creates the option manager and registers the client script getDetails, and on
 * the first request it also configures the grid and the form. When the grid asks for data,
 * LoadGrid fills it, or sends the frame to Dummy.aspx if no Id was given. Page state is kept in
 * Session under the class name, so two copies of this page open in one session share one entry.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ResourceManager;
using ResourceManager.Messages;
using BusinessRules.SystemTables;
using System.Data.SqlClient;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;
using PelreRia.Common.Classes;
using Calrinix.Ado;
using DataAccess.Common;
using Calrinix.Data.Interfaces;
using Calrinix.Data;

namespace PelreRia.Authorization
{
    public class AuthorizationRoutesEmployeeRequestTypeTable : clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected System.Web.UI.WebControls.Label lblUserMessage;
        protected WebImageButton btnAddNew;

        /// <summary>
        /// Built once per page instance from the ODBC connection string, then handed to
        /// SetupDataManagers during OnLoad.
        /// </summary>
        AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        /// <summary>
        /// Set in OnLoad by SetupDataManagers and read by webGrid_DataBound to turn title ids into
        /// names, so it is null until OnLoad has run.
        /// </summary>
        private IOptionManagerAdo optionManager;

        /// <summary>
        /// Reads back the state that SavePageStateToPersistenceMedium stored under the class name;
        /// if the session holds no such entry, the Session indexer yields null.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            // Change default page state data persistence from View State to Session
            return this.Session[this.GetType().Name];
        }

        /// <summary>
        /// HttpSessionState.Add overwrites an existing value with the same key, so each request
        /// replaces the previous state of this page.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // Change default page state data persistence from View State to Session
            Session.Add(this.GetType().Name, viewState);
        }

        protected override void OnInit(EventArgs e)
        {
            // The handlers are attached in OnInit so they are in place before the grid raises
            // InitializeLayout and InitializeDataSource later in the page lifecycle.
            base.OnInit(e);

            // Add InitializeLayout Event for the grid
            this.webGrid.InitializeLayout +=
                new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(
                    this.webGridInitializeLayout);

            // Add "InitializeDataSource" Event handler for upper grid
            this.webGrid.InitializeDataSource +=
                new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(
                    this.webGridInitializeDataSource);

        }

        /// <summary>
        /// Raised by the grid when it needs its data source; the data is fetched again through
        /// LoadGrid rather than kept in page state.
        /// </summary>
        private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            this.LoadGrid();
        }

        protected override void OnLoad(EventArgs e)
        {

            // The option manager is created before anything that may read it. The script is
            // registered on every request, postbacks included.
            base.OnLoad(e);

            //setting up data managers
            this.SetupDataManagers(adoManager);

            // build the client side event handlers
            BuildScript();

            // Grid and form settings are applied only on the first request, relying on page state
            // to carry them over on postbacks.
            if (!IsPostBack)
            {
                ConfigureGrid();
                ConfigureForm();
            }
        }
        
        /// <summary>
        /// This method sets up the data managers needed for this control
        /// </summary>
        /// <param name="adoManager"></param>
        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            //initiating the optionManager for option dropdownlist data binding
            optionManager = adoManager.getOptionManagerAdo();
        }//SetupDataManagers

        private void ConfigureForm()
        {
            // Convert.ToInt32 turns a missing Id into 0, and a non-numeric Id throws
            // FormatException. For example, Id=15 gives
            // "...AuthorizationRoutesEmployeeAdministration.aspx?EmployeeId=15&RequestTypeId=0",
            // which opens an empty route for that employee in the sibling frame.
            string ImgButtonClientClick = "parent.AuthorizationRoutesEmployeeAdministration.location.href=" +
                              "'AuthorizationRoutesEmployeeAdministration.aspx?EmployeeId=" +
                              Convert.ToInt32(Request.QueryString["Id"]) +
                              "&RequestTypeId=0';";

            WebImageButtonSetup(btnAddNew, BTN.NEW,
                                                       string.Format(TOOLTIP.ADD_NEW, MSG.ROUTE), false);
            btnAddNew.Attributes.Add("onclick", ImgButtonClientClick);

            titleLabel.Text = string.Format(MSG.SMTH_LIST, MSG.ROUTE);
            // The image is served by ResMgr.aspx from an embedded resource path, as are the grid
            // images set in ConfigureGrid.
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
            
        }
        /// <summary>
        /// The empty DataTable declared here is replaced when an Id is present. When the Id is
        /// missing or empty, the method returns before binding, so both the grid and lblUserMessage
        /// are left untouched.
        /// </summary>
        private void LoadGrid()
        {
            clsAuthorizationRouteEmployeeSet routesData = new clsAuthorizationRouteEmployeeSet();
            DataTable   authorizationRoutes             = new DataTable();

            // only get data if an EmployeeId was passed in the query string
            if (!string.IsNullOrEmpty(Request.QueryString["Id"]))
            {
                // A non-numeric Id throws FormatException here, and nothing in this method catches
                // it.
                routesData.EmployeeId = Convert.ToInt32(Request.QueryString["Id"]);
                authorizationRoutes = routesData.CreateTable();
            }
            else
            {
                // The script is written straight into the response and moves only this frame
                // (self) to the placeholder page.
                Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                return;
            }

            // set the grid
            webGrid.DataSource = authorizationRoutes;
            webGrid.DataBind();

            // show number of records retrieved
            lblUserMessage.Text = string.Format(MSG.RECORDS_SHOWN, authorizationRoutes.Rows.Count);

        }//LoadGrid()

        /// <summary>
        /// This procedure will set up a grid preset and initialize a grid
        /// </summary>
        private void ConfigureGrid()
        {
            // Loading Default Preset
            webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

            // The preset is loaded first, and the settings below override it. With Xml browser
            // level and Xml load-on-demand, rows are fetched in batches of RowsRange (30) rather
            // than all at once.
            webGrid.DisplayLayout.ViewType        = ViewType.Flat;
            webGrid.Width                         = Unit.Percentage(100);
            webGrid.Height                        = Unit.Percentage(100);
            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.Browser                       = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;
            webGrid.DisplayLayout.LoadOnDemand    = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Xml;
            webGrid.DisplayLayout.RowsRange       = 30;
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty; // prevents error in url image file: im_2_4.gif

            webGrid.DisplayLayout.StationaryMargins         = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderAndFooter;
            webGrid.DisplayLayout.GridLinesDefault          = UltraGridLines.Both;

            // Each image URL points to an embedded resource served through ResMgr.aspx.
            webGrid.DisplayLayout.ImageUrls.CollapseImage  = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage    = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending   = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending  = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            webGrid.DisplayLayout.ImageUrls.GroupDownArrow  = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow    = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage      = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            // Sorting runs in the browser on a single column chosen by a header click. A cell
            // click selects the whole row, which activates it and fires getDetails.
            webGrid.DisplayLayout.AllowSortingDefault       = AllowSorting.OnClient;
            webGrid.DisplayLayout.HeaderClickActionDefault  = HeaderClickAction.SortSingle;
            webGrid.DisplayLayout.SelectTypeRowDefault      = SelectType.Single;
            webGrid.DisplayLayout.CellClickActionDefault    = CellClickAction.RowSelect;

            // set client side event handlers
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        } // ConfigureGrid

        /// <summary>
        /// Every column starts as server-only, and only the columns listed below are sent to the
        /// browser. EmployeeId and RequestTypeId are sent but hidden because getDetails reads them
        /// from the row. The two visible columns split the width 50/50.
        /// </summary>
        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            // Set the Band Data Key
            e.Layout.Bands[0].DataKeyField = "EmployeeID";

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.ServerOnly = true;
            }

            UltraGridColumn column_;
            // Starts at -1 and is incremented before each Move, so RequestTypeColumnName lands at
            // position 0 and Name at position 1.
            int intTemp = -1;

            column_ = e.Layout.Bands[0].Columns.FromKey("EmployeeId");
            column_.ServerOnly = false; // send to DHTML Table
            column_.Hidden     = true;  // hides the column

            column_ = e.Layout.Bands[0].Columns.FromKey("RequestTypeId");
            column_.ServerOnly = false; // send to DHTML Table
            column_.Hidden     = true;  // hides the column
        
            column_ = e.Layout.Bands[0].Columns.FromKey("RequestTypeColumnName");
            column_.HeaderText = MSG.REQUEST_TYPE;
            column_.Width      = Unit.Percentage(50);
            column_.ServerOnly = false;
            intTemp++;
            column_.Move(intTemp);

            column_ = e.Layout.Bands[0].Columns.FromKey("Name");
            column_.HeaderText = MSG.AUTHORIZER;
            column_.Width      = Unit.Percentage(50);
            column_.ServerOnly = false;
            intTemp++;
            column_.Move(intTemp);

        } // webGridInitializeLayout

        /// <summary>
        /// Emits getDetails, whose name must match the grid's AfterRowActivateHandler. It reads the
        /// hidden EmployeeId and RequestTypeId cells of the activated row and loads the
        /// administration page in the sibling frame. For example, a row with 15 and 3 gives
        /// "UrlBase/Authorization/AuthorizationRoutesEmployeeAdministration.aspx?EmployeeId=15&amp;RequestTypeId=3".
        /// </summary>
        private void BuildScript()
        {
            // The "sb" key guard stops the script from being emitted twice within one request.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('EmployeeId'); \n");
                sb.Append("var e = cell.getValue(); \n"); //eid
                sb.Append("var cell = row.getCellFromKey('RequestTypeId'); \n");
                sb.Append("var r = cell.getValue(); \n"); //rtid

                sb.Append("url = '" + UrlBase + "/Authorization/AuthorizationRoutesEmployeeAdministration.aspx'; \n");
                sb.Append("url += '?EmployeeId=' + escape(e); \n");
                sb.Append("url += '&RequestTypeId=' + escape(r); \n");
                sb.Append("parent.AuthorizationRoutesEmployeeAdministration.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");

                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }
        /// <summary>
        /// Replaces numeric title ids in the "titleid" column with option names. The method exits
        /// when the grid has no columns, and it skips the loop when FindColumnIndex returns a
        /// negative index.
        /// </summary>
        protected void webGrid_DataBound(object sender, EventArgs e)
        {
            if (webGrid.Columns.Count == 0) return;

            int titleIdIndex = FindColumnIndex(webGrid, "titleid");

            if (webGrid.Rows != null && webGrid.Rows.Count > 0 && titleIdIndex > -1)
            {
                foreach (UltraGridRow row in webGrid.Rows)
                {
                    // The row's DataKey comes from the band's DataKeyField and must convert to a
                    // positive number for the row to be changed.
                    int EmployeeId = Convert.ToInt32(row.DataKey);
                    int TitleId = 0;
                    try
                    {
                        // A null cell value converts to 0, and text that is not a number is caught
                        // below. Either way TitleId stays 0, so the row keeps its original value.
                        TitleId = Convert.ToInt32(row.Cells[titleIdIndex].Value);
                    }
                    catch (FormatException)
                    {
                        // do nothing
                    }

                    if (EmployeeId > 0 && TitleId > 0)
                    {
                        // When no option matches the id, the cell keeps its numeric value.
                        OptionData title = optionManager.getOption(TitleId);
                        if (title != null)
                            row.Cells[titleIdIndex].Value = title.getName();
                    }
                }
            }
        }
    }
}
