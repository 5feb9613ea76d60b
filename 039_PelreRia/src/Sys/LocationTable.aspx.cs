/*
 * Lists the valid locations in an Infragistics grid inside a frame and drives the sibling
 * LocationDetails frame. The grid is styled once on the first request, gets its rows through the
 * InitializeDataSource event, and shows only the name and in-use columns plus a hidden typeid key.
 * Activating a row runs the client getDetails script, which reads that key and loads
 * LocationDetails.aspx with it; the Add New button loads that page with Id=0. View state is kept
 * in the session instead of the page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDataInput;
using BusinessRules.Location;
using PelreRia.Common.Classes;
using ResourceManager;
using Messages = ResourceManager.Messages;

namespace PelreRia.Sys
{
	public class LocationTable : clsBasePage
	{
		protected HtmlForm Form1;
		protected TitleLabel titleLabel;
		protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
		protected Label lblUserMessage;
		protected WebImageButton btnAddNew;

        #region viewstate
        protected override object LoadPageStateFromPersistenceMedium()
        {
            // Reads the view state saved under this class name; each session has one slot per page
            // class, overwritten by every save.
            return this.Session[this.GetType().Name];
        }

        protected override void SavePageStateToPersistenceMedium(object viewState)
        {
            this.Session.Add(this.GetType().Name, viewState);
        }
        #endregion
		#region open/close events
		protected override void OnInit(EventArgs e)
		{			
			base.OnInit(e);
			
			// Both handlers are attached on every request because event wiring is not kept in view
			// state.
			this.webGrid.InitializeLayout+=new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
			this.webGrid.InitializeDataSource+=new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(webGridInitializeDataSource);
		}

		private void webGridInitializeDataSource(object sender, Infragistics.WebUI.UltraWebGrid.UltraGridEventArgs e)
		{
			// Data is supplied only when the grid asks for it, not from OnLoad.
			LoadGrid();
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// The startup script is registered on postbacks too, so getDetails is present on every
			// rendered page.
			BuildScript();

			if (!this.Page.IsPostBack)
			{
				// Layout and button setup happen once; postbacks rely on the saved view state.
				ConfigureGrid();
				ConfigureForm();
			}
		}
		#endregion

		#region configuration
		private void ConfigureForm()
		{
			// Id=0 is passed to the details page in place of a row's typeid.
			string script = "parent.LocationDetails.location.href='LocationDetails.aspx?Id=0';";
            WebImageButtonSetup(btnAddNew, Messages.BTN.NEW,
				String.Format(Messages.TOOLTIP.ADD_NEW, Messages.MSG.LOCATION), false);
			btnAddNew.Attributes.Add("onclick", script);

			// title
			titleLabel.Text = String.Format(Messages.MSG.SMTH_LIST, Messages.MSG.LOCATION);
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
		}

		private void LoadGrid()
		{
            clsValidLocationSet validLocations = new clsValidLocationSet();
            DataTable dt = validLocations.CreateTable();

			webGrid.DataSource = dt;
			// The label shows the full row count of the table; for example, 7 locations formats
			// RECORDS_SHOWN with 7.
			lblUserMessage.Text = String.Format(Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
		}

		private void ConfigureGrid()
		{						
			// The preset is applied first so that the settings below override it.
			webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

			//refers to the layout options
			webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
			webGrid.Width = Unit.Percentage(100);
			webGrid.Height = Unit.Percentage(100);
			webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);

			webGrid.Browser = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;
			// Rows load on demand as XML, 50 per request.
			webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Xml;
			webGrid.DisplayLayout.RowsRange = 50;

			webGrid.DisplayLayout.ImageUrls.ImageDirectory = String.Empty;
			// we turn of the border of the grid itself, this is controlled by the embedded table.
			webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderAndFooter;
			webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;
			webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
			webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
			webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
			webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
			webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
			webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
			webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
			webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
			webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;
			webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;
			webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
			// Names the client function written by BuildScript; the two names must stay in step.
			webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}

		private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
		{			
			// typeid is the row key that getDetails reads on the client. Every column is first
			// made server-only, so extra columns in the data source are not sent; the three below
			// are switched back on.
			e.Layout.Bands[0].DataKeyField = "typeid";

			// iterate through the columns, it will only contain those defined in our CreateTable methods
			foreach(Infragistics.WebUI.UltraWebGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
				column.ServerOnly = true;

			int currentPosition = -1;

			//now configure the typeid column
			Infragistics.WebUI.UltraWebGrid.UltraGridColumn ugc = e.Layout.Bands[0].Columns.FromKey("typeid");
			ugc.ServerOnly = false;
			// typeid must reach the client for getDetails but is not shown.
			ugc.Hidden = true;

			ugc = e.Layout.Bands[0].Columns.FromKey("name");
			ugc.HeaderText = ResourceManager.Messages.MSG.LOCATION;
			ugc.Width = Unit.Percentage(100);
			ugc.ServerOnly = false;
			currentPosition += 1;
			// currentPosition starts at -1, so name moves to position 0 and InUse to 1.
			ugc.Move(currentPosition);

			ugc = e.Layout.Bands[0].Columns.FromKey("InUse");
			ugc.HeaderText = ResourceManager.Messages.MSG.IN_USE;
			ugc.Width = Unit.Pixel(100);
			ugc.CellStyle.HorizontalAlign = HorizontalAlign.Center;
			ugc.Header.Style.HorizontalAlign = HorizontalAlign.Center;
			ugc.ServerOnly = false;
			currentPosition += 1;
			ugc.Move(currentPosition);
		}
		#endregion

		#region client script
		private void BuildScript()
		{
			// The key "sb" keeps the script from being registered twice on one page.
			if (!this.Page.ClientScript.IsStartupScriptRegistered("sb"))
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("<script> \n");
			
				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				sb.Append("var cell = row.getCellFromKey('typeid'); \n");
				sb.Append("var c = cell.getValue(); \n");
				sb.Append("url = 'LocationDetails.aspx'; \n");
				// escape encodes the key for the query string; the new URL is loaded into the
				// LocationDetails frame, which must exist in the parent.
				sb.Append("url += '?Id=' + escape(c); \n");
				sb.Append("parent.LocationDetails.location.href=url; \n");
				sb.Append("} \n");

				sb.Append("</script> \n");

				this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
			}
		}
		#endregion
		
		
	}
}
