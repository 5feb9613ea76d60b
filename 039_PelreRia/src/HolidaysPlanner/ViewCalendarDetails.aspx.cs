// ReSharper disable UnusedMember.Local
// ReSharper disable ConvertPropertyToExpressionBody
// ReSharper disable UnusedMethodReturnValue.Local
namespace PelreRia.HolidaysPlanner
{
    #region Using directives

    using System;
    using System.Data;
    using System.Web.Configuration;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Calrinix.Ado;
    using Calrinix.Data.Interfaces;
    using BusinessRules.Common;
    using Common.Classes;
    using DataAccess.Common;
    using Infragistics.WebUI.UltraWebGrid;
    using ResourceManager;
    using ResourceManager.Messages;
    using SystemSettings;

    #endregion

    /// <summary>
    ///   Calendar Details Page
    /// </summary>
    public class ViewCalendarDetails : clsBasePage
    {
        /// <summary>
        ///   Connection to Database
        /// </summary>
        private readonly AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());

        /// <summary>
        ///   The Option manager
        /// </summary>
        private IOptionManagerAdo optionManager;

        /// <summary>
        ///   The page form.
        /// </summary>
        protected HtmlForm form1;

        /// <summary>
        ///   The page title.
        /// </summary>
        protected TitleLabel titleLabel;

        /// <summary>
        ///   The details grid.
        /// </summary>
        protected UltraWebGrid webGrid;

        /// <summary>
        ///   The user message label.
        /// </summary>
        protected Label lblUserMessage;

        #region Overridden Methods

