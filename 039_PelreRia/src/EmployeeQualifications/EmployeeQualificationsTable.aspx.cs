/*
 * Lists the qualifications of the signed-in or selected employee in a grid and keeps a sibling
 * frame, EmployeeQualificationsDetails, showing the active row. On the first load the page fetches
 * and binds the data, which raises the InitializeLayout handler wired in OnInit to shape the
 * columns, and then it applies grid and title settings. On each request where the grid has rows,
 * PreRender activates the first row and writes script that points the details frame at that row's
 * Id. When the user activates a row later, client-side getDetails does the same using the row's
 * DataKey. Page state is kept in Session, not in the page.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeQualifications
{
    public class EmployeeQualificationsTable : clsBasePage
    {
        protected HtmlForm form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected Label lblUserMessage;

        #region Overrides

        /// <summary>
        /// State is read from Session under the page type's name, so there is one slot per page
        /// type per session, and the latest save for that type is what every instance reads.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[this.GetType().Name];
        }

        /// <summary>
        /// Session.Add replaces any earlier value stored under the same key.
        /// </summary>
        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            Session.Add(this.GetType().Name, viewState);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The handlers are attached in OnInit so they are in place before LoadGrid calls
            // DataBind during OnLoad, which raises the layout and row events.
            this.webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(this.webGridInitializeLayout);
            this.webGrid.InitializeRow += new Infragistics.WebUI.UltraWebGrid.InitializeRowEventHandler(this.webGridInitializeRow);
            this.webGrid.PreRender += new EventHandler(webGrid_PreRender);
        }

        /// <summary>
        /// PreRender runs on postbacks too, and always targets row 0 when any rows exist. With no
        /// rows, idx stays -1 and nothing is written.
        /// </summary>
        private void webGrid_PreRender(object sender, EventArgs e)
        {
            StringBuilder script = new StringBuilder();
            int idx = -1;

            if (webGrid.Rows.Count > 0)
                idx = 0;

            if (idx >= 0)
            {
                webGrid.DisplayLayout.Rows[idx].Activated = true;
                script.Append("<script> \n");
                script.Append("url = 'EmployeeQualificationsDetails.aspx'; \n");
                // The Id cell value is spliced in as a bare script expression, not a quoted
                // string. An Id of 42 gives url += '?Id=' + 42.
                script.Append("url += '?Id=' + " + webGrid.Rows[idx].Cells.FromKey("Id").Value + "; \n");
                script.Append("parent.EmployeeQualificationsDetails.location.href=url; \n");
                script.Append("</script> \n");

                // Response.Write during PreRender puts the script into the output ahead of the
                // page's rendered markup.
                Response.Write(script.ToString());
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BuildScript();

            if (!this.Page.IsPostBack)
            {
                // Binding happens here, before ConfigureGrid loads the preset and display settings
                // onto the grid.
                LoadGrid();
                ConfigureGrid();
                ConfigureForm();
            }
        }
        #endregion Overrides

        #region Methods
        private void LoadGrid()
        {
            // A non-zero SelectedEmployeeId takes priority. With own id 10 and selected 0 the
            // query uses 10; with selected 25 it uses 25.
            long employeeId = SessionManager.Instance.EmployeeId;
            if (SessionManager.Instance.SelectedEmployeeId != 0)
                employeeId = SessionManager.Instance.SelectedEmployeeId;

            DataTable dt = BusinessRules.Employee.clsEmployeeQualifications.GetEmployeeQualifications(employeeId);

            // A null or empty table leaves the grid unbound and shows the no-qualifications
            // message instead of a count.
            if (dt != null && dt.Rows.Count > 0)
            {
                webGrid.DataSource = dt;
                webGrid.DataBind();
                webGrid.Rows[0].Activate();
                // The row count is the first format argument, so 7 rows fill RECORDS_SHOWN with 7.
                lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
            }
            else
                lblUserMessage.Text = ResourceManager.Messages.MSG.NO_QUALIFCATIONS;
        }

        private void ConfigureGrid()
        {
            // Load a preset configuration file
            this.webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            this.webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            this.webGrid.Width = Unit.Percentage(100);
            this.webGrid.Height = Unit.Percentage(100);
            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            this.webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;
            // Sorting runs in the browser and a header click sorts by one column at a time.
            this.webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;
            // Row selection is turned off, while a cell click acts on the whole row; together with
            // the handler below, a click activates the row and loads its details.
            this.webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.None;
            this.webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
            // This name must match the function that BuildScript writes.
            this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

        private void ConfigureForm()
        {
            // Setup form
            this.titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.QUALIFICATIONS);
            this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        #endregion Methods

        #region Event Handlers

        private void webGridInitializeLayout(Object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            // Makes each row's DataKey on the client the Id value, which getDetails puts into the
            // details URL.
            e.Layout.Bands[0].DataKeyField = "Id";
            Infragistics.WebUI.UltraWebGrid.UltraGridColumn c;

            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                // Every column starts server-only, so only columns switched back below are sent to
                // the client.
                col.ServerOnly = true;
            }
            // It starts at -1 so the first ++orders gives 0. The visible columns end up in
            // positions 0 to 5: qualification, subject, DatePassed, Grade, ExpiryDate, Notes.
            int orders = -1;


            // elasid is sent to the client but hidden, and it is not moved.
            c = e.Layout.Bands[0].Columns.FromKey("elasid");
            c.ServerOnly = false;
            c.Hidden = true;

            c = e.Layout.Bands[0].Columns.FromKey("qualification");
            {
                c.HeaderText = ResourceManager.Messages.MSG.QUALIFICATION;
                c.Header.Style.HorizontalAlign = HorizontalAlign.Left;
                c.CellStyle.HorizontalAlign = HorizontalAlign.Left;
                c.Width = Unit.Pixel(100);
                c.ServerOnly = false;
                c.Move(++orders);
            }

            c = e.Layout.Bands[0].Columns.FromKey("subject");
            {
                c.HeaderText = ResourceManager.Messages.MSG.SUBJECT;
                c.Header.Style.HorizontalAlign = HorizontalAlign.Left;
                c.CellStyle.HorizontalAlign = HorizontalAlign.Left;
                c.Width = Unit.Pixel(150);
                c.ServerOnly = false;
                c.Move(++orders);
            }

            c = e.Layout.Bands[0].Columns.FromKey("DatePassed");
            {
                c.HeaderText = ResourceManager.Messages.MSG.DATE_PASSED;
                c.Header.Style.HorizontalAlign = HorizontalAlign.Center;
                c.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                c.Width = Unit.Pixel(100);
                // Both date columns use the shared short date format.
                c.Format = SystemSettings.clsAppConstant.DATE_SHORT;
                c.ServerOnly = false;
                c.Move(++orders);
            }

            c = e.Layout.Bands[0].Columns.FromKey("Grade");
            {
                c.HeaderText = ResourceManager.Messages.MSG.GRADE;
                c.Header.Style.HorizontalAlign = HorizontalAlign.Left;
                c.CellStyle.HorizontalAlign = HorizontalAlign.Left;
                c.Width = Unit.Pixel(70);
                c.ServerOnly = false;
                c.Move(++orders);
            }

            c = e.Layout.Bands[0].Columns.FromKey("ExpiryDate");
            {
                c.HeaderText = ResourceManager.Messages.MSG.EXPIRY_DATE;
                c.Header.Style.HorizontalAlign = HorizontalAlign.Center;
                c.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                c.Width = Unit.Pixel(100);
                c.Format = SystemSettings.clsAppConstant.DATE_SHORT;
                c.ServerOnly = false;
                c.Move(++orders);
            }

            c = e.Layout.Bands[0].Columns.FromKey("Notes");
            {
                c.HeaderText = ResourceManager.Messages.MSG.NOTES;
                // Notes takes the remaining width; cells stay single-line in the grid's terms, but
                // the style lets their text wrap.
                c.Width = Unit.Percentage(100);
                c.ServerOnly = false;
                c.CellMultiline = Infragistics.WebUI.UltraWebGrid.CellMultiline.No;
                c.CellStyle.Wrap = true;
                c.Move(++orders);
            }
        }

        private void webGridInitializeRow(Object sender, Infragistics.WebUI.UltraWebGrid.RowEventArgs e)
        {
        }

        #endregion Event Handlers

        #region Client Script

        private void BuildScript()
        {
            // This check uses the same "sb" key as the registration below.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script> \n");
                // The grid calls this after a row is activated, passing the cell id. The row's
                // DataKey, the Id, is passed through escape into the query string, and the details
                // frame is sent to that address.
                sb.Append("function getDetails(gridName, cellId) \n");
                sb.Append("{ \n");
                sb.Append("var row = igtbl_getRowById(cellId); \n");
                sb.Append("var c = row.DataKey; \n");
                sb.Append("url = 'EmployeeQualificationsDetails.aspx'; \n");
                sb.Append("url += '?Id=' + escape(c); \n");
                sb.Append("parent.EmployeeQualificationsDetails.location.href=url; \n");
                sb.Append("} \n");
                sb.Append("</script> \n");

                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }

        }
        #endregion Client Script
    }
}
