/*
 * Lists one employee's holiday absences for a chosen holiday year in a grid, with entitlement,
 * taken, pending and remaining totals shown above it. On first load it fetches the data managers,
 * configures the grid and form, fills the year drop-down and then binds the grid; picking another
 * year posts back and rebinds. The selected year's ID in the drop-down, along with session values
 * for the employee and the valid holiday year, drives which rows are loaded. Activating a grid row
 * runs a registered client script that opens that absence in the sibling EmployeeHolidaysDetails
 * frame.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;

using DataAccess.Common;

using BusinessRules;
using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.IProfile;
using BusinessRules.SystemTables;

using ResourceManager;

using PelreRia.Common.Classes;
using PelreRia.Common;

using SystemSettings;

using clsAppConstant = SystemSettings.clsAppConstant;

using clsEmployeeHolidaysRequest = BusinessRules.SystemTables.clsEmployeeHolidaysRequest;
using MSG = ResourceManager.Messages;

#endregion

namespace PelreRia.EmployeeHolidays
{
 #region Class EmployeeHolidaysTable

 /// <summary>
 /// Represents the employee holidays list page
 /// </summary>
 public class EmployeeHolidaysTable : clsBasePage
 {
  #region Members

  /// <summary>
  /// The managers live only for one request; SetManagers fills them from the connection manager,
  /// and LoadGrid calls it again because postbacks skip the first-load setup.
  /// </summary>
  private IHolidayYearManagerAdo holidayYearManager;
  private IEmployeeHolidayYearManagerAdo employeeHolidayYearManager;
  private ISystemParametersManagerAdo paramManager;
  private IOptionManagerAdo optionManager;

  protected System.Web.UI.HtmlControls.HtmlForm form1;

  protected TitleLabel titleLabel;

  protected System.Web.UI.WebControls.Label lblNoHolidayYearsSetup;
  protected System.Web.UI.HtmlControls.HtmlTable tblMain;
  protected System.Web.UI.WebControls.Label lblSelectedYear;
  protected System.Web.UI.WebControls.DropDownList ddlSelectYear;

  protected UltraWebGrid webGrid;

  protected System.Web.UI.WebControls.Label lblUserMessage;

  protected System.Web.UI.WebControls.Label lblEntitlement;
  /// <summary>
  /// The txt-prefixed labels hold the computed day totals, while their lbl-prefixed partners hold
  /// the captions set in ConfigureForm.
  /// </summary>
  protected System.Web.UI.WebControls.Label txtEntitlement;
  protected System.Web.UI.WebControls.Label lblCarried;
  protected System.Web.UI.WebControls.Label txtCarried;
  protected System.Web.UI.WebControls.Label lblTaken;
  protected System.Web.UI.WebControls.Label txtTaken;
  protected System.Web.UI.WebControls.Label lblRemaining;
  protected System.Web.UI.WebControls.Label txtRemaining;
  protected System.Web.UI.WebControls.Label lblWaiting;
  protected System.Web.UI.WebControls.Label txtWaiting;

  protected WebImageButton btnAddNew;

  /// <summary>
  /// Created with each page instance from the ODBC connection string, so every request gets its own
  /// connection manager.
  /// </summary>
  private Calrinix.Ado.AdoConnectionManager ado = new Calrinix.Ado.AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());

  #endregion Members

  #region Methods

  protected override object LoadPageStateFromPersistenceMedium()
  {
   // View state is read back from Session rather than the page, keyed by the class name; on a
   // first visit nothing is stored and null is returned.
   return Session[this.GetType().Name];
  }

  protected override void SavePageStateToPersistenceMedium(object viewState)
  {
   // Because the key is the type name, every open copy of this page in one session shares and
   // overwrites a single saved view state.
   Session.Add(this.GetType().Name, viewState);
  }

  #region Event Handling

  protected override void OnInit(System.EventArgs e)
  {
   base.OnInit(e);
   
   // The year list is the only control that posts back on its own (AutoPostBack is set in
   // ConfigureForm), so this handler is what reloads the grid for a new year.
   this.ddlSelectYear.SelectedIndexChanged += new System.EventHandler(this.SelectYearSelectedIndexChanged);

   // InitializeLayout decides which columns reach the client and in what order; InitializeRow
   // restyles the status text of each bound row.
   this.webGrid.InitializeRow += new InitializeRowEventHandler(this.webGridInitializeRow); 
   this.webGrid.InitializeLayout += new InitializeLayoutEventHandler(this.webGridInitializeLayout);

   this.webGrid.PreRender += new EventHandler(webGrid_PreRender);
  }
  
  private void webGrid_PreRender(object sender, EventArgs e)
  {
  }

  protected override void OnLoad(System.EventArgs e)
  {
   base.OnLoad(e);
   // Runs on every request, postbacks included, so the getDetails function the grid calls on row
   // activation is always on the page.
   this.BuildScript();

   if (!this.Page.IsPostBack)
   {
    // Cleared first so LoadDDL starts from nothing; if the employee has no years, it stays null
    // and LoadGrid hides the add button.
    SessionManager.Instance.ValidHolidayYear = null;

    this.SetManagers(this.ado);
    
    this.ConfigureGrid();
    this.ConfigureForm();
    
    // LoadDDL must run before LoadGrid, because LoadGrid reads both the selected drop-down item
    // and the session year that LoadDDL sets.
    this.LoadDDL();
    this.LoadGrid();

    // An empty year list replaces the whole main table with a message; the grid was already loaded
    // but is never shown.
    if (this.ddlSelectYear.Items.Count == 0)
    {
     this.lblNoHolidayYearsSetup.Visible = true;
     this.lblNoHolidayYearsSetup.Text = ResourceManager.Messages.ERROR.NO_HOLIDAY_YEAR_ASSIGNED;
     this.tblMain.Visible = false;
     return;
    }

    // A non-empty "book" parameter makes the details frame open at once on a new entry, using
    // DateNothing as the start date.
    if (Request.Params["book"] != null && Request.Params["book"] != "")
    {
     Response.Write("<script>parent.EmployeeHolidaysDetails.location.href='EmployeeHolidaysDetails.aspx?StartDate=" + this.DateNothing + "';</script>");
    }
   }
  }

  #endregion Event Handling
  #region Methods for data handling

  private void SetManagers(Calrinix.Ado.AdoConnectionManager ado)
  {    
   this.holidayYearManager = ado.getHolidayYearManagerAdo();
   this.employeeHolidayYearManager = ado.getEmployeeHolidayYearManagerAdo();
   this.paramManager = ado.getSystemParametersManagerAdo();
   this.optionManager = ado.getOptionManagerAdo();
  }

  private void LoadGrid()
  {
   // Repeated here because on a postback OnLoad skips SetManagers, and the manager fields would
   // otherwise be null.
   this.SetManagers(this.ado);

   double nTakenEntitlement;
   double nWaitingEntitlement;
   double nRemainingEntitlement;

   DataTable dtEmployeeAbsences = null;

   clsEmployeeHolidaysSet employeesHolidayset = new clsEmployeeHolidaysSet();
   employeesHolidayset.OrderBy = "StartDate DESC";

   clsIProfile profile;
   string sEvent;
   string url;
    
   // A session year with a YearNo shows the add button; without one the employee ID is set to -1
   // and the button is hidden and disabled.
   if (SessionManager.Instance.ValidHolidayYear != null && !String.IsNullOrEmpty(SessionManager.Instance.ValidHolidayYear.YearNo))
   {
    profile = ApplicableProfile;

    employeesHolidayset.EmployeeId = SessionManager.Instance.SelectedEmployeeId;
    employeesHolidayset.ValidHolidayYear = SessionManager.Instance.ValidHolidayYear;

    // Profiles that may update holidays get the plain New caption; other profiles get the Book
    // Holiday caption.
    sEvent = profile.AllowHolidaysUpdate ? MSG.BTN.NEW : MSG.BTN.BOOK_HOLIDAY;
    base.WebImageButtonSetup(btnAddNew, sEvent, sEvent, false);

    this.btnAddNew.Enabled    = true;
    this.btnAddNew.Visible    = true;

    // Only profiles allowed to request get a click handler, which opens an empty details form in
    // the sibling frame.
    if( ApplicableProfile.AllowRequest)
    {
     url = "parent.EmployeeHolidaysDetails.location.href='EmployeeHolidaysDetails.aspx?StartDate=" + this.DateNothing + "';";
     this.btnAddNew.Attributes.Add("onclick", url);
    }
   }
   else
   {
    employeesHolidayset.EmployeeId = -1; 
    
    this.btnAddNew.Enabled    = false;
    this.btnAddNew.Visible    = false;
    this.btnAddNew.Appearance.Style.Cursor = Cursors.Default;
    this.btnAddNew.Attributes.Remove("onclick");
   }

   Calrinix.Data.HolidayYearData yearProfile = null;
   if (this.ddlSelectYear.SelectedItem != null)
   {
    // The item value is the year ID placed there by PopulateHolidayYearComboBox, so this yields
    // the year's start and end dates.
    yearProfile = this.holidayYearManager.getHolidayYear(Convert.ToInt32(this.ddlSelectYear.SelectedItem.Value));
   }

   // Both absence types are looked up by name; if either is missing or has a non-positive ID, no
   // query runs and the grid and totals are left as they were.
   Calrinix.Data.OptionData bankHolidayOption = this.optionManager.getOptionFromName("Bank Holiday");
   Calrinix.Data.OptionData holidayOption = this.optionManager.getOptionFromName("Holiday");

   if (yearProfile != null && bankHolidayOption != null && bankHolidayOption.getID() > 0
    && holidayOption != null && holidayOption.getID() > 0)
   {
    // The query takes the employee ID straight from the session together with the chosen year's
    // date range, the bank-holiday setting and both option IDs.
    dtEmployeeAbsences = employeesHolidayset.GetEmployeeHolidays(SessionManager.Instance.EmployeeId,
     yearProfile.getStartDate(), yearProfile.getEndDate(), this.AreBankHolidaysInEntitlement(this.paramManager),
     Convert.ToInt32(bankHolidayOption.getID()), Convert.ToInt32(holidayOption.getID()));
    dtEmployeeAbsences.DefaultView.Sort = "StartDate DESC";

    nTakenEntitlement = 0;
    nWaitingEntitlement = 0;
    nRemainingEntitlement = 0;

    if (dtEmployeeAbsences != null && dtEmployeeAbsences.Rows.Count > 0)
    {
     webGrid.DataSource = dtEmployeeAbsences.DefaultView;
     webGrid.DataBind();

     this.lblUserMessage.Text = String.Format(MSG.MSG.RECORDS_SHOWN, dtEmployeeAbsences.Rows.Count);

     // Create remaining entitlement subsection
     if (SessionManager.Instance.ValidHolidayYear != null && !String.IsNullOrEmpty(SessionManager.Instance.ValidHolidayYear.YearNo))
     {
      clsEmployeeHolidaysRequest currentRequest;

      // Entitlement is read for the start date of the holiday year chosen in the drop-down.
      // Taken and pending come from rows within the chosen year's dates.
      double nTotalEntitlement = this.employeeHolidayYearManager.getHolidayEntitlement(SessionManager.Instance.EmployeeId, yearProfile.getStartDate());

      this.txtEntitlement.Text = nTotalEntitlement.ToString();

      // For example, with an entitlement of 25 and rows of 3 days unpersisted, 2 days authorised
      // and 1 day pending, taken is 5, waiting is 1 and remaining is 20; pending days are not
      // subtracted.
      foreach (DataRow row in dtEmployeeAbsences.Rows)
      {
       // Rows in the Added state are skipped; if every row is Added, the totals keep their earlier
       // text.
       if (row.RowState != DataRowState.Added)
       {
        // A request object is built from each row's elasid and start date to find whether a stored
        // request exists and what its status is.
        currentRequest = new clsEmployeeHolidaysRequest((int)row["elasid"], Convert.ToDateTime(row["StartDate"]));

        if (!currentRequest.IsPersisted)
        {
         // Absences that have no stored request count as taken straight away.
         nTakenEntitlement += (double)row["durationdays"];
        }
        else
        {
         // A stored request counts toward waiting while pending and toward taken once authorised;
         // any other status, such as refused or cancelled, adds nothing.
         if (currentRequest.RequestStatusType.IsPending)
          nWaitingEntitlement += (double)row["durationdays"];

         if (currentRequest.RequestStatusType.IsAuthorised)
          nTakenEntitlement += (double)row["durationdays"];
        }

        // The labels are rewritten after each counted row, so they end up showing the totals as of
        // the last non-Added row.
        this.txtTaken.Text = nTakenEntitlement.ToString();
        this.txtWaiting.Text = nWaitingEntitlement.ToString();

        // The (double) casts above are unboxing casts, so the durationdays column must hold
        // doubles exactly or the cast throws.
        nRemainingEntitlement = nTotalEntitlement - nTakenEntitlement;
        this.txtRemaining.Text = nRemainingEntitlement.ToString();
       }
      }
     }
    }
    else
    {
     // The entitlement label is not cleared here, so it keeps any value shown for an earlier year.
     this.webGrid.Rows.Clear();
     this.txtTaken.Text = String.Empty;
     this.txtWaiting.Text = String.Empty;
     this.txtRemaining.Text = String.Empty;
     this.lblUserMessage.Text = MSG.MSG.NO_HOLIDAY_RECORDS;
    }
   }
  }


  private void LoadDDL()
  {
   clsEmployeeHolidayYearsSet employeesHolidayYearset = new clsEmployeeHolidayYearsSet();  

   // The list is filled first and then the item for today's holiday year is selected, so the grid
   // opens on the current year when the employee has one.
   this.PopulateHolidayYearComboBox();
   this.SetHolidayYearCombo();

   if (ddlSelectYear.Items.Count == 0)
   {
    // With no years, the list is disabled at a fixed width and the add button is disabled as well.
    ddlSelectYear.Width  = System.Web.UI.WebControls.Unit.Pixel(100);
    ddlSelectYear.Enabled = false;
    btnAddNew.Enabled    = false;

    return;
   }

   // ListItem.ToString returns the item text, so YearNo holds the year's display name rather than
   // its ID.
   string yearValue = ddlSelectYear.SelectedItem.ToString();

   if (!String.IsNullOrEmpty(yearValue))
   {
    SessionManager.Instance.ValidHolidayYear = new clsValidHolidayYear();
    SessionManager.Instance.ValidHolidayYear.Profile = new clsValidTable();
    SessionManager.Instance.ValidHolidayYear.YearNo = yearValue;
   }
  }

  private void SetHolidayYearCombo()
  {    
   // This asks for the holiday year that contains the current date; if there is none, the
   // drop-down keeps its default selection.
   Calrinix.Data.HolidayYearData yearProfile = this.holidayYearManager.getHolidayYear(DateTime.Now);
   
   if (yearProfile != null)
   {
    this.SetSelectedComboItem(this.ddlSelectYear, yearProfile.getID());
   }
  }

  private void PopulateHolidayYearComboBox()
  {
   ArrayList list = this.holidayYearManager.getEmployeeYears(SessionManager.Instance.SelectedEmployeeId);

   if (list != null && list.Count > 0)
   {
    foreach (Calrinix.Data.HolidayYearData profile in list)
    {
     // The text is the year name shown to the user, and the value is its numeric ID, which
     // LoadGrid later converts back with Convert.ToInt32.
     this.ddlSelectYear.Items.Add(new System.Web.UI.WebControls.ListItem(profile.getName(), profile.getID().ToString()));
    }
   }
  }

  #endregion Methods for data handling

  #region WebGrid Methods

  private void ConfigureGrid()
  {
   // The preset is loaded first so that the settings below override it.
   webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

   webGrid.DisplayLayout.ViewType = ViewType.Flat;

   // With Id as the data key, each client row's DataKey is the Id that getDetails puts into the
   // details URL.
   webGrid.Bands[0].DataKeyField = "Id";

   webGrid.Width  = System.Web.UI.WebControls.Unit.Percentage(100);
   webGrid.Height = System.Web.UI.WebControls.Unit.Percentage(100);

   webGrid.DisplayLayout.ImageUrls.CollapseImage   = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
   webGrid.DisplayLayout.ImageUrls.ExpandImage    = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
   webGrid.DisplayLayout.ImageUrls.CurrentRowImage  = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
   webGrid.DisplayLayout.ImageUrls.SortAscending   = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
   webGrid.DisplayLayout.ImageUrls.SortDescending   = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
   webGrid.DisplayLayout.ImageUrls.GroupDownArrow   = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
   webGrid.DisplayLayout.ImageUrls.GroupUpArrow     = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
   webGrid.DisplayLayout.ImageUrls.BlankImage      = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

   webGrid.DisplayLayout.RowHeightDefault     = System.Web.UI.WebControls.Unit.Pixel(20);
   webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
   webGrid.DisplayLayout.StationaryMargins     = StationaryMargins.HeaderAndFooter;

   webGrid.DisplayLayout.GridLinesDefault      = UltraGridLines.Both;
   // Sorting happens in the browser, so clicking a header does not post back or call LoadGrid
   // again.
   webGrid.DisplayLayout.AllowSortingDefault    = AllowSorting.OnClient;
   webGrid.DisplayLayout.HeaderClickActionDefault  = HeaderClickAction.SortSingle;
   webGrid.DisplayLayout.SelectTypeRowDefault    = SelectType.Single;
   webGrid.DisplayLayout.CellClickActionDefault   = CellClickAction.RowSelect;
   // This client handler name must match the function that BuildScript registers.
   webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails"; 
  }

  private void ConfigureForm()
  {
   this.titleLabel.Text = String.Format(MSG.MSG.SMTH_LIST, MSG.MSG.EMPLOYEE_HOLIDAYS);
   this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";

   this.lblTaken.Text    = MSG.MSG.TAKEN + " ";
   this.lblEntitlement.Text  = MSG.MSG.ENTITLEMENT + " ";
   this.lblWaiting.Text   = MSG.MSG.PANDING_AUTHORISATION + " ";
   this.lblCarried.Text   = MSG.MSG.CARRIED_FORWARD + " ";
   this.lblSelectedYear.Text = MSG.MSG.SELECTED_YEAR;
   // AutoPostBack makes choosing another year post back at once, which fires
   // SelectYearSelectedIndexChanged.
   this.ddlSelectYear.AutoPostBack = true;
  }


  protected void SelectYearSelectedIndexChanged(object sender, EventArgs e)
  {
   if (this.Page.IsPostBack)
   {
    // On a year change, the details frame is pointed at a dummy page so it stops showing an
    // absence from the previous year.
    Response.Write("<script>parent.EmployeeHolidaysDetails.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");
   }

   // The session YearProfile gets the year's name, the item's text.
   string itemText = this.ddlSelectYear.SelectedItem.ToString();
   
   // ValidHolidayYear is not changed here; LoadGrid takes the new year's dates from the drop-down
   // value instead.
   SessionManager.Instance.YearProfile = itemText;
   this.LoadGrid();
  }

  #endregion WebGrid Methods
  #region WebGrid Events

  private void webGridInitializeLayout(object sender, LayoutEventArgs e)
  {
   e.Layout.Bands[0].DataKeyField = "Id";   

   // Every column is made server-only first, so only the columns switched back below are sent to
   // the browser.
   foreach (UltraGridColumn gridColumn in e.Layout.Bands[0].Columns)
   {
    gridColumn.ServerOnly = true;
   }

   int i = -1;
   UltraGridColumn column;

   // elasid and RequestID are sent to the client but hidden; getDetails reads RequestID from the
   // row when building its URL.
   column = e.Layout.Bands[0].Columns.FromKey("elasid");
   column.ServerOnly = false;
   column.Hidden = true;

   column = e.Layout.Bands[0].Columns.FromKey("RequestID");
   column.ServerOnly = false;
   column.Hidden = true;     

   column = e.Layout.Bands[0].Columns.FromKey("StartDate");
   column.HeaderText   = MSG.MSG.START_DATE;
   column.Header.Style.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
   column.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
   column.Width    = System.Web.UI.WebControls.Unit.Pixel(70);
   // The date format set here is what the client reads as MaskedValue in getDetails and passes on
   // as StartDate.
   column.Format   = clsAppConstant.DATE_SHORT;
   column.ServerOnly   = false;
   ++i;
   // The counter starts at -1, so the columns move to positions 0 to 5 in this order: start, end,
   // days, notes, status, manager.
   column.Move(i);

   column = e.Layout.Bands[0].Columns.FromKey("EndDate");
   column.HeaderText   = MSG.MSG.END_DATE;
   column.Header.Style.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
   column.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
   column.Width    = System.Web.UI.WebControls.Unit.Pixel(70);
   column.Format   = clsAppConstant.DATE_SHORT;
   column.ServerOnly  = false;
   ++i;
   column.Move(i);

   column = e.Layout.Bands[0].Columns.FromKey("durationdays");
   column.HeaderText  = MSG.MSG.TAKEN;
   column.Header.Style.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
   column.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
   column.Width   = System.Web.UI.WebControls.Unit.Pixel(45);
   column.ServerOnly   = false;
   ++i;
   column.Move(i);

   column = e.Layout.Bands[0].Columns.FromKey("notes");
   column.HeaderText  = MSG.MSG.COMMENTS;
   // The notes column takes the width the fixed-width columns leave over.
   column.Width   = System.Web.UI.WebControls.Unit.Percentage(100);
   column.ServerOnly   = false;
   ++i;
   column.Move(i);

   column = e.Layout.Bands[0].Columns.FromKey("RequestStatusColumnName");
   column.HeaderText  = MSG.MSG.STATUS;
   column.Width   = System.Web.UI.WebControls.Unit.Pixel(70);
   column.ServerOnly   = false;
   ++i;
   column.Move(i);

   column = e.Layout.Bands[0].Columns.FromKey("Manager");
   column.HeaderText  = MSG.MSG.AUTHORIZER;
   column.Width   = System.Web.UI.WebControls.Unit.Pixel(70);
   column.ServerOnly   = false;
   ++i;
   column.Move(i);
  }
  

  private void webGridInitializeRow(object sender, RowEventArgs e)
  { 
   // The cell text is compared with the enum value names. Refused and cancelled statuses are
   // struck through, and pending is bolded; once text is wrapped in tags it can no longer match a
   // later check.
   if (e.Row.Cells.FromKey("RequestStatusColumnName").Text == clsRequestStatusType.Values.AUTHORISE_REFUSED.ToString())
   {
    string str = e.Row.Cells.FromKey("RequestStatusColumnName").Text;
    e.Row.Cells.FromKey("RequestStatusColumnName").Text = "<s>" + str + "</s>";
   }

   if (e.Row.Cells.FromKey("RequestStatusColumnName").Text == clsRequestStatusType.Values.CANCELLED.ToString())
   {
    string str = e.Row.Cells.FromKey("RequestStatusColumnName").Text;
    e.Row.Cells.FromKey("RequestStatusColumnName").Text = "<s>" + str + "</s>";
   }
     
   if (e.Row.Cells.FromKey("RequestStatusColumnName").Text == clsRequestStatusType.Values.PENDING_AUTHORISATION.ToString())
   {
    string str = e.Row.Cells.FromKey("RequestStatusColumnName").Text;
    e.Row.Cells.FromKey("RequestStatusColumnName").Text = "<b>" + str + "</b>"; 
   }
  }

  #endregion WebGrid Events
  #region ScriptBuilder

  private void BuildScript()
  {
   // The "sb" key registers the function only once per page render, even if BuildScript is called
   // again.
   if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
   {
    StringBuilder sb = new StringBuilder();

    sb.Append("<script> \n");
    sb.Append("function getDetails(gridName, cellId) \n");
    sb.Append("{ \n");

    // The row is found from the activated cell's ID, and its start date, data key and request ID
    // are read to build the details URL.
    sb.Append("var row = igtbl_getRowById(cellId); \n");
    sb.Append("var cell = row.getCellFromKey('StartDate'); \n");
    sb.Append("var c = cell.MaskedValue; \n");

    sb.Append("var id = row.DataKey; \n");

    sb.Append("cell = row.getCellFromKey('RequestID'); \n");
    sb.Append("var requestId = cell.getValue(); \n");

    sb.Append("url = 'EmployeeHolidaysDetails.aspx'; \n");
    sb.Append("url += '?StartDate=' + escape(c); \n");
    sb.Append("url += '&Id=' + escape(id); \n");
    sb.Append("url += '&requestId=' + escape(requestId); \n");

    // Loading the sibling frame is how row activation opens the details for that absence; each
    // value in the query string is escaped.
    sb.Append("parent.EmployeeHolidaysDetails.location.href=url; \n");
    sb.Append("} \n");
    sb.Append("</script> \n");

    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
   }
  }

  #endregion ScriptBuilder

  #endregion Methods
 }

 #endregion Class EmployeeHolidaysTable
}
