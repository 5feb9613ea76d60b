// ReSharper disable InconsistentNaming
// ReSharper disable ConvertPropertyToExpressionBody

namespace PelreRia.EmployeeHolidaysRequest
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Data;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Calrinix.Ado;
    using Calrinix.Data.Interfaces;
    using BusinessRules.Common;
    using BusinessRules.Employee;
    using Common.Classes;
    using DataAccess.Authorization;
    using DataAccess.Common;
    using Infragistics.WebUI.UltraWebGrid;
    using Infragistics.WebUI.WebDataInput;
    using ResourceManager;
    using ResourceManager.Messages;
    using SystemSettings;

    #endregion

    /// <summary>
    ///   Holidays List Page
    /// </summary>
    public class EmployeeHolidaysRequestGrid : clsBasePage
    {
        #region Fields

        /// <summary>
        /// The database connection manager.
        /// </summary>
        private readonly AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());

        /// <summary>
        /// This manager is set up in OnLoad and read by HolidayYearAssigned to decide whether the
        /// grid is shown.
        /// </summary>
        private IEmployeeHolidayYearManagerAdo employeeHolidayYearManager;

        /// <summary>
        /// The page form.
        /// </summary>
        protected HtmlForm form1;

        /// <summary>
        /// The page title.
        /// </summary>
        protected TitleLabel titleLabel;

        /// <summary>
        /// The label shown when no holiday years are set up.
        /// </summary>
        protected Label lblNoHolidayYearsSetup;

        /// <summary>
        /// The main layout table.
        /// </summary>
        protected HtmlTable tblMain;

        /// <summary>
        /// The holiday requests grid.
        /// </summary>
        protected UltraWebGrid webGrid;

        /// <summary>
        /// The user message label.
        /// </summary>
        protected Label lblUserMessage;

        /// <summary>
        /// The add new request button.
        /// </summary>
        protected WebImageButton btnAddNew;

        #endregion

        #region Overridden Methods

        /// <summary>
        ///   Loads the state of the saved view.
        /// </summary>
        /// <returns> The View state </returns>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            // View state is held in the session under the page's type name, so every window of
            // this page shares one entry.
            return Session[this.GetType().Name];
        }

        /// <summary>
        ///   Saves the state of the view.
        /// </summary>
        /// <param name="viewState"> State of the view. </param>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(this.GetType().Name, viewState);
        }

        #endregion

        #region Utility Methods

        /// <summary>
        ///   Sets up the data managers.
        /// </summary>
        private void SetupDataManagers()
        {
            this.employeeHolidayYearManager = this.adoManager.getEmployeeHolidayYearManagerAdo();
        }

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        protected void Page_Load(EventArgs e)
        {
            // These texts are set on every load; on a first load ConfigureForm then runs
            // WebImageButtonSetup on the same button.
            this.btnAddNew.ToolTip = "Add New Holiday Request";
            this.btnAddNew.Text = "Book Holiday";
        }

        /// <summary>
        /// Handles the <see cref="Control.Init"/> event. Attaches event handlers
        /// </summary>
        /// <param name="e">
        /// An <see cref="EventArgs"/> object that contains the event data. 
        /// </param> 
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Initialize System Events
            this.webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(this.webGrid_InitializeDataSource);
            // Data comes through InitializeDataSource, so the grid asks for its rows itself,
            // including on postbacks and load-on-demand requests.
            this.webGrid.InitializeLayout += new InitializeLayoutEventHandler(this.webGrid_InitializeLayout);
        }

        /// <summary>
        /// Handles the InitializeLayout event of the webGrid control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="Infragistics.WebUI.UltraWebGrid.LayoutEventArgs"/> instance containing the event data.
        /// </param>
        private void webGrid_InitializeLayout(object sender, LayoutEventArgs e)
        {
            // The Id column is the row key and is kept on the client but hidden, because the
            // getDetails script reads it from the active row.
            e.Layout.Bands[0].DataKeyField = "Id";

            foreach (UltraGridColumn dataColumn in e.Layout.Bands[0].Columns)
            {
                dataColumn.ServerOnly = true;
            }

            // columnOrder starts at -1 so StartDate is moved to position 0. Id is not moved, only
            // hidden.
            int columnOrder = -1;

            // Column setup
            UltraGridColumn uwgcId = e.Layout.Bands[0].Columns.FromKey("Id");
            uwgcId.ServerOnly = false;
            uwgcId.Hidden = true;

            // Column setup
            UltraGridColumn uwgcStartDate =
                e.Layout.Bands[0].Columns.FromKey("StartDate");
            uwgcStartDate.HeaderText = MSG.START_DATE;
            uwgcStartDate.Width = Unit.Percentage(20);
            uwgcStartDate.Header.Style.HorizontalAlign = HorizontalAlign.Center;
            uwgcStartDate.CellStyle.HorizontalAlign = HorizontalAlign.Center;
            uwgcStartDate.ServerOnly = false;
            columnOrder++;
            uwgcStartDate.Move(columnOrder);

            // Column setup
            UltraGridColumn uwgcEndDate =
                e.Layout.Bands[0].Columns.FromKey("EndDate");
            uwgcEndDate.HeaderText = MSG.END_DATE;
            uwgcEndDate.Width = Unit.Percentage(20);
            uwgcEndDate.ServerOnly = false;
            columnOrder++;
            uwgcEndDate.Move(columnOrder);

            // Column setup
            UltraGridColumn uwgcDurationDays =
                e.Layout.Bands[0].Columns.FromKey("DurationDays");
            uwgcDurationDays.HeaderText = MSG.TAKEN;
            uwgcDurationDays.Width = Unit.Percentage(20);

            uwgcDurationDays.ServerOnly = false;
            columnOrder++;
            uwgcDurationDays.Move(columnOrder);

            UltraGridColumn uwgcRequestStatusType =
                e.Layout.Bands[0].Columns.FromKey("RequestStatusTypeId");
            uwgcRequestStatusType.HeaderText = MSG.REQUEST_STATUS;
            uwgcRequestStatusType.Width = Unit.Percentage(20);
            uwgcRequestStatusType.ServerOnly = false;
            columnOrder++;
            uwgcRequestStatusType.Move(columnOrder);

            // Column setup
            UltraGridColumn uwgcManagerId =
                e.Layout.Bands[0].Columns.FromKey("ManagerId");
            uwgcManagerId.HeaderText = MSG.AUTHORIZER;
            uwgcManagerId.Width = Unit.Percentage(20);
            uwgcManagerId.ServerOnly = false;
            columnOrder++;
            uwgcManagerId.Move(columnOrder);
        }

        /// <summary>
        /// Handles the InitializeDataSource event of the webGrid control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridEventArgs"/> instance containing the event data.
        /// </param>
        private void webGrid_InitializeDataSource(object sender, UltraGridEventArgs e)
        {
            this.LoadGrid();
        }

        /// <summary>
        ///   Initializes the data to display
        /// </summary>
        /// <param name="e"> An <see cref="EventArgs"/> object that contains the event data. </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.SetupDataManagers();

            // The script is registered on postbacks as well, as the grid's client event handler
            // needs it on every render.
            this.BuildScript();

            if (this.Page.IsPostBack)
            {
                return;
            }

            // With no holiday year for the employee, the grid, the book button and the message are
            // hidden and only the notice is shown.
            if (this.HolidayYearAssigned())
            {
                this.ConfigureGrid();

                this.ConfigureForm();
            }
            else
            {
                this.lblNoHolidayYearsSetup.Visible = true;
                this.lblNoHolidayYearsSetup.Text = ERROR.NO_HOLIDAY_YEAR_ASSIGNED;
                this.webGrid.Visible = false;
                this.btnAddNew.Visible = false;
                this.lblUserMessage.Visible = false;
            }
        }

        /// <summary>
        /// Holidays the year assigned.
        /// </summary>
        /// <returns>
        /// The year assigned
        /// </returns>
        private bool HolidayYearAssigned()
        {
            // A null manager is treated as having no holiday years.
            if (this.employeeHolidayYearManager == null)
            {
                return false;
            }

            ArrayList my = this.employeeHolidayYearManager.getEmployeeHolidayYearList(
                SessionManager.Instance.SelectedEmployeeId);

            if (my != null && my.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///   Builds the javascript function for showing details of graph stats
        /// </summary>
        private void BuildScript()
        {
            // The "sb" key guards against registering the same script block twice within one
            // request.
            if (this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                return;
            }

            StringBuilder js = new StringBuilder();

            js.Append("<script> \n");
            js.Append("function getDetails(gridName, cellId) \n");
            js.Append("{ \n");
            js.Append("var row = igtbl_getRowById(cellId); \n");
            // getDetails reads the hidden Id cell of the activated row and loads that request into
            // the sibling EmployeeHolidaysDetails frame of the parent page.
            js.Append("var cell = row.getCellFromKey('Id'); \n");
            js.Append("var c = cell.getValue(); \n");
            js.Append("url = 'EmployeeHolidaysDetails.aspx'; \n");
            js.Append("url += '?Id=' + escape(c); \n");
            js.Append("parent.EmployeeHolidaysDetails.location.href=url; \n");
            js.Append("} \n");
            js.Append("</script> \n");

            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", js.ToString());
        }

        /// <summary>
        ///   Loads and configures the grid.
        /// </summary>
        private void ConfigureGrid()
        {
            this.webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            this.webGrid.Browser = BrowserLevel.Xml;
            // Rows are fetched on demand in blocks of 50, which relies on InitializeDataSource
            // being able to rebuild the data source on any request.
            this.webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
            this.webGrid.DisplayLayout.RowsRange = 50;
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;

            // Set url for the expand all rows image
            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";

            // Set url for the collapse all rows imag
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";

            // Set url for the current row pointer of the grid
            this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";

            // Set url for the grid's column headers
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";

            // Set urls for group-by area's rows
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";

            // Set url for image that is scaled and output when displaying empty cells
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
            // The name must match the function written by BuildScript.
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        /// <summary>
        ///   Configures the form.
        /// </summary>
        private void ConfigureForm()
        {
            // Id=0 opens the details frame empty, ready for a new request.
            const string Target = "parent.EmployeeHolidaysDetails.location.href='EmployeeHolidaysDetails.aspx?Id=0';";

            // The button is set up and wired to the details frame only when an employee is
            // selected.
            if (SessionManager.Instance.SelectedEmployeeId != 0)
            {
                this.WebImageButtonSetup(
                    this.btnAddNew, 
                    BTN.REQUEST_HOLIDAY, 
                    string.Format(TOOLTIP.REQUEST_SMTH, MSG.HOLIDAY), 
                    false, 
                    true);
                this.btnAddNew.Attributes.Add("onclick", Target);
            }

            this.titleLabel.Text = string.Format(MSG.SMTH_LIST, MSG.HOLIDAY_REQUESTS);
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }

        /// <summary>
        ///   Loads the data table to bind.
        /// </summary>
        private void LoadGrid()
        {
            clsEmployeeHolidaysRequestDB clsDB = new clsEmployeeHolidaysRequestDB();
            // The filter is built from the session's SelectedEmployeeId, so only that employee's requests
            // are listed, sorted by StartDate.
            DataTable dt = clsDB.GetAsDataTable("EmployeeId=" + SessionManager.Instance.SelectedEmployeeId, "StartDate");

            // An empty or null table leaves the grid unbound and shows the no-requests message
            // instead.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.webGrid.DataSource = dt;
                this.webGrid.DataBind();

                this.lblUserMessage.Text = string.Format(MSG.RECORDS_SHOWN, dt.Rows.Count);
            }
            else
            {
                this.lblUserMessage.Text = MSG.NO_HOLIDAY_REQUESTS_SAVED;
            }
        }

        /// <summary>
        /// Sets the booked appointments grid after it's data is bound.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        protected void webGrid_DataBound(object sender, EventArgs e)
        {
            int requestStatusColumnIndex = this.FindColumnIndex(this.webGrid, "RequestStatusTypeId");
            int dateStartColumnIndex = this.FindColumnIndex(this.webGrid, "StartDate");
            int dateEndColumnIndex = this.FindColumnIndex(this.webGrid, "EndDate");
            int authoriserColumnIndex = this.FindColumnIndex(this.webGrid, "ManagerId");

            // The authoriser column is not part of this check; a missing ManagerId column gives
            // index -1, and SetAuthoriser would then fail on Cells[-1].
            if (this.webGrid.Rows != null
                && this.webGrid.Rows.Count > 0
                && requestStatusColumnIndex > -1
                && dateStartColumnIndex > -1
                && dateEndColumnIndex > -1)
            {
                foreach (UltraGridRow row in this.webGrid.Rows)
                {
                    this.SetRequestStatusText(row, requestStatusColumnIndex);
                    this.FormatDate(row, dateStartColumnIndex);
                    this.FormatDate(row, dateEndColumnIndex);
                    this.SetAuthoriser(row, authoriserColumnIndex);
                }
            }
        }

        /// <summary>
        /// Sets the authoriser display in the grid. (This is because the grid is bound to the table of holidays booked for "this employee",
        /// but the authoriser is "another person").
        /// </summary>
        /// <param name="row">
        /// The row to look at.
        /// </param>
        /// <param name="authoriserColumnIndex">
        /// Index of the authoriser column.
        /// </param>
        private void SetAuthoriser(UltraGridRow row, int authoriserColumnIndex)
        {
            // Only int cells greater than zero are replaced. Any other value, such as DBNull, is
            // shown as it is.
            if ((row.Cells[authoriserColumnIndex].Value is int))
            {
                int authoriserId = Convert.ToInt32(row.Cells[authoriserColumnIndex].Value);
                if (authoriserId > 0)
                {
                    clsEmployee employee = new clsEmployee(authoriserId);
                    row.Cells[authoriserColumnIndex].Value = employee.FullName;
                }
            }
        }

        /// <summary>
        /// Changes the format of the displayed date in the grid.
        /// </summary>
        /// <param name="row">
        /// The grid row.
        /// </param>
        /// <param name="columnIndex">
        /// The column index.
        /// </param>
        private void FormatDate(UltraGridRow row, int columnIndex)
        {
            // The format is set on the whole column, so a single DateTime cell formats the column
            // for every row.
            if (row.Cells[columnIndex].Value is DateTime)
            {
                UltraGridColumn gridCol = this.webGrid.Columns[columnIndex];
                gridCol.Format = "dd/MM/yyyy";
            }
        }

        /// <summary>
        /// Replaces a status key above zero with its status text. Non-int and zero values are left
        /// as they are.
        /// </summary>
        private void SetRequestStatusText(UltraGridRow row, int requestStatusColumnIndex)
        {
            if ((row.Cells[requestStatusColumnIndex].Value is int))
            {
                int requestStatusId = Convert.ToInt32(row.Cells[requestStatusColumnIndex].Value);
                if (requestStatusId > 0)
                {
                    clsRequestStatusType type = new clsRequestStatusType(requestStatusId);
                    if (type != null)
                    {
                        row.Cells[requestStatusColumnIndex].Value = type.RequestStatusTypes;
                    }
                }
            }
        }

        #endregion
    }
}
