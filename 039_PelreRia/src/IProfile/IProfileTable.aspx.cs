/*
 * Lists profiles in an UltraWebGrid and drives a sibling frame named IProfileDetails that shows
 * the chosen profile. The grid pulls its rows through InitializeDataSource, which calls LoadGrid,
 * and InitializeLayout keeps every column from the client except the hidden Id and the profile
 * name. A startup script defines getDetails, which the grid calls on row activation to point the
 * details frame at that row's Id. On PreRender the first row is activated and the details frame is
 * sent to it, and the New button sends the frame to Id 0. Grid and form settings are applied only
 * on the first request.
 */
namespace PelreRia.IProfile
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Infragistics.WebUI.UltraWebGrid;
    using System.Text;
    public class IProfileTable : Common.Classes.clsBasePage
    {
        protected HtmlForm Form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected Label lblUserMessage;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;

        /// <summary>
        /// View state lives in session under this page's type name, so one session holds a single
        /// saved state for this page.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(GetType().Name, viewState);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // WebGridProfiles
            webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
            // The grid raises InitializeDataSource when it needs data, so rows are loaded from
            // here rather than from OnLoad.
            webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(webGridInitializeDataSource);
            webGrid.PreRender += new EventHandler(webGrid_PreRender);
        }

        /// <summary>
        /// When the grid has rows, activates the first one and writes a script that loads the
        /// details frame for its Id, so the details pane matches the grid on each render; with no
        /// rows nothing is written.
        /// </summary>
        private void webGrid_PreRender(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // i stays -1 for an empty grid and becomes 0 otherwise, and 0 is the only case in
            // which the block runs.
            int i = -1;
            if (this.webGrid.Rows.Count > 0) { i = 0; }
            if (i == 0)
            {
                this.webGrid.DisplayLayout.Rows[i].Activated = true;
                sb.Append("<script> \n");
                sb.Append("url = 'IProfileDetails.aspx'; \n");
                sb.Append("url += '?Id=' + " + this.webGrid.Rows[i].Cells.FromKey("Id").Value + "; \n");
                sb.Append("parent.IProfileDetails.location.href=url; \n");
                sb.Append("</script> \n");
                this.Response.Write(sb.ToString());
            }
        }

        private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            LoadGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs on every request, including postbacks, so getDetails is present whenever the
            // grid's client event fires.
            BuildScript();
            if (!this.Page.IsPostBack)
            {
                ConfigureGrid();
                ConfigureForm();
            }
        }

        private void ConfigureForm()
        {
            // Clicking New loads the details frame with Id 0 instead of a grid row's Id.
            string clScript = "parent.IProfileDetails.location.href='IProfileDetails.aspx?Id=0';";

            base.WebImageButtonSetup(btnAddNew, ResourceManager.Messages.BTN.NEW, string.Format(ResourceManager.Messages.TOOLTIP.ADD_NEW, ResourceManager.Messages.MSG.PROFILE), false);
            btnAddNew.Attributes.Add("onclick", clScript);
            titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.PROFILE);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }

        /// <summary>
        /// Builds the profile table and, when it has rows, binds it, activates the first row and
        /// shows how many records are shown; a null or empty table only sets the no-profiles
        /// message.
        /// </summary>
        private void LoadGrid()
        {
            DataTable dt;
            BusinessRules.IProfile.clsIProfileSet R_set = new BusinessRules.IProfile.clsIProfileSet();
            dt = R_set.CreateTable();
            if (dt != null && dt.Rows.Count > 0)
            {
                this.webGrid.DataSource = dt;
                this.webGrid.DataBind();
                this.webGrid.Rows[0].Activate();
                this.lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
            }
            else
            {
                this.lblUserMessage.Text = ResourceManager.Messages.MSG.NO_USER_PROFILES;
            }
        }

        /// <summary>
        /// Starts from the default grid preset, then overrides it with the following settings. The
        /// grid uses a flat view that fills its container and XML rendering with rows loaded on
        /// demand 50 at a time. Headers and footers stay fixed while scrolling, clicking a header
        /// sorts on the client by a single column, and a click anywhere in a row selects just that
        /// row.
        /// </summary>
        private void ConfigureGrid()
        {
            this.webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            this.webGrid.Browser = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;
            this.webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Xml;
            this.webGrid.DisplayLayout.RowsRange = 50;
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;
            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            this.webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;
            this.webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
            // Names the client function registered by BuildScript, so it must match that
            // function's name.
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            Infragistics.WebUI.UltraWebGrid.UltraGridColumn c;
            // Because the structure and homogeneity of our database, we cannot use the Associative Properties in the LoadLayout(); therefore
            // we need to set the Columns Properties in the code.
            e.Layout.Bands[0].DataKeyField = "Id";
            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                // ServerOnly columns are not sent to the browser; the two columns set back below
                // are the only ones the client sees.
                col.ServerOnly = true;
            }
            int iPosition = -1;
            // Id
            c = e.Layout.Bands[0].Columns.FromKey("Id");
            c.ServerOnly = false;
            // Id must reach the client so getDetails and the PreRender script can read it, but it
            // stays hidden from view.
            c.Hidden = true;
            // ProfileName
            c = e.Layout.Bands[0].Columns.FromKey("ProfileNameColumnName");
            c.HeaderText = ResourceManager.Messages.MSG.PROFILE;
            c.Width = Unit.Percentage(90);
            c.ServerOnly = false;
            iPosition += 1;
            // iPosition goes from -1 to 0, so the profile name becomes the first column.
            c.Move(iPosition);
        }

        /// <summary>
        /// Registers getDetails once per request under the key sb. The function reads the activated
        /// row's Id cell, escapes it and points the parent's IProfileDetails frame at the details
        /// page with that Id.
        /// </summary>
        private void BuildScript()
        {
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var cell = row.getCellFromKey('Id'); \n");
                sb.Append("var c = cell.getValue(); \n");
                sb.Append("url = 'IProfileDetails.aspx'; \n");
                sb.Append("url += '?Id=' + escape(c); \n");
                sb.Append("parent.IProfileDetails.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");
                this.Page.ClientScript.RegisterStartupScript(GetType(), "sb", sb.ToString());
            }
        }
    }
}
