/*
 * Lists one employee's training profiles in a grid where a single row can be selected, and when a
 * row becomes active it points a sibling frame at a details page for that profile. On the first
 * request OnLoad sets the title, styles the grid and binds the table returned for the session's
 * selected employee, or for the logged-in employee when none is selected. Binding raises the
 * layout handler wired in OnInit, which hides every column and then shows and orders five known
 * ones. The getDetails client script is registered on every request. Page state is kept in the
 * session under the class name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebDataInput;

using Calrinix.Data.Interfaces;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Utils;

using BusinessRules.Common;
using BusinessRules.Employee;
using BusinessRules.SystemTables;

using PelreRia.Common.Classes;

namespace PelreRia.TrainingProfiles
{
    public class TrainingProfilesTable : PelreRia.Common.Classes.clsBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected System.Web.UI.WebControls.Label lblUserMessage;

        #region Persitance to Seesion Methods
        /// <summary>
        /// View state is read from the session under the page's type name, so there is one slot per
        /// page type per session; if nothing was saved yet, the lookup yields null.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // Add replaces any state stored earlier under the same key, so the latest save of this
            // page type wins.
            Session.Add(GetType().Name, viewState);
        }
        #endregion
        #region Event Handlers
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Handlers are attached in OnInit, before OnLoad calls DataBind, so the layout handler
            // is already in place during the first binding.
            webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
            webGrid.InitializeRow += new InitializeRowEventHandler(webGridInitializeRow);
        }




        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setup and binding run only on the first request; postbacks rely on the state
            // restored through the session methods above.
            if (!Page.IsPostBack)
            {
                ConfigureForm();
                ConfigureGrid();
                LoadDDL();
                LoadGrid();
            }

            // Runs on every request, so the getDetails function that ConfigureGrid names as the
            // row-activate handler is defined on the client after postbacks too.
            BuildScript();
        }
        #endregion
        #region Funcitons
        private void LoadGrid()
        {
            DataTable dt = null;
            // Defaults to the logged-in employee; a selected employee id of 0 means none is
            // chosen.
            long id = SessionManager.Instance.EmployeeId;
            if (SessionManager.Instance.SelectedEmployeeId != 0)
                id = SessionManager.Instance.SelectedEmployeeId;
            dt = clsTrainingProfiles.GetTrainingProfiles(id);
            webGrid.DataSource = dt;
            webGrid.DataBind();
            // The row count is passed as the only format argument to the localized message, so 12
            // returned rows show that message with 12 filled in.
            lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
        }

        private void LoadDDL()
        {
        }
        #endregion

        #region GuiUtilities
        private void ConfigureGrid()
        {
            // The preset is loaded first, so the explicit settings that follow override any
            // matching values it contains.
            webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            webGrid.Width = Unit.Percentage(100);
            webGrid.Height = Unit.Percentage(100);
            webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            // Grid row reduced in size ( set height to be 20)
            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = "";
            webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderAndFooter;
            webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;
            webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
            // Activating a row calls the client function getDetails, which BuildScript emits.
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        private void ConfigureForm()
        {
            titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.TRAINING_PROFILES);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        #endregion

        #region webGrid
        private void webGridInitializeLayout(object sender,
                                        Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            // The TNAProfile value becomes each row's DataKey, which getDetails reads on the
            // client as the profile parameter.
            e.Layout.Bands[0].DataKeyField = "TNAProfile";

            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                // Every bound column is first made server-only, so only the five columns
                // re-enabled below reach the client and any other column in the table stays
                // hidden.
                column.ServerOnly = true;
            }

            // Starts at -1 and is incremented before each Move, so the five visible columns take
            // positions 0 through 4 in the order they are handled here.
            int implicitOrder = -1;
            UltraGridColumn column1;

            //TNAProfile
            column1 = e.Layout.Bands[0].Columns.FromKey("TNAProfile");
            column1.HeaderText = ResourceManager.Messages.MSG.TNA_PROFILE;
            column1.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column1.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            column1.ServerOnly = false;

            implicitOrder++;
            column1.Move(implicitOrder);

            //NumOfNeeds
            column1 = e.Layout.Bands[0].Columns.FromKey("NumOfNeeds");
            column1.HeaderText = ResourceManager.Messages.MSG.NUMBER_OF_NEEDS;
            column1.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column1.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            column1.ServerOnly = false;

            implicitOrder++;
            column1.Move(implicitOrder);

            //CompletedNeeds
            column1 = e.Layout.Bands[0].Columns.FromKey("CompletedNeeds");
            column1.HeaderText = ResourceManager.Messages.MSG.COMPLETED_NEEDS;
            column1.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column1.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            column1.ServerOnly = false;

            implicitOrder++;
            column1.Move(implicitOrder);

            //PercentCompleted
            column1 = e.Layout.Bands[0].Columns.FromKey("PercentCompleted");
            column1.HeaderText = ResourceManager.Messages.MSG.PERCENT_COMPLETED;
            column1.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column1.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            // N2 shows two decimals, for example 66.666 is displayed as 66.67.
            column1.Format = "N2";
            column1.ServerOnly = false;

            implicitOrder++;
            column1.Move(implicitOrder);

            //Standard
            column1 = e.Layout.Bands[0].Columns.FromKey("StandardProfile");
            column1.HeaderText = ResourceManager.Messages.MSG.STANDARD;
            column1.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column1.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            // StandardProfile must reach the client because getDetails reads this cell's value for
            // the standard query parameter.
            column1.ServerOnly = false;

            implicitOrder++;
            column1.Move(implicitOrder);
        }
        #endregion

        #region Callbacks
        private void webGridInitializeRow(object sender, RowEventArgs e)
        {
        }
        #endregion

        private void BuildScript()
        {
            #region getDetails
            // The key check keeps the script from being registered twice within one request.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<script> \n");
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                // cellId identifies the activated row, and its DataKey is the TNAProfile value set
                // in the layout handler.
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var c = row.DataKey; \n");
                sb.Append("var cell = row.getCellFromKey('StandardProfile'); \n");
                sb.Append("var c1 = cell.getValue(); \n");
                sb.Append("url = 'TrainingProfilesDetails.aspx'; \n");
                // Both values go through escape so that spaces and reserved characters survive in
                // the query string.
                sb.Append("url += '?Profile=' + escape(c); \n");
                sb.Append("url += '&standard=' + escape(c1); \n");
                // The details page loads into a frame named TrainingProfilesDetails in the parent
                // window, so this page expects to sit in a frameset that has such a frame.
                sb.Append("parent.TrainingProfilesDetails.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
            #endregion
        }
    }
}
