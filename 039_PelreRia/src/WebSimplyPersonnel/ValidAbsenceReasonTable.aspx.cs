/*
 * Lists valid absence reasons in an Infragistics grid and drives a sibling frame named
 * ValidAbsenceReasonDetails. OnInit hooks the grid events, and InitializeDataSource assigns the
 * table through LoadGrid. InitializeLayout shows only the Reason and InUse columns. Activating a
 * row on the client runs getDetails, which passes the row's Reason value as the Id parameter of
 * the details page. Page state is kept in Session per page class.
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


namespace WebSimplyPersonnel
{
    public class ValidAbsenceReasonTable : clsBasePage
    {
        protected HtmlForm Form1;
        protected PelreRia.TitleLabel titleLabel;
        protected UltraWebGrid webGrid;
        protected System.Web.UI.WebControls.Label lblUserMessage;
        protected WebImageButton btnAddNew;

        /// <summary>
        /// State is read from one Session slot named after the page class.
        /// </summary>
        protected override Object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }
        /// <summary>
        /// A save replaces whatever the per-class Session slot held before.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(Object viewState)
        {
            Session.Add(GetType().Name, viewState);
        }

        /// <summary>
        /// No PreRender handler is attached here, so no row's details are opened automatically when
        /// the page loads.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
            webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
        }

        void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
        {
            LoadGrid();
        }
        /// <summary>
        /// BuildScript runs on every request; grid and form setup run only on the first request and
        /// come back through the Session page state afterwards.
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
            // The add button works on the client only and loads the details frame with Id=0.
            string clientAddScript = "parent.ValidAbsenceReasonDetails.location.href='ValidAbsenceReasonDetails.aspx?Id=0';";
            base.WebImageButtonSetup(btnAddNew, BTN.NEW, string.Format(TOOLTIP.ADD_NEW, MSG.ABSENCE_REASON), false);
            btnAddNew.Attributes.Add("onclick", clientAddScript);
            titleLabel.Text = string.Format(MSG.SMTH_LIST, MSG.ABSENCE_REASON);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        private void LoadGrid()
        {
            DataTable dt;
            // Only the data source is assigned here, with no DataBind or null check, and the
            // message reports the table's row count.
            clsValidAbsenceReasonSet s = new clsValidAbsenceReasonSet();
            dt = s.CreateTable();

            webGrid.DataSource = dt;
            lblUserMessage.Text = string.Format(MSG.RECORDS_SHOWN, dt.Rows.Count.ToString());
        }

        private void ConfigureGrid()
        {
            webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            webGrid.DisplayLayout.ViewType = ViewType.OutlookGroupBy;
            webGrid.Width = Unit.Percentage(100);
            webGrid.Height = Unit.Percentage(100);

            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.Browser = BrowserLevel.Xml;
            // Rows are fetched on demand in ranges of 50.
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
            // Activating a row on the client calls the getDetails function that BuildScript
            // registers.
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
            


        }
        void webGridInitializeLayout(object sender, LayoutEventArgs e)
        {
            // Reason serves as the row key; every column is made server-only first, and then only
            // Reason and InUse are enabled.
            e.Layout.Bands[0].DataKeyField = "Reason";
            foreach (UltraGridColumn cell in e.Layout.Bands[0].Columns)
            {
                cell.ServerOnly = true;
            }
            int s = -1;

            // Reason takes position 0 at 100 percent width, and InUse takes position 1 at a fixed
            // 100 pixels, centred.
            UltraGridColumn c = e.Layout.Bands[0].Columns.FromKey("Reason");
            c.HeaderText = MSG.ABSENCE_REASON;
            c.Width = Unit.Percentage(100);
            c.ServerOnly = false;
            s++;
            c.Move(s);

            c = e.Layout.Bands[0].Columns.FromKey("InUse");
            c.HeaderText = MSG.IN_USE;
            c.Width = Unit.Pixel(100);
            c.CellStyle.HorizontalAlign = HorizontalAlign.Center;
            c.Header.Style.HorizontalAlign = HorizontalAlign.Center;
            c.ServerOnly = false;
            s++;
            c.Move(s);
            
        }

        private void BuildScript()
        {
            // The script is registered once per request under the key "sb".
            if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                // The key here is the Reason cell, which is escaped because it is passed as the
                // value of the Id query parameter.
                sb.Append("var cell = row.getCellFromKey('Reason'); \n");
                sb.Append("var c = cell.getValue(); \n");
                sb.Append("url = 'ValidAbsenceReasonDetails.aspx'; \n");
                sb.Append("url += '?Id=' + escape(c); \n");
                sb.Append("parent.ValidAbsenceReasonDetails.location.href=url; \n");                
                sb.Append("} \n");
                sb.Append("</script> \n");

                Page.ClientScript.RegisterStartupScript(GetType(), "sb", sb.ToString());

            }
        }

    }
}
