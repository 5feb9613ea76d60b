/*
 * Shows one employee's absences for a chosen date range in a grid, and drives two sibling frames:
 * a details frame and a graph frame. On the first request OnLoad gets the option manager, sets up
 * the grid and form (the dates default to the current year), then loads the grid. After that, a
 * change to either date chooser reloads it. LoadGrid looks up the "Absence" reason id, fetches
 * that employee's rows through clsEmployeeAbsence, binds them, and stores the table and its date
 * range in SessionManager. After binding, the numeric reason ids in the grid are replaced by
 * option text, and a startup script sends the selected row's id to the details frame.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;

using PelreRia.Common.Classes;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using DataAccess.Common;
using Infragistics.WebUI.UltraWebGrid;
using BusinessRules.Employee;

namespace PelreRia.EmployeeAbsence
{
    public class EmployeeAbsenceTable : clsBasePage
    {
        /// <summary>
        /// Built per page instance from the ODBC connection string. SetupManagers takes the option
        /// manager from it, so it must exist before any load.
        /// </summary>
        private Calrinix.Ado.AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected TitleLabel titleLabel;
        protected System.Web.UI.WebControls.Label lblStartDate;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calStartDate;
        protected System.Web.UI.WebControls.Label lblEndDate;
        protected Infragistics.WebUI.WebSchedule.WebDateChooser calEndDate;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected System.Web.UI.WebControls.Label lblUserMessage;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;
        
        //** Managers
        private IOptionManagerAdo optionManager;

        /// <summary>
        /// View state is read from Session rather than from the page. The key is the page type
        /// name, so every instance of this page within one session shares the same entry.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Session.Add replaces any earlier value under the same key, so only the latest state of
        /// this page type is kept.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(this.GetType().Name, viewState);
        }

        #region Control events

        /// <summary>
        /// Handlers are attached during init so they are in place before postback change events are
        /// raised. Both date choosers share one handler.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // Register Events Handlers
            this.webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(this.webGridInitializeLayout);
            this.calStartDate.ValueChanged += new Infragistics.WebUI.WebSchedule.WebDateChooser.ValueChangedEventHandler(this.Calendar_ValueChanged);
            this.calEndDate.ValueChanged += new Infragistics.WebUI.WebSchedule.WebDateChooser.ValueChangedEventHandler(this.Calendar_ValueChanged);
        }

        /// <summary>
        /// Runs on a postback where a date changed. The page object is new for each request and
        /// OnLoad only fills optionManager on the first one, so the manager must be fetched again
        /// here before LoadGrid, or LoadGrid would return early.
        /// </summary>
        private void Calendar_ValueChanged(object sender, Infragistics.WebUI.WebSchedule.WebDateChooser.WebDateChooserEventArgs e)
        {
            this.SetupManagers(this.ado);

            this.LoadGrid();
        }

        /// <summary>
        /// BuildScript runs on every request, so the graph frame is told to reload each time.
        /// Configuration and the first load happen only on the initial request; postbacks rely on
        /// the state kept in Session.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Page Framework
            this.BuildScript();

            if (!this.Page.IsPostBack)
            {
                // Order matters: the manager must exist before LoadGrid, and ConfigureForm must
                // set the default dates before LoadGrid reads them.
                SetupManagers(this.ado);

                this.ConfigureGrid();
                this.ConfigureForm();
                this.LoadGrid();
            }
        }

        #endregion // Control events

        #region Form configuration

        private void SetupManagers(AdoConnectionManager ado)
        {
            this.optionManager = ado.getOptionManagerAdo();
        }

        /// <summary>
        /// The New button points the details frame at Id=0 instead of a row id. Users whose profile
        /// lacks AllowAbsencesUpdate get no button at all.
        /// </summary>
        private void ConfigureForm()
        {
            string clickScript = "parent.EmployeeAbsenceDetails.location.href='EmployeeAbsenceDetails.aspx?Id=0';";

            if (ApplicableProfile.AllowAbsencesUpdate)
            {
                this.WebImageButtonSetup(this.btnAddNew, ResourceManager.Messages.BTN.NEW, string.Format(ResourceManager.Messages.TOOLTIP.ADD_NEW, ResourceManager.Messages.MSG.ABSENCE), false);
                this.btnAddNew.Attributes.Add("onclick", clickScript);
            }
            else
            {
                this.btnAddNew.Visible = false;
            }

            this.titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.ABSENCE);
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";

            this.lblStartDate.Text = ResourceManager.Messages.MSG.DATE_FROM;
            this.lblEndDate.Text = ResourceManager.Messages.MSG.DATE_TO;

            this.WebDateChooserSetup(this.calStartDate, false, true);
            this.WebDateChooserSetup(this.calEndDate, false, true);
            // The default range covers the whole current year, from its first day to its last.
            this.calStartDate.Value = new DateTime(DateTime.Today.Year, 1, 1);
            this.calEndDate.Value = new DateTime(DateTime.Today.Year, 12, 31);
        }

        #endregion // Form configuration

        #region Grid configuration

        /// <summary>
        /// Returns without touching the grid or session when no employee is selected (id 0) or no
        /// option manager is set. If the "Absence" reason id is not positive, nothing is fetched,
        /// but null is still written to session along with the dates. For example, if GetReasonID
        /// returns 0, the grid keeps its old rows and EmployeeAbsenceSet becomes null.
        /// </summary>
        private void LoadGrid()
        {
            DataTable dt = null;

            // The chooser values are converted with Convert.ToDateTime; they hold the defaults or
            // the user's picks.
            DateTime startDate = Convert.ToDateTime(this.calStartDate.Value);
            DateTime endDate = Convert.ToDateTime(this.calEndDate.Value);

            long employeeID = SessionManager.Instance.SelectedEmployeeId;

            if (employeeID == 0 || this.optionManager == null)
            {
                return;
            }

            long absenceID = this.GetReasonID(this.optionManager, "Absence");
            // Only a positive reason id is used as the filter for the absence query.
            if (absenceID > 0)
            {
                // Fill the Employee Absence dataset
                dt = clsEmployeeAbsence.GetAbsences(employeeID, startDate, endDate, absenceID);

                // Fill the Grid
                if (dt != null && dt.Rows.Count > 0)
                {
                    // With, say, 3 rows, the grid binds them and the message is RECORDS_SHOWN
                    // formatted with 3. A null or empty result clears the grid and shows
                    // NO_ABSENCE_RECORDS instead.
                    this.webGrid.DataSource = dt;
                    this.webGrid.DataBind();

                    this.lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
                }
                else
                {
                    this.webGrid.Rows.Clear();
                    this.lblUserMessage.Text = ResourceManager.Messages.MSG.NO_ABSENCE_RECORDS;
                }
            }

            // Save the dataset to session
            SessionManager.Instance.EmployeeAbsenceSet = dt;
            // The range is stored next to the table so later readers of EmployeeAbsenceSet know
            // which dates it covers.
            SessionManager.Instance.EmployeeAbsenceSetStartDate = startDate;
            SessionManager.Instance.EmployeeAbsenceSetEndDate = endDate;
        }

        /// <summary>
        /// Applies the shared grid preset first, then overrides it. Single-row selection, with a
        /// cell click selecting the row, makes row activation call the client function getDetails,
        /// which BuildScript defines.
        /// </summary>
        private void ConfigureGrid()
        {
            // Load Preset & override some of the settings
            this.webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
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
        /// Every column is first made server-only, so only the ones turned back on below are sent
        /// to the client. The key column is id. index starts at -1 and is raised before each Move,
        /// so reasonid, durationdays, startdate and enddate land at positions 0, 1, 2 and 3.
        /// </summary>
        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            e.Layout.Bands[0].DataKeyField = "id";
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                col.ServerOnly = true;
            }
            int index = -1;

            // hide the first column, which will be necessary for new row generation in detail view
            UltraGridColumn col1 = e.Layout.Bands[0].Columns.FromKey("id");
            // id must reach the client even though it is hidden, because getDetails reads the
            // row's 'id' cell to build the details URL.
            col1.ServerOnly = false;
            col1.Hidden = true;

            // customize the Reason column
            UltraGridColumn col2 = e.Layout.Bands[0].Columns.FromKey("reasonid");
            col2.HeaderText = ResourceManager.Messages.MSG.REASON;
            // Reason takes the remaining width; the days and date columns get fixed pixel widths.
            col2.Width = Unit.Percentage(100);
            col2.ServerOnly = false;
            index += 1;
            col2.Move(index);

            // customize the Days column
            UltraGridColumn col3 = e.Layout.Bands[0].Columns.FromKey("durationdays");
            col3.HeaderText = ResourceManager.Messages.MSG.DAYS;
            col3.Width = Unit.Pixel(30);
            col3.ServerOnly = false;
            index += 1;
            col3.Move(index);

            // customize the Start Date column
            UltraGridColumn col4 = e.Layout.Bands[0].Columns.FromKey("startdate");
            col4.HeaderText = ResourceManager.Messages.MSG.DATE_FROM;
            col4.Header.Style.HorizontalAlign = HorizontalAlign.Right;
            // Both date columns use the application's short date format and are right-aligned,
            // header included.
            col4.Format = SystemSettings.clsAppConstant.DATE_SHORT;
            col4.CellStyle.HorizontalAlign = HorizontalAlign.Right;
            col4.Width = Unit.Pixel(80);
            col4.ServerOnly = false;
            index += 1;
            col4.Move(index);

            // customize the End Date column
            UltraGridColumn col5 = e.Layout.Bands[0].Columns.FromKey("enddate");
            col5.HeaderText = ResourceManager.Messages.MSG.DATE_TO;
            col5.Header.Style.HorizontalAlign = HorizontalAlign.Right;
            col5.Format = SystemSettings.clsAppConstant.DATE_SHORT;
            col5.CellStyle.HorizontalAlign = HorizontalAlign.Right;
            col5.Width = Unit.Pixel(80);
            col5.ServerOnly = false;
            index += 1;
            col5.Move(index);

            // register js event
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        #endregion // Grid configuration

        #region Page Framework

        /// <summary>
        /// getDetails is registered once under the key "sb": it finds the activated row, reads its
        /// 'id' cell and loads the details frame with that value escaped into the Id parameter. The
        /// graph reload is registered on every request, so each postback, including a date change,
        /// refreshes the graph frame.
        /// </summary>
        private void BuildScript()
        {
            // on page_load of this screen
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('id'); \n");
                sb.Append("var c = cell.getValue(); \n");
                sb.Append("url = 'EmployeeAbsenceDetails.aspx'; \n");
                sb.Append("url += '?Id=' + escape(c); \n");
                sb.Append("parent.EmployeeAbsenceDetails.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
            // refresh graphs
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "graph", 
                "<script>parent.EmployeeAbsenceGraph.location.href='EmployeeAbsenceGraph.aspx';</script>");
        }

        #endregion

        #region Grid events

        /// <summary>
        /// Retrieve description for enum Absence
        /// </summary>
        protected void webGrid_DataBound(object sender, System.EventArgs e)
        {
            // Looks up the position of the reasonid column; if it is missing (index -1) or the
            // grid has no rows, nothing changes.
            int iIndex = this.FindColumnIndex(this.webGrid, "reasonid");
            if (this.webGrid.Rows != null && this.webGrid.Rows.Count > 0 && iIndex > -1)
            {
                foreach (UltraGridRow row in this.webGrid.Rows)
                {
                    try
                    {
                        // A reason id such as 5 is replaced in place by GetOptionText's text for
                        // 5. Cells that Convert.ToInt32 rejects with a FormatException keep their
                        // value; other exceptions are not caught.
                        int reasonID = Convert.ToInt32(row.Cells[iIndex].Value);
                        row.Cells[iIndex].Value = this.GetOptionText(this.optionManager, reasonID);
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
        }

        #endregion // Grid events
    }
}
