namespace PelreRia.Authorization {
    using BusinessRules.Employee;
    using Calrinix.Data;
    using Calrinix.Ado;
    using Calrinix.Data.Interfaces;
    using System;
    using System.Text;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Data;
    using Infragistics.WebUI.UltraWebGrid;
    using PelreRia.Common.Classes;
    using DataAccess.Common;

    /// <summary>
    /// The Auth TO EMPLOYEE TABLE CLASS
    /// </summary>
    public class AuthorizationRoutesEmployeeTable : clsBasePage {

        /// <summary>
        /// The page form
        /// </summary>
        protected HtmlForm form1;

        /// <summary>
        /// The employee grid
        /// </summary>
        protected UltraWebGrid webGrid;

        /// <summary>
        /// The user message label
        /// </summary>
        protected Label lblUserMessage;

        private AdoConnectionManager adoManager = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());

        #region objects
        /// <summary>
        /// OptionManagerAdo member
        /// </summary>
        private IOptionManagerAdo optionManager;

        #endregion objects

        #region State Persistence

        /// <summary>
        /// Override this method to load the page state from Session.
        /// </summary>
        /// <returns>Restored page state</returns>
        protected override object LoadPageStateFromPersistenceMedium() {
            //Retrieve state from Session object
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Override this method to save the page state to Session.
        /// </summary>
        /// <param name="viewState">The current view state of the page.</param>
        protected override void SavePageStateToPersistenceMedium (object viewState) {
            // As on the other pages, view state lives in Session under this page's type name, so
            // one entry per session is shared by every open copy of this page.
            Session.Add(this.GetType().Name, viewState);
        }
        #endregion

        #region events
        /// <summary>
        /// OnInit override.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnInit (EventArgs e) {
            base.OnInit(e);
            // The handlers are wired in OnInit so they are in place before the grid raises its
            // layout and data events.
            this.webGrid.InitializeLayout += new InitializeLayoutEventHandler(this.webGridInitializeLayout);
            this.webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(this.webGridInitializeDataSource);
        }

        /// <summary>
        /// webGridInitializeDataSource event handler
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">UltraGridEventArgs associated with the event.</param>
        private void webGridInitializeDataSource (object sender, UltraGridEventArgs e) {
            this.LoadGrid();
        }

        /// <summary>
        /// Handles the Page Load event of the page. Sets page UI based on the state of the objects
        /// in the page.
        /// </summary>
        /// <param name="e">EventArgs associated with this event.</param>
        protected override void OnLoad (EventArgs e) {
            base.OnLoad(e);

            // The option manager is set on every request, because webGrid_DataBound uses it
            // whenever the grid binds, postbacks included.
            this.SetupDataManagers(this.adoManager);
            
            // do the post funny business
            this.BuildScript();

            // Rows are loaded only through InitializeDataSource; this block only sets up the grid
            // on the first request.
            if (!this.Page.IsPostBack) {
                this.ConfigureGrid();
                this.ConfigureForm();
            }
        }

        /// <summary>
        /// This method initialises the data manager objects.
        /// </summary>
        /// <param name="adoManager">The connection - manager object</param>
        private void SetupDataManagers(AdoConnectionManager adoManager) {
            this.optionManager = adoManager.getOptionManagerAdo();
        }

        /// <summary>
        /// Client form header related configuration.
        /// </summary>
        private void ConfigureForm() {
        }

        /// <summary>
        /// Loads the grid.
        /// </summary>
        private void LoadGrid() {
           
            // the employee job data that we'd like to use as a conditional filter
            clsEmployeeJobSet employeeJobData = new clsEmployeeJobSet();
            clsEmployeeSet employeeData = new clsEmployeeSet();
            DataTable dt = new DataTable();

            // set the filter criteria
            if (!(string.IsNullOrEmpty(this.Request.QueryString["Location"]) && string.IsNullOrEmpty(this.Request.QueryString["Department"]))){
                // it's ok to pass in empty values to the data layer
                if (this.Request.QueryString["Location"] != string.Empty) {
                    employeeJobData.Location = this.Request.QueryString["Location"];
                }
                // A Department of "0" means no department filter.
                if (this.Request.QueryString["Department"] != "0") {
                    employeeJobData.Department = this.Request.QueryString["Department"];
                }

                // Only current job records feed the employee list.
                employeeJobData.GetCurrent = true;
                // get the employee job set
                string list = employeeJobData.CreateList(false);

                // set the list of employee id's to the object that knows them
                if (string.IsNullOrEmpty(list)) {
                    employeeData.EmployeeId = 0;
                } else {
                    employeeData.Ids_IN = list;
                }

                dt = employeeData.CreateTable();
            } else {
                employeeData.EmployeeId = 0;
                dt = employeeData.CreateTable(); 
            }

            // do the table business
            this.webGrid.DataSource = dt;
            this.webGrid.DataBind();

            // The count is the number of rows in the table, so it is 0 when nothing matched.
            this.lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
        }

