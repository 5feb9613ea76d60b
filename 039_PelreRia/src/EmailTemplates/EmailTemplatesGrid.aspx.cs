namespace PelreRia.EmailTemplates {
    using Calrinix.Utils;
    using Calrinix.Data;
    using Calrinix.Data.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI.UltraWebGrid;
    using PelreRia.Common.Classes;
    using ResourceManager;
    using Calrinix.Data.Enums;
    using DataAccess.Common;

    /// <summary>
    /// EmailTemplatesGrid web page class
    /// </summary>
    public class EmailTemplatesGrid : clsBasePage {

        /// <summary>
        /// The page form
        /// </summary>
        protected HtmlForm form1;

        /// <summary>
        /// The page title label
        /// </summary>
        protected TitleLabel titleLabel;

        /// <summary>
        /// The email templates grid
        /// </summary>
        protected UltraWebGrid webGrid;

        /// <summary>
        /// The user message label
        /// </summary>
        protected Label lblUserMessage;

        /// <summary>
        /// ADO manager member
        /// </summary>
        private Calrinix.Ado.AdoConnectionManager ado = new Calrinix.Ado.AdoConnectionManager(clsBaseDB.GetODBCConnectionString());

        /// <summary>
        /// EmailTemplatesManagerAdo member
        /// </summary>
        private IEmailTemplatesManagerAdo emailTemplatesManager;

        /// <summary>
        /// OptionManagerAdo member
        /// </summary>
        private IOptionManagerAdo optionManager;

        #region State Persistence

        /// <summary>
        /// Override this method to load the page state from Session.
        /// </summary>
        /// <returns>Restored page state</returns>
        protected override object LoadPageStateFromPersistenceMedium () {
            //Retrieve state from Session object
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Override this method to save the page state to Session.
        /// </summary>
        /// <param name="viewState">The current view state of the page.</param>
        protected override void SavePageStateToPersistenceMedium (object viewState) {
            // View state is kept in Session under the page's type name, so there is one copy per
            // session for this page, and Session.Add replaces any earlier entry with the same key.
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

            //
            // watch for the layout to build the grid (or bands)
            //
            this.webGrid.InitializeLayout += new InitializeLayoutEventHandler(this.webGridInitializeLayout);

            // watch the event that is fired by the grid when loading data source
            this.webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(this.webGrid_InitializeDataSource);

            // call grid pre render
            this.webGrid.PreRender += new EventHandler(this.GridPreRender);
        }

        /// <summary>
        /// Initialize the data source for the grid.
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">UltraGridEventArgs associated with the event.</param>
        private void webGrid_InitializeDataSource (object sender, UltraGridEventArgs e) {
            // The grid asks for its rows through this event, so they are fetched again by LoadGrid
            // rather than kept in state.
            this.SetupManagers(this.ado);
            this.LoadGrid();
        }

        /// <summary>
        /// Handles the pre-render event of the grid.
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">EventArgs associated with the event.</param>
        private void GridPreRender (object sender, EventArgs e) {
        }

        /// <summary>
        /// Handles the Page Load event of the page. Sets page UI based on the state of the objects
        /// in the page.
        /// </summary>
        /// <param name="e">EventArgs associated with this event.</param>
        protected override void OnLoad (EventArgs e) {
            base.OnLoad(e);

            // build client side script for other iframes to sort and such
            this.BuildScript();

            if (!this.Page.IsPostBack) {
                // The managers must be assigned before LoadGrid, which reads the templates through
                // one and the request category names through the other.
                this.SetupManagers(this.ado);
                // Grid settings are applied before the first bind below.
                this.ConfigureGrid();
                this.ConfigureForm();
                this.LoadGrid();
            }
        }

        /// <summary>
        /// This method assigns a value to the managers member.
        /// </summary>
        /// <param name="ado">The connection manager</param>
        private void SetupManagers(Calrinix.Ado.AdoConnectionManager ado) {

            this.emailTemplatesManager = ado.getEmailTemplatesManagerAdo();
            this.optionManager = ado.getOptionManagerAdo();

        }

        /// <summary>
        /// Client form header related configuration.
        /// </summary>
        private void ConfigureForm() {
            // A missing detail frame or URL mismatch is not checked here; the title text comes
            // from the resource messages so it follows the user's language.
            this.titleLabel.Text = ResourceManager.Messages.MSG.EMAIL_TEMPLATE_LIST;

            // update the image for the header
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }

        /// <summary>
        /// This method loads the data and prepares it for display.
        /// </summary>
        private void LoadGrid() {
            List<EmailTemplatesData> emailTemplates = this.emailTemplatesManager.GetList();
            // A null or empty list leaves the grid unbound and shows the no-templates message
            // instead of a count.
            if (emailTemplates != null && emailTemplates.Count > 0) {
                this.webGrid.DataSource = this.PutInDataTable(emailTemplates);
                this.webGrid.DataBind();
                // RECORDS_SHOWN takes the template count as its argument, so 12 templates give the
                // message with 12.
                this.lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, emailTemplates.Count);
            } else {
                this.lblUserMessage.Text = ResourceManager.Messages.MSG.NO_EMAIL_TEMPLATES_SAVED;
            }
        }

        /// <summary>
        /// This method will transfer data from a collection to a datatable for grid display.
        /// </summary>
        /// <param name="emailTemplates">A list of email template data objects</param>
        /// <returns>A grid display table</returns>
        private DataTable PutInDataTable(List<EmailTemplatesData> emailTemplates) {

            DataTable tb = new DataTable();

            // These column names are the keys that webGridInitializeLayout looks up and that the
            // client script reads 'ID' from; renaming one means changing those too.
            tb.Columns.Add("ID", typeof(int));
            tb.Columns.Add("Request Category", typeof(string));
            tb.Columns.Add("Email Type", typeof(string));

            foreach (EmailTemplatesData e in emailTemplates) {
                DataRow dr = tb.NewRow();
                dr["ID"] = e.getID();
                // The template stores the request category as an option id; the grid shows that
                // option's text.
                dr["Request Category"] = this.GetOptionText(this.optionManager, e.RequestCategoryID);
                // The stored number is turned into an EmailType even when no named member has that
                // value, and the member's description is shown. For example, 2 becomes whichever
                // member is 2.
                EmailType emailType = (EmailType)Enum.ToObject(typeof(EmailType), e.EmailType);
                dr["Email Type"] = EnumDescriptionGetter.ToDescription(emailType);

                tb.Rows.Add(dr);
            }

            return tb;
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
            // With XML load on demand, rows reach the browser in blocks of 50 as the user scrolls.
            this.webGrid.DisplayLayout.RowsRange = 50;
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
            // Sorting happens in the browser, so clicking a header does not post back.
            this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;

            // set the client-side event handler for when a row gets selected
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        /// <summary>
        /// Builds each component of the grid, by arranging the column order and setting their
        /// properties
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">LayoutEventArgs associated with this event.</param>
        private void webGridInitializeLayout (object sender, LayoutEventArgs e) {

            // be default, make all columns serverOnly
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns) {
                // Every column is first kept off the client; only the columns switched back below
                // are sent to the browser.
                c.ServerOnly = true;
            }

            // the moving column
            UltraGridColumn col;
            // The index starts at -1 so the first moved column lands at position 0 and the next at
            // 1.
            int index = -1;

            col = e.Layout.Bands[0].Columns.FromKey("id");
            // The ID is sent but hidden, so the client script can read the selected template's id.
            col.ServerOnly = false;
            col.Hidden = true;

            // -------------

            col = e.Layout.Bands[0].Columns.FromKey("Request Category");
            col.HeaderText = ResourceManager.Messages.MSG.REQUEST_CATEGORY;
            col.Width = Unit.Percentage(50);
            col.ServerOnly = false;
            index++;
            col.Move(index);

            // -------------

            col = e.Layout.Bands[0].Columns.FromKey("Email Type");
            col.HeaderText = ResourceManager.Messages.MSG.EMAIL_TEMPLATE_TYPE;
            col.Width = Unit.Percentage(50);
            col.ServerOnly = false;
            index++;
            col.Move(index);
        }

        /// <summary>
        /// Builds sweet client side script.
        /// </summary>
        private void BuildScript() {

            StringBuilder sb = new StringBuilder();

            // The page type and the "sb" key keep the function from being registered twice on one
            // page.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb")) {

                // start the borders script
                sb.Append("<script> \n");

                // a function call to get the user details when selected.
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                // The key must match the ID column built in PutInDataTable.
                sb.Append("var cell = row.getCellFromKey('ID'); \n");
                sb.Append("var c = cell.getValue(); \n");

                sb.Append("url = 'EmailTemplatesDetails.aspx'; \n");

                // the url variable (use same name in aspx codebehind)
                sb.Append("url += '?Id=' + escape(c); \n");
                // The details open in a sibling frame named EmailTemplatesDetails, so this page
                // only works inside a parent that has that frame.
                sb.Append("parent.EmailTemplatesDetails.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");

                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
        }
        #endregion events
    }
}
