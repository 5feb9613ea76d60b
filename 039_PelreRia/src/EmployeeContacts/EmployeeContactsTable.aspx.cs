/*
 * Lists the contact details of the employee selected in the session in an Infragistics grid. It
 * keeps a sibling details frame in the parent page pointed at the chosen contact. OnLoad creates
 * the contact and option managers and registers the client getDetails script; on the first request
 * it also sets up the grid and the Add New button. The grid pulls its rows through
 * InitializeDataSource, which calls LoadGrid, and InitializeLayout exposes the Id column plus
 * three visible columns. At PreRender the first row is activated and a script loads its details.
 * webGrid_DataBound swaps numeric contact-type values for option text using optionManager.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using BusinessRules.Employee;
using Calrinix.Data.Interfaces;
using Calrinix.Ado;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;
using DataAccess.Common;
using System.Text;

namespace PelreRia.EmployeeContacts
{
    public class EmployeeContactsTable : clsBasePage
    {
        #region Objects
        /// <summary>
        /// Assigned in SetupManagers on each load, so it is only usable after OnLoad has run.
        /// </summary>
        private IEmployeeContactDetailsManagerAdo employeeContactManager;
        /// <summary>
        /// Used by webGrid_DataBound to turn contact-type IDs into display text, so it must be set
        /// before the grid raises DataBound.
        /// </summary>
        private IOptionManagerAdo optionManager;

        protected HtmlForm Form1;
        protected TitleLabel titleLabel;
        protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
        protected Label lblUserMessage;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;

        /// <summary>
        /// Created per page instance from the ODBC connection string and passed to SetupManagers.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        #endregion

        #region Methods

        #region PageState
        /// <summary>
        /// Page state comes from Session under this class's name, the same key used by
        /// SavePageStateToPersistenceMedium.
        /// </summary>
        protected override object LoadPageStateFromPersistenceMedium()
        {
            return Session[GetType().Name];
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            // There is one Session slot per page class, so each save replaces the previous state
            // for this page type.
            Session.Add(GetType().Name, viewState);
        }
        #endregion

        #region SetupDataManagers
        private void SetupManagers(AdoConnectionManager ado)
        {
            employeeContactManager = ado.getEmployeeContactDetailsManagerAdo();
            optionManager = ado.getOptionManagerAdo();
        }
        #endregion

        #region OnInit
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(this.webGridInitializeLayout);
            webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(this.webGridInitializeDataSource);
            // PreRender runs after data binding, so the row count checked in GridPreRender
            // reflects the rows loaded for this request.
            webGrid.PreRender += new System.EventHandler(this.GridPreRender);

        }
        #endregion

        #region GridPreRender
        private void GridPreRender(object sender, EventArgs e)
        {
            //Activate the first row

            StringBuilder s = new StringBuilder();

            // The value stays -1 when the grid is empty, and then nothing is activated or written.
            // With any rows it becomes 0, the first row.
            int activeRow = -1;

            if (webGrid.Rows.Count > 0)
            {
                activeRow = 0;
            }

            if (activeRow >= 0)
            {
                //Activate the first row
                webGrid.DisplayLayout.Rows[activeRow].Activated = true;

                //Refresh details iframe
                s.Append("<script> \n");
                s.Append("url = 'EmployeeContactsDetails.aspx'; \n");
                // The Id value is concatenated into the script without quotes, so it is emitted as
                // a bare script literal, which suits a numeric Id.
                s.Append("url += '?Id=' + " + webGrid.Rows[activeRow].Cells.FromKey("Id").Value + "; \n");
                s.Append("parent.EmployeeContactsDetails.location.href=url; \n");
                s.Append("</script> \n");

                // Written directly to the response during PreRender, so the script is output ahead
                // of the page's rendered markup. It runs on every request with rows, postbacks
                // included.
                Response.Write(s.ToString());
            }

        }
        #endregion

        #region webGridInitializeDataSource
        private void webGridInitializeDataSource(object sender, Infragistics.WebUI.UltraWebGrid.UltraGridEventArgs e)
        {
            LoadGrid();
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Managers are recreated on every request, postbacks included, because they are plain
            // fields.
            SetupManagers(ado);

            BuildScript();

            if (!Page.IsPostBack)
            {
                ConfigureGrid();

                ConfigureForm();
            }

        }
        #endregion

        #region ConfigureForm
        private void ConfigureForm()
        {
            //Configure Add new button
            string onclick = "parent.EmployeeContactsDetails.location.href='EmployeeContactsDetails.aspx?Id=0';";
            WebImageButtonSetup(btnAddNew, Messages.BTN.NEW, string.Format(Messages.TOOLTIP.ADD_NEW, Messages.MSG.CONTACT), false);
            btnAddNew.Attributes.Add("onclick", onclick);

            titleLabel.Text = string.Format(Messages.MSG.SMTH_LIST, Messages.MSG.CONTACT);
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
        }
        #endregion

        #region LoadGrid
        private void LoadGrid()
        {
            clsEmployeeContactSet ds = new clsEmployeeContactSet();

            //Check whether the employee is selected
            if (SessionManager.Instance.SelectedEmployeeId == 0)
            {
                ds.EmployeeId = -1;
            }
            else
            {
                ds.EmployeeId = SessionManager.Instance.SelectedEmployeeId;
            }

            DataTable dataSet = ds.CreateTable();

            // The grid is bound only when rows come back. When the table is null or empty, just
            // the no-contacts message is set and the grid is not bound for this request.
            if ((dataSet != null) && (dataSet.Rows.Count > 0))
            {
                webGrid.DataSource = dataSet;
                webGrid.DataBind();
                // The first row is activated on the server. GridPreRender activates it again and
                // points the details frame at it.
                webGrid.Rows[0].Activate();

                lblUserMessage.Text = string.Format(Messages.MSG.RECORDS_SHOWN, dataSet.Rows.Count);
            }
            else
            {
                lblUserMessage.Text = Messages.MSG.NO_CONTACT_DETAILS;      //There are no contact details associated with this employee
            }
        }
        #endregion

        #region ConfigureGrid
        private void ConfigureGrid()
        {
            webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            webGrid.Width = Unit.Percentage(100);
            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.Browser = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;
            webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Xml;
            // Rows load on demand over XML in blocks of 50. Unlike the route table, no height is
            // set, so the grid sizes vertically from the preset.
            webGrid.DisplayLayout.RowsRange = 50;
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.Header;
            webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;

            webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";

            webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            //***Column Configuration
            webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
            webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;

            webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;
            webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
            // Row activation calls the client getDetails from BuildScript, which loads the details
            // frame for that row's Id.
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }
        #endregion

        #region webGridInitializeLayout
        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            // Rows are keyed on Id, which GridPreRender and getDetails both read.
            e.Layout.Bands[0].DataKeyField = "Id";

            //Make all columns unbound
            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                // All columns start server-only, so only the four columns switched back below
                // reach the browser.
                col.ServerOnly = true;
            }

            int index = -1;

            //Id
            Infragistics.WebUI.UltraWebGrid.UltraGridColumn column = e.Layout.Bands[0].Columns.FromKey("Id");
            // Id is hidden but sent to the client, so getCellFromKey('Id') in getDetails can find
            // it.
            column.ServerOnly = false;
            column.Hidden = true;

            //Active
            column = e.Layout.Bands[0].Columns.FromKey("active");
            column.HeaderText = Messages.MSG.MAIN_CONTACT;
            // The visible widths are 30, 35 and 35 percent, which together fill the grid. The
            // index sequence places active, contactTypeID and Telephone at positions 0, 1 and 2.
            column.Width = Unit.Percentage(30);
            column.Header.Style.HorizontalAlign = HorizontalAlign.Center;
            column.CellStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ServerOnly = false;
            index++;
            column.Move(index);

            //ContactTypeID
            column = e.Layout.Bands[0].Columns.FromKey("contactTypeID");
            column.HeaderText = Messages.MSG.TYPE;
            column.Width = Unit.Percentage(35);
            column.ServerOnly = false;
            index++;
            column.Move(index);

            //Telephone
            column = e.Layout.Bands[0].Columns.FromKey("Telephone");
            column.HeaderText = Messages.MSG.TELEPHONE;
            column.Width = Unit.Percentage(35);
            column.CellStyle.Wrap = true;
            column.ServerOnly = false;
            index++;
            column.Move(index);
        }
        #endregion

        #region BuildScript
        private void BuildScript() {
            // Registered as a startup script under "sb", so it is emitted once per render, after
            // the grid markup.
            if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
            {
                StringBuilder s = new StringBuilder();
                s.Append("<script> \n");
                s.Append("function getDetails(gridName, cellId) \n");
                s.Append("{ \n");
                s.Append("var row = igtbl_getRowById(cellId); \n");
                s.Append("var cell = row.getCellFromKey('Id'); \n");

                s.Append("var c = cell.getValue(); \n");
                s.Append("url = 'EmployeeContactsDetails.aspx'; \n");
                s.Append("url += '?Id=' + escape(c); \n");
                s.Append("parent.EmployeeContactsDetails.location.href=url; \n");
                s.Append("} \n");
                s.Append("</script> \n");

                Page.ClientScript.RegisterStartupScript(GetType(), "sb", s.ToString());
            }
		}
		#endregion		
		#region webGrid_DataBound

		protected void webGrid_DataBound(object sender, EventArgs e)
		{
			int contactTypeIdColIndex = -1;
			
			// The column is located by key, and a result of -1 means no such column, in which case
			// no cell is touched.
			contactTypeIdColIndex = FindColumnIndex(webGrid, "contactTypeID");
			if ((webGrid.Rows != null) && (webGrid.Rows.Count > 0))
			{
				if (contactTypeIdColIndex > -1)
				{
					foreach (Infragistics.WebUI.UltraWebGrid . UltraGridRow grdRow in webGrid . Rows)
					{
						try
						{
							// Convert.ToInt32 turns a null cell into 0. Non-numeric text throws
							// FormatException, which is caught below and leaves that cell's raw
							// value in place. An out-of-range number throws OverflowException,
							// which this block does not catch.
							int optionValue = Convert.ToInt32(grdRow.Cells[contactTypeIdColIndex].Value);

							// The cell's numeric contact type is overwritten with its option text.
							// For example, a cell holding "3" ends up showing whatever
							// GetOptionText returns for 3.
							grdRow.Cells[contactTypeIdColIndex].Value = GetOptionText(optionManager, optionValue);
						}
						catch (FormatException)
						{
						}
					}
				}
			}
		}

		#endregion
		#endregion
    }
}
