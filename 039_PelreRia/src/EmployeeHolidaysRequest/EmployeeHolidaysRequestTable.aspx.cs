/*
 * Lists the holiday requests that the signed-in employee handles, in an Infragistics grid, and
 * opens the chosen request's details in a sibling frame. LoadGrid runs from the grid's
 * InitializeDataSource event and fetches requests either for the employee as HR or as authorizer.
 * webGridInitializeLayout then hides every data column and reveals a fixed set in a fixed order.
 * Clicking a row runs the client function getDetails, which BuildScript registers, and that
 * function reads the hidden Id cell. Page view state is kept in Session rather than in the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelreRia.Common;
using PelreRia.Common.Classes;
using Infragistics.WebUI.UltraWebGrid;
using BusinessRules.SystemTables;

namespace PelreRia.EmployeeHolidaysRequest
{
public class EmployeeHolidaysRequestTable : clsBasePage
{
    protected HtmlForm Form1;
    protected TitleLabel titleLabel;
    protected UltraWebGrid webGrid;
    protected Label lblUserMessage;

    /// <summary>
    /// View state is read from Session under the page's class name.
    /// SavePageStateToPersistenceMedium writes under the same key, so two open copies of this page
    /// in one session share one stored state.
    /// </summary>
    protected override object LoadPageStateFromPersistenceMedium()
    {
        return Session[this.GetType().Name]; 
    }
    
    protected override void SavePageStateToPersistenceMedium(object viewState)
    {
        Session.Add(this.GetType().Name, viewState);
    }
    
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // The handlers are attached in OnInit so they are in place before the grid raises its
        // data-source and layout events later in the page cycle.
        webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
        webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
        webGrid.PreRender += new EventHandler(webGrid_PreRender);
    }

    private void webGrid_PreRender(object sender, EventArgs e)
    {
        System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
        int Rows = 0;
        if (webGrid.Rows.Count > 0)
        {
            Rows = 0;
        }
    }

    /// <summary>
    /// The grid raises this event whenever it needs data, including on postbacks. In this class,
    /// this handler is the only caller of LoadGrid.
    /// </summary>
    private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
    {
        LoadGrid();
    }

    /// <summary>
    /// Event handler for when the page loads.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Build and register JS script function
        BuildScript();
        //
        if (!this.Page.IsPostBack)
        {
            // The grid preset and the title are applied only on the first request; postbacks do
            // not run them again here.
            ConfigureGrid();
            ConfigureForm();
        }
    }

    private void ConfigureForm()
    {
        //set title
        titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.HOLIDAY_REQUESTS);
        titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
    }

    /// <summary>
    /// Loads the Grid
    /// </summary>
    private void LoadGrid()
    {
        DataTable dtHolidayDays;
        clsEmployeeHolidaysRequestSet oHolidaysRequest = new clsEmployeeHolidaysRequestSet();

        //check if to show requests depending on HR or Line Manager rights
        if (SystemSettings.clsAppConfig.TwoStageHolidayProcessAuthorization &&
            ((new BusinessRules.IUsers.clsUser(SessionManager.Instance.IUserId).Profile).ProfileType.IsHR))
            oHolidaysRequest.HRId = SessionManager.Instance.IUsers.Employee.Id;
        else
            oHolidaysRequest.AuthorizerId = SessionManager.Instance.IUsers.Employee.Id;

        dtHolidayDays = oHolidaysRequest.CreateTableRequest();
        //
        if ((dtHolidayDays != null) && (dtHolidayDays.Rows.Count > 0))
        {
            webGrid.DataSource = dtHolidayDays;
            webGrid.DataBind();

            lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dtHolidayDays.Rows.Count);
        }
        else
            lblUserMessage.Text = ResourceManager.Messages.MSG.NO_HOLIDAY_REQUESTS;
    }

    /// <summary>
    /// Configures the grids appearance and behavior settings.
    /// </summary>
    private void ConfigureGrid()
    {
        // The preset is applied first, so every explicit setting assigned below overrides the
        // preset's value for the same property.
        webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
        webGrid.DisplayLayout.ViewType = ViewType.Flat;
        webGrid.Width = Unit.Percentage(100);
        webGrid.Height = Unit.Percentage(100);
        webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
        webGrid.Browser = BrowserLevel.Xml;
        webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
        // With XML load-on-demand, rows reach the client in batches of 50 instead of all at once.
        webGrid.DisplayLayout.RowsRange = 50;
        //Initializes the image URLS'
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
        //
        //Set the selection adn click action
        webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
        webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
        webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
        webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;

        //js event
        webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
    }

    /// <summary>
    /// Every column of the first band is first made server-only so it never reaches the client. The
    /// columns below are then re-enabled and moved one by one, with oposition starting at -1 so the
    /// first shown column lands at 0. With two-stage on, the order is stage 0, employee 1, start 2,
    /// end 3, status 4, note 5; without it, the employee column is 0 and the note column is 4.
    /// </summary>
    private void webGridInitializeLayout(object sender, LayoutEventArgs e)
    {
        //Hide all columns
        foreach (UltraGridColumn oColumn in e.Layout.Bands[0].Columns)
            oColumn.ServerOnly = true;

        int oposition = -1;
        UltraGridColumn oColumn1;


        //
        oColumn1 = e.Layout.Bands[0].Columns.FromKey("Id");
        oColumn1.ServerOnly = false;
        oColumn1.Hidden = true;

        //Stage for two stage process only
        if (SystemSettings.clsAppConfig.TwoStageHolidayProcessAuthorization)
        {
            //
            oColumn1 = e.Layout.Bands[0].Columns.FromKey("AuthorisationRequestStage");
            oColumn1.HeaderText = ResourceManager.Messages.MSG.REQUEST_STAGE;
            oColumn1.Width = Unit.Pixel(100);
            oColumn1.ServerOnly = false;
            oposition++;
            oColumn1.Move(oposition);
        }

        //
        oColumn1 = e.Layout.Bands[0].Columns.FromKey("EmployeeFullNameColumnName");
        oColumn1.HeaderText = ResourceManager.Messages.MSG.EMPLOYEE;
        oColumn1.Width = Unit.Percentage(40);
        oColumn1.ServerOnly = false;
        oposition++;
        oColumn1.Move(oposition);

        //
        oColumn1 = e.Layout.Bands[0].Columns.FromKey("StartDate");
        oColumn1.HeaderText = ResourceManager.Messages.MSG.START_DATE;
        oColumn1.Header.Style.HorizontalAlign = HorizontalAlign.Right;
        //set format
        oColumn1.CellStyle.HorizontalAlign = HorizontalAlign.Right;
        oColumn1.Width = Unit.Pixel(65);
        oColumn1.Format = SystemSettings.clsAppConstant.DATE_SHORT;
        oColumn1.ServerOnly = false;
        oposition++;
        oColumn1.Move(oposition);

        //
        oColumn1 = e.Layout.Bands[0].Columns.FromKey("EndDate");
        oColumn1.HeaderText = ResourceManager.Messages.MSG.END_DATE;
        oColumn1.Header.Style.HorizontalAlign = HorizontalAlign.Right;
        //set format
        oColumn1.CellStyle.HorizontalAlign = HorizontalAlign.Right;
        oColumn1.Width = Unit.Pixel(65);
        oColumn1.Format = SystemSettings.clsAppConstant.DATE_SHORT;
        oColumn1.ServerOnly = false;
        oposition++;
        oColumn1.Move(oposition);

        //
        oColumn1 = e.Layout.Bands[0].Columns.FromKey("RequestStatusTypeColumnName");
        oColumn1.HeaderText = ResourceManager.Messages.MSG.STATUS;
        oColumn1.Width = Unit.Pixel(75);
        oColumn1.ServerOnly = false;
        oposition++;
        oColumn1.Move(oposition);

        //
        oColumn1 = e.Layout.Bands[0].Columns.FromKey("Note");
        oColumn1.HeaderText = ResourceManager.Messages.MSG.NOTE;
        oColumn1.Width = Unit.Percentage(60);
        oColumn1.ServerOnly = false;
        oposition++;
        oColumn1.Move(oposition);
    }

    /// <summary>
    /// Builds and registers the javascript function.
    /// </summary>
    private void BuildScript()
    {
        // The key check keeps the function from being registered twice within the same request.
        if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<script> \n");
            sb.Append("function getDetails(gridName, cellId) \n");
            sb.Append("{ \n");
            // The activated cell id leads to its row, and the row's hidden Id value is escaped
            // into the query string. The details page then loads in the parent's
            // EmployeeHolidaysRequestDetails frame, so this page only works inside a frameset that
            // has a frame by that name.
            sb.Append("var row = igtbl_getRowById(cellId); \n");
            sb.Append("var cell = row.getCellFromKey('Id'); \n");
            sb.Append("var c = cell.getValue(); \n");
            sb.Append("url = 'EmployeeHolidaysRequestDetails.aspx'; \n");
            sb.Append("url += '?Id=' + escape(c); \n");
            sb.Append("parent.EmployeeHolidaysRequestDetails.location.href=url; \n");
            sb.Append("} \n");
            sb.Append("</script> \n");

            Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
        }
    }
}
}