        /// <summary>
        /// Grid related configuration.
        /// </summary>
        private void ConfigureGrid() {
            this.webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            this.webGrid.Browser = BrowserLevel.Xml;
            this.webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
            // Rows arrive in blocks of 30 while scrolling.
            this.webGrid.DisplayLayout.RowsRange = 30;
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;

            // set the client-side event handler for when a row gets selected
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        /// <summary>
        /// Builds each component of the grid, by arranging the column order and setting their properties
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">LayoutEventArgs associated with the event.</param>
        private void webGridInitializeLayout (object sender, LayoutEventArgs e) {
            // the datakeyfield is for the parent row
            e.Layout.Bands[0].DataKeyField = "id";

            // be default, make all columns serverOnly
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns) {
                c.ServerOnly = true;
            }

            // the moving column
            UltraGridColumn col;
            int index = -1;

            // -------------

            col = e.Layout.Bands[0].Columns.FromKey("id");
            col.Hidden = true;
            // The column is sent but hidden so the client script can read the employee id.
            col.ServerOnly = false;

            // -------------

            col = e.Layout.Bands[0].Columns.FromKey("titleid");
            // The cell holds a numeric option id until webGrid_DataBound swaps it for the title
            // name.
            col.HeaderText = ResourceManager.Messages.MSG.TITLE;
            col.Width = Unit.Pixel(40);
            col.ServerOnly = false;
            index++;
            col.Move(index);

            // -------------

            col = e.Layout.Bands[0].Columns.FromKey("Surname");
            col.HeaderText = ResourceManager.Messages.MSG.SURNAME;
            col.Width = Unit.Percentage(30);
            col.ServerOnly = false;
            index++;
            col.Move(index);

            // -------------

            col = e.Layout.Bands[0].Columns.FromKey("forename");
            col.HeaderText = ResourceManager.Messages.MSG.FORENAME;
            col.Width = Unit.Percentage(30);
            col.ServerOnly = false;
            index++;
            col.Move(index);            
        }

        /// <summary>
        /// Builds sweet client side script.
        /// </summary>
        private void BuildScript() {
            // The guard keeps getDetails from being registered twice.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb")) {
                StringBuilder sb = new StringBuilder();

                // start the borders script
                sb.Append("<script> \n");

                // a function call to get the request type details when the employee is selected.
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('id'); \n");
                sb.Append("var c = cell.getValue(); \n");

                // UrlBase gives a full path, so the frame loads the same page wherever this page
                // sits.
                sb.Append("url = '" + UrlBase + "/Authorization/AuthorizationRoutesEmployeeRequestTypeTable.aspx'; \n");

                // the url variable (use same name in aspx codebehind)
                sb.Append("url += '?Id=' + escape(c); \n");
                // The escaped employee id is passed as "Id" to the request type frame.
                sb.Append("parent.AuthorizationRoutesEmployeeRequestTypeTable.location.href=url; \n");
                // The administration frame is reset to a blank page, so it no longer shows the
                // previously selected employee.
                sb.Append("parent.AuthorizationRoutesEmployeeAdministration.location.href='" + UrlBase + "/Common/Dummy.aspx'; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");

                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
        }

        /// <summary>
        /// Automatic grid event - thanks to wizards
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the arguments associated with the event</param>
        protected void webGrid_DataBound(object sender, EventArgs e){
            
            // An index of -1 or below means there is no titleid column, and no titles are
            // replaced.
            int colIndex = this.FindColumnIndex(this.webGrid, "titleid");

            // replace the title ids with their option names
            if (this.webGrid.Rows != null && this.webGrid.Rows.Count > 0 && colIndex > -1) {
                
                foreach (UltraGridRow r in this.webGrid.Rows) {
                    // DataKey holds EmployeeID because of the DataKeyField set in the layout.
                    int rowIndex = Convert.ToInt32(r.DataKey);
                    int rowValue = 0;
                    try {
                        // A null cell converts to 0. Text that is not a number throws
                        // FormatException and leaves 0, so the row is skipped.
                        rowValue = Convert.ToInt32(r.Cells[colIndex].Value);
                    } catch (FormatException) { }

                    // Rows with no employee key or a title of 0 keep their cell unchanged.
                    if (rowIndex > 0 && rowValue > 0) {
                        Calrinix.Data.OptionData optionData = this.optionManager.getOption(rowValue);
                        if (optionData != null) {
                           // The cell now shows the option's name; ids with no option stay as
                           // numbers.
                           r.Cells[colIndex].Value = optionData.getName();
                        }
                    }
                }
            }
        }
        #endregion events
    }
}
