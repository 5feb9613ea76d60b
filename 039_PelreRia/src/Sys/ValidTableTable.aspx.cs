/*
 * Lists the entries of the valid table whose id is held in session, in a single-column grid, and
 * opens an entry's details in a sibling frame. The grid asks for data through
 * InitializeDataSource, which runs LoadGrid, and it is set to load rows on demand over XML in
 * ranges of 50. Activating a row calls the client function getDetails, registered by BuildScript,
 * which reads the row's Keyfield and points the ValidTableDetails frame at the details page with
 * that id. The New button points the same frame at Id=0. Grid and form settings are applied only
 * on the first request.
 */
using System;
using System.Text;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Calrinix;
using ResourceManager;
using Messages = ResourceManager.Messages;
using PelreRia.Common.Classes;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;
using SystemSettings;

using BusinessRules.SystemTables;
using BusinessRules.Common;
using BusinessRules.Employee;


namespace PelreRia.Sys
{
	public class ValidTableTable : clsBasePage
	{
		#region Web Form Designer generated code
		protected HtmlForm Form1;
		protected TitleLabel titleLabel;
		protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
		protected Label lblUserMessage;
		protected WebImageButton btnAddNew;

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			base.OnInit(e);

			webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
			// Data is supplied through this grid event rather than from OnLoad.
			webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);		 
		}

		#endregion

		#region event handling methods

		//***********
		// Events specific for DataGrid
		//***********
		private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
		{
            // LoadGrid only assigns DataSource; binding is left to the grid that raised this
            // event.
            LoadGrid();
		}

		#endregion event handling methods

		#region page load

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
			// Id=0 is what the New button sends, as opposed to a Keyfield value sent by
			// getDetails.
			string btnScript = "parent.ValidTableDetails.location.href='ValidTableDetails.aspx?Id=0';";
			WebImageButtonSetup(btnAddNew, Messages.BTN.NEW,
								string.Format(Messages.TOOLTIP.ADD_NEW, 
											  new clsValidTableName(SessionManager.Instance.ValidTableId).Name), false);
			// The click navigates the sibling frame on the client.
			btnAddNew.Attributes.Add("onclick", btnScript);

			titleLabel.Text = string.Format(Messages.MSG.SMTH_LIST, 
											new clsValidTableName(SessionManager.Instance.ValidTableId).Name);
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
		}

		private void LoadGrid()
		{
			DataTable dt;

			// The set is built from the table name's ToString for the id in session and ordered by
			// Keyfield, so the grid starts out sorted by key.
			clsValidTableSet set = new clsValidTableSet(new clsValidTableName(SessionManager.Instance.ValidTableId).ToString());
			set.OrderBy = "Keyfield";
			dt = set.CreateTable();

			webGrid.DataSource = dt;
			lblUserMessage.Text = string.Format(Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);

		}

		private void ConfigureGrid()
		{
			webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

			webGrid.DisplayLayout.ViewType = ViewType.Flat;
			webGrid.Width = Unit.Percentage(100);
			webGrid.Height = Unit.Percentage(100);

			webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
			// XML browser level and XML load on demand go together here, with RowsRange fetching
			// 50 rows at a time.
			webGrid.Browser = BrowserLevel.Xml;
			webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
			webGrid.DisplayLayout.RowsRange = 50;
			webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
			webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
			webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
			webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
			webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
			webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";

			webGrid.DisplayLayout.ImageUrls.SortAscending = 
													"~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
			webGrid.DisplayLayout.ImageUrls.SortDescending = 
													"~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
			webGrid.DisplayLayout.ImageUrls.GroupDownArrow = 
													"~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
			webGrid.DisplayLayout.ImageUrls.GroupUpArrow =	"~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
			webGrid.DisplayLayout.ImageUrls.BlankImage =	"~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
			webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			// Single row selection together with RowSelect on a cell click makes a click activate
			// a row.
			webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
			// This name must match the function emitted by BuildScript, which is registered on
			// every load, postbacks included.
			webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}

		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{
			// DataKeyField ties each grid row to its Keyfield value.
			e.Layout.Bands[0].DataKeyField = "Keyfield";
			// first we want to hide all the columns
			foreach(UltraGridColumn column in e.Layout.Bands[0].Columns)
				column.ServerOnly = true;

			int colIndex = -1;
			UltraGridColumn col;
			// Keyfield is the only visible column. Its header is the table's name, it takes the
			// full width, and Move(0) puts it first.
			col = e.Layout.Bands[0].Columns.FromKey("Keyfield");
			col.HeaderText = new clsValidTableName(SessionManager.Instance.ValidTableId).Name;
			col.Width = Unit.Percentage(100);
			col.ServerOnly = false;
			colIndex++;
			col.Move(colIndex);
		}

		#endregion

		#region functions

		private void BuildScript()
		{
			// Checking the "sb" key keeps the script from being registered twice in one request.
			if (!(Page.ClientScript.IsStartupScriptRegistered("sb")))
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<script> \n");

				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				// The activated row is found from the cell id passed by the grid, and its Keyfield
				// value is read from that row.
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				sb.Append("var cell = row.getCellFromKey('Keyfield'); \n");
				sb.Append("var c = cell.getValue(); \n");
				sb.Append("url = 'ValidTableDetails.aspx'; \n");
				// escape encodes the key for the query string, e.g. "A B" becomes "A%20B".
				sb.Append("url += '?Id=' + escape(c); \n");
				sb.Append("parent.ValidTableDetails.location.href=url; \n");
				sb.Append("} \n");

				sb.Append("</script> \n");

				Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
			}

		}

		#endregion functions
	}
}
