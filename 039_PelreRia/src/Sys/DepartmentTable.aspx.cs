/*
 * Lists departments in a grid and loads the chosen department into a sibling frame named
 * DepartmentDetails. The grid and the form are configured only on the first request. On every
 * request, InitializeDataSource fills the grid, and InitializeLayout then exposes only the typeid,
 * name and InUse columns. A startup script defines getDetails, which the grid calls when a row
 * becomes active. It reads that row's typeid and opens the matching detail page. Page state is
 * kept in Session rather than in the page.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebGrid;
using System.Drawing;
using BusinessRules.SystemTables;
using BusinessRules.Department;
using Infragistics.WebUI.WebDataInput;

namespace PelreRia.Sys
{
	public class DepartmentTable : PelreRia.Common.Classes.clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected TitleLabel titleLabel;
		protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
		protected System.Web.UI.WebControls.Label lblUserMessage;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;

		/// <summary>
		/// Page state is read from and written to Session under the page type's name. Every copy of
		/// this page open in one session therefore shares a single slot, and the last save wins.
		/// </summary>
		protected override object LoadPageStateFromPersistenceMedium()
		{ return Session[this.GetType().Name]; }

		protected override void SavePageStateToPersistenceMedium(object viewState)
		{ Session.Add(this.GetType().Name, viewState); }

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Handlers are attached on every request, not just the first, because event wiring is
			// not carried between requests.
			webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
			webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
		}

		private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
		{
			LoadGrid();
		}

		protected override void OnLoad(EventArgs e)
		{

			base.OnLoad(e);

			// The script is registered on postbacks too, since the grid's row handler needs
			// getDetails in every rendering.
			BuildScript();
			
			if(!Page.IsPostBack)
			{
				// Layout and labels are set only on the first request. Later postbacks rely on the
				// values restored from the saved page state.
				ConfigureGrid();
				ConfigureForm();
			}
		}

		private void ConfigureForm()
		{
			// New points the DepartmentDetails frame at the detail page with Id=0, whereas
			// activating a row passes that row's typeid.
			string sAddScript = "parent.DepartmentDetails.location.href='DepartmentDetails.aspx?Id=0';";
			base.WebImageButtonSetup(btnAddNew,ResourceManager.Messages.BTN.NEW,string.Format(ResourceManager.Messages.TOOLTIP.ADD_NEW,ResourceManager.Messages.MSG.DEPARTMENT),false);
			btnAddNew.Attributes.Add("onclick",sAddScript);

			titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST,ResourceManager.Messages.MSG.DEPARTMENT);
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";

		}

		private void LoadGrid()
		{
			DataTable dbDataTable;
			clsValidDepartmentSet objDepartment = new clsValidDepartmentSet();
			dbDataTable = objDepartment.CreateTable();
			webGrid.DataSource = dbDataTable;

			// The count covers every row in the table, not the 50 the grid fetches at a time.
			lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN,dbDataTable.Rows.Count);

		}

		private void ConfigureGrid()
		{
			// The preset is loaded first, so the assignments below override whatever it sets for
			// the same properties.
			webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
			webGrid.DisplayLayout.ViewType = ViewType.Flat;
			webGrid.Width = Unit.Percentage(100);
			webGrid.Height = Unit.Percentage(100);
			webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
			webGrid.Browser = BrowserLevel.Xml;
			// With XML load-on-demand, rows reach the browser in blocks of RowsRange, which here
			// is 50.
			webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
			webGrid.DisplayLayout.RowsRange = 50;
			webGrid.DisplayLayout.ImageUrls.ImageDirectory	= string.Empty;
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

			// Sorting runs in the browser on one column per header click. A cell click selects its
			// whole row, which activates it and so fires getDetails.
			webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
			
			webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}

		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{

			e.Layout.Bands[0].DataKeyField = "typeid";

			// Every column starts out hidden from the client. The steps below expose only the ones
			// this page shows, so extra columns from the data source stay server-side.
			foreach(UltraGridColumn ugc in e.Layout.Bands[0].Columns)
			{
				ugc.ServerOnly = true;
			}

			// i starts at -1 and is incremented before each Move, so name lands at position 0 and
			// InUse at position 1.
			int i = -1;
			//id
			UltraGridColumn ugcId = e.Layout.Bands[0].Columns.FromKey("typeid");
			// typeid is sent to the client but kept hidden, because getDetails reads it from the
			// active row.
			ugcId.ServerOnly = false;
			ugcId.Hidden=true;

			//name
			UltraGridColumn ugcDescription = e.Layout.Bands[0].Columns.FromKey("name");
			ugcDescription.HeaderText = ResourceManager.Messages.MSG.DEPARTMENT;
			ugcDescription.Width = Unit.Percentage(100);
			ugcDescription.ServerOnly = false;
			i++;
			ugcDescription.Move(i);

			//in use
			UltraGridColumn ugcInUse = e.Layout.Bands[0].Columns.FromKey("InUse");
			ugcInUse.HeaderText = ResourceManager.Messages.MSG.IN_USE;
			ugcInUse.Width = Unit.Pixel(100);
			ugcInUse.CellStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
			ugcInUse.Header.Style.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
			ugcInUse.ServerOnly = false;
			i++;
			ugcInUse.Move(i);

		}

		private void BuildScript()
		{ 
			// The key "sb" stops the script from being registered twice in one request.
			if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<script> \n");
				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				// The active cell id gives its row, and the row's typeid is escaped into the
				// address. For typeid 7, the frame loads DepartmentDetails.aspx?Id=7.
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				sb.Append("var cell = row.getCellFromKey('typeid'); \n");
				sb.Append("var c = cell.getValue(); \n");
				sb.Append("url = 'DepartmentDetails.aspx'; \n");
				sb.Append("url += '?Id=' + escape(c); \n");
				sb.Append("parent.DepartmentDetails.location.href=url; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");
				Page.ClientScript.RegisterStartupScript(this.GetType(),"sb",sb.ToString());  
			}
		}   
		
	}
}