        /// <summary>
        ///   Loads the state of the saved view.
        /// </summary>
        /// <returns> The View state </returns>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            // View state is kept in the session under the page's type name rather than in the
            // page, so two open windows of this page share one saved state and the later save
            // wins.
            return Session[GetType().Name];
        }

        /// <summary>
        ///   Saves the state of the view.
        /// </summary>
        /// <param name="viewState"> State of the view. </param>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // Session.Add replaces any earlier entry under the same key, so only the state of the
            // last rendered request of this page type is kept.
            Session.Add(GetType().Name, viewState);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        ///   Raises the <see cref="E:System.Web.UI.Control.Init"/> event.
        /// </summary>
        /// <param name="e"> An <see cref="T:System.EventArgs"/> object that contains the event data. </param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The layout and row handlers are attached in OnInit so they are in place before
            // OnLoad binds the grid.
            webGrid.InitializeLayout += new InitializeLayoutEventHandler(this.webGridInitializeLayout);
            webGrid.InitializeRow += new InitializeRowEventHandler(this.webGridInitializeRow);
        }

        /// <summary>
        ///   Handles the Click event of the btnBack control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data. </param>
        private void btnBack_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///   Initializes the page controls
        /// </summary>
        /// <param name="e"> An <see cref="T:System.EventArgs"/> object that contains the event data. </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The option manager is set up on every request, postbacks included, because
            // webGrid_DataBound uses it to turn location and department keys into text.
            this.SetupDataManagers(adoManager);

            // On a postback the grid is neither reloaded nor rebound; its contents come back from
            // the session-held view state.
            if (this.Page.IsPostBack)
            {
                return;
            }

            this.LoadGrid();

            this.ConfigureGrid();

            this.ConfigureForm();
        }

        /// <summary>
        /// Sets up data managers.
        /// </summary>
        /// <param name="adoManager">
        /// The adoManager used to setup the data managers.
        /// </param>
        private void SetupDataManagers(AdoConnectionManager adoManager)
        {
            this.optionManager = adoManager.getOptionManagerAdo();
        }

        /// <summary>
        ///   Loads the grid from the planner data held in the session.
        /// </summary>
        private void LoadGrid()
        {
            string date;
            // Without a StartDate there is no day to filter on, so the frame is sent to a blank
            // page and nothing is bound.
            if (string.IsNullOrEmpty(this.Request.QueryString["StartDate"]))
            {
                this.Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
                return;
            }

            date = this.Request.QueryString["StartDate"];

            DataTable dt = SessionManager.Instance.DataOnPlanner;
            // Clone copies only the schema, and the rows are copied one by one, so the end-date
            // change below never alters the planner table held in the session.
            DataTable dtEndDateInclusive = SessionManager.Instance.DataOnPlanner.Clone();

            foreach (DataRow drow in dt.Rows)
            {
                dtEndDateInclusive.Rows.Add(drow.ItemArray);
            }

            // The department and location columns are added only once, as the cloned schema may
            // already carry them.
            if (!dtEndDateInclusive.Columns.Contains("departmentID"))
            {
                dtEndDateInclusive.Columns.Add("departmentID", typeof(string));
                dtEndDateInclusive.Columns.Add("locationID", typeof(string));
            }

            foreach (DataRow dRow in dtEndDateInclusive.Rows)
            {
                // A null or non-numeric elasid makes Convert.ToInt64 throw here, which stops the
                // whole page load.
                long employeeId = Convert.ToInt64(dRow["elasid"]);
                BusinessRules.Employee.clsEmployeeJobSet clsJob = new BusinessRules.Employee.clsEmployeeJobSet();
                clsJob.EmployeeId = employeeId;

                DataTable dt1 = clsJob.CreateTable();

                // An employee with no job rows keeps empty department and location cells, and
                // webGrid_DataBound then shows them as they are.
                if (dt1.Rows.Count > 0)
                {
                    dRow["departmentID"] = dt1.Rows[0]["departmentID"];
                    dRow["locationID"] = dt1.Rows[0]["locationID"];
                }

                // Stored end dates are one day past the last day off; stepping back a day makes
                // the range inclusive. For example, a stored end of the 15th becomes the 14th, so
                // the 14th is listed and the 15th is not.
                dRow["EndDateColumnName"] = Convert.ToDateTime(dRow["EndDateColumnName"]).AddDays(-1);
            }

            // The filter keeps rows whose start is on or before the chosen day and whose adjusted
            // end is on or after it. Single quotes in the query string value are doubled so they
            // cannot close the literal.
            string filterExpression = string.Format(
                " {0} <= '{1}' AND {2} >='{1}' ", 
                "StartDateColumnName", 
                date.Replace("'", "''"), 
                "EndDateColumnName");

            dtEndDateInclusive.DefaultView.RowFilter = filterExpression;

            // The count is taken from the filtered view, so it matches the rows the grid shows and
            // not the whole planner table.
            this.lblUserMessage.Text = string.Format(MSG.RECORDS_SHOWN, dtEndDateInclusive.DefaultView.Count);

            this.webGrid.DataSource = dtEndDateInclusive;
            this.webGrid.DataBind();
        }

        /// <summary>
        ///   Configures the grid.
        /// </summary>
        private void ConfigureGrid()
        {
            // The preset is loaded first, so the settings below override whatever it sets.
            this.webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);

            // Set url for the expand all rows image
            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";

            // Set url for the collapse all rows imag
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";

            // Set url for the grid's column headers
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";

            // Set urls for group-by area's rows
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";

            // Set url for image that is scaled and output when displaying empty cells
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            // Set default grid style properties
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);

            // Don't use any stylesheets.
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
            this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.None;
            this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
        }

        /// <summary>
        ///   Configures the form.
        /// </summary>
        private void ConfigureForm()
        {
            // StartDate is known to be present here because LoadGrid has already run and returned
            // early only after redirecting.
            DateTime date = clsFormatting.ParseDate(this.Request.QueryString["StartDate"]);

            this.titleLabel.Text = string.Format(MSG.DETAILS_FOR_SMTH, clsFormatting.FormatDate(date));

            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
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
        private void webGridInitializeLayout(object sender, LayoutEventArgs e)
        {
            // Every column starts hidden on the client, and only the ones set up below are shown,
            // in the order given by columnOrder.
            foreach (UltraGridColumn dataColumn in e.Layout.Bands[0].Columns)
            {
                dataColumn.ServerOnly = true;
            }

            // columnOrder starts at -1 so the first pre-increment moves Surname to position 0.
            int columnOrder = -1;

            // Column setup
            UltraGridColumn uwgcSurname = e.Layout.Bands[0].Columns.FromKey("Surname");
            uwgcSurname.HeaderText = MSG.SURNAME;
            uwgcSurname.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcSurname.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcSurname.Width = Unit.Pixel(100);
            uwgcSurname.ServerOnly = false;
            columnOrder++;
            uwgcSurname.Move(columnOrder);

            UltraGridColumn uwgcForename = e.Layout.Bands[0].Columns.FromKey("forename");
            uwgcForename.HeaderText = MSG.FORENAME;
            uwgcForename.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcForename.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcForename.Width = Unit.Pixel(100);
            uwgcForename.ServerOnly = false;
            columnOrder++;
            uwgcForename.Move(columnOrder);

            // Column setup
            UltraGridColumn uwgcDepartment = e.Layout.Bands[0].Columns.FromKey("departmentID");
            uwgcDepartment.HeaderText = MSG.DEPARTMENT;
            uwgcDepartment.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcDepartment.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcDepartment.Width = Unit.Pixel(100);
            uwgcDepartment.ServerOnly = false;
            columnOrder++;
            uwgcDepartment.Move(columnOrder);

            // Column setup
            UltraGridColumn uwgcLocation = e.Layout.Bands[0].Columns.FromKey("locationID");
            uwgcLocation.HeaderText = MSG.LOCATION;
            uwgcLocation.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcLocation.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcLocation.Width = Unit.Pixel(100);
            uwgcLocation.ServerOnly = false;
            columnOrder++;
            uwgcLocation.Move(columnOrder);

            // Column setup
            UltraGridColumn uwgcReason = e.Layout.Bands[0].Columns.FromKey("ReasonColumnName");
            uwgcReason.HeaderText = MSG.REASON;
            uwgcReason.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcReason.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcReason.Width = Unit.Pixel(200);
            uwgcReason.ServerOnly = false;
            columnOrder++;
            uwgcReason.Move(columnOrder);

            UltraGridColumn uwgcStart =
                e.Layout.Bands[0].Columns.FromKey("StartDateColumnName");
            uwgcStart.HeaderText = MSG.START_DATE;
            uwgcStart.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcStart.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcStart.Width = Unit.Pixel(100);
            uwgcStart.Format = clsAppConstant.DATE_SHORT;
            uwgcStart.ServerOnly = false;
            columnOrder++;
            uwgcStart.Move(columnOrder);

            UltraGridColumn uwgcEnd =
                e.Layout.Bands[0].Columns.FromKey("EndDateColumnName");
            uwgcEnd.HeaderText = MSG.END_DATE;
            uwgcEnd.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            uwgcEnd.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            uwgcEnd.Width = Unit.Pixel(100);
            uwgcEnd.Format = clsAppConstant.DATE_SHORT;
            uwgcEnd.ServerOnly = false;
            columnOrder++;
            uwgcEnd.Move(columnOrder);

            UltraGridColumn uwgcDuration = e.Layout.Bands[0].Columns.FromKey("DurationColumnName");
            uwgcDuration.HeaderText = MSG.DURATION;
            uwgcDuration.Header.Style.HorizontalAlign = HorizontalAlign.Right;
            uwgcDuration.CellStyle.HorizontalAlign = HorizontalAlign.Right;
            uwgcDuration.Format = "N2";
            uwgcDuration.Width = Unit.Pixel(70);
            uwgcDuration.ServerOnly = false;
            columnOrder++;
            uwgcDuration.Move(columnOrder);
        }

        /// <summary>
        /// Handles the InitializeRow event of the webGrid control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="Infragistics.WebUI.UltraWebGrid.RowEventArgs"/> instance containing the event data.
        /// </param>
        private void webGridInitializeRow(object sender, RowEventArgs e)
        {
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
            int locationColumnIndex = this.FindColumnIndex(this.webGrid, "locationID");
            int deptColumnIndex = this.FindColumnIndex(this.webGrid, "departmentID");

            // Nothing is translated when the grid is empty or has no location column.
            if (this.webGrid.Rows == null || this.webGrid.Rows.Count <= 0 || locationColumnIndex <= -1)
            {
                return;
            }

            foreach (UltraGridRow row in this.webGrid.Rows)
            {
                try
                {
                    // Cells hold option keys; GetOptionText replaces each one with its display
                    // text, location first, then department.
                    int primaryKey = 0;
                    primaryKey = Convert.ToInt32(row.Cells[locationColumnIndex].Value);
                    row.Cells[locationColumnIndex].Value = this.GetOptionText(this.optionManager, primaryKey);

                    primaryKey = Convert.ToInt32(row.Cells[deptColumnIndex].Value);
                    row.Cells[deptColumnIndex].Value = this.GetOptionText(this.optionManager, primaryKey);
                }
                catch (FormatException)
                {
                }
            }
        }

        #endregion
    }
}
