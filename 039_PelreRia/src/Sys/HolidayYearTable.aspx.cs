/*
 * Lists holiday years in a grid and loads the chosen one into a sibling frame named
 * HolidayYearDetails. The grid and the form are configured only on the first request. On every
 * request, InitializeDataSource fills the grid, and InitializeLayout then exposes the Profile,
 * YearNo, StartDate and EndDate columns in that order. A startup script defines getDetails, which
 * the grid calls when a row becomes active. A row is identified by its Profile and YearNo pair
 * rather than by a single key, and both values go into the detail page's address.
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
	public class HolidayYearTable : PelreRia.Common.Classes.clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected TitleLabel titleLabel;
		protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
		protected System.Web.UI.WebControls.Label lblUserMessage;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnAddNew;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Handlers are attached on every request because event wiring is not carried between
			// requests.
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

			// The script is registered on every request so that getDetails exists whenever the
			// grid's row handler fires.
			BuildScript();
			
			if(!Page.IsPostBack)
			{
				// Grid and form setup runs only on the first request. Postbacks depend on the
				// state restored from the previous one.
				ConfigureGrid();
				ConfigureForm();
			}
		}

		private void ConfigureForm()
		{
			// New sends Profile=0 and Year=0, the same two parameters getDetails fills from an
			// active row.
			string sAddScript = "parent.HolidayYearDetails.location.href='HolidayYearDetails.aspx?Profile=0&Year=0';";
			base.WebImageButtonSetup(btnAddNew,ResourceManager.Messages.BTN.NEW,string.Format(ResourceManager.Messages.TOOLTIP.ADD_NEW,ResourceManager.Messages.MSG.HOLIDAY_YEARS),false);
			btnAddNew.Attributes.Add("onclick",sAddScript);

			titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST,ResourceManager.Messages.MSG.HOLIDAY_YEARS);
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";

		}

		private void LoadGrid()
		{
			DataTable dbDataTable;
			clsValidHolidayYearSet objHolidayYearSet = new clsValidHolidayYearSet();
			dbDataTable = objHolidayYearSet.CreateTable();
			webGrid.DataSource = dbDataTable;

			// The message reports every row in the table, even though the grid sends them to the
			// browser 50 at a time.
			lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN,dbDataTable.Rows.Count);

		}

		private void ConfigureGrid()
		{
			// The preset comes first, so the explicit assignments after it take precedence for the
			// properties they set.
			webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
			webGrid.DisplayLayout.ViewType = ViewType.Flat;
			webGrid.Width = Unit.Percentage(100);
			webGrid.Height = Unit.Percentage(100);
			webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
			webGrid.Browser = BrowserLevel.Xml;
			// Load-on-demand over XML delivers rows in blocks of RowsRange, here 50.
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

			// Single-column sorting runs in the browser. A cell click selects and activates the
			// whole row, which is what triggers getDetails.
			webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
			
			// "getDetails" must match the function name written by BuildScript.
			webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}

		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{
			// No DataKeyField is set here, because getDetails identifies the row by two visible
			// cells. Every column starts server-only, and only those exposed below reach the
			// browser.
			foreach(UltraGridColumn ugc in e.Layout.Bands[0].Columns)
			{
				ugc.ServerOnly = true;
			}

			// i is incremented before each Move, so Profile goes to 0, YearNo to 1, StartDate to 2
			// and EndDate to 3.
			int i = -1;
			//Profile
			UltraGridColumn ugcProfile = e.Layout.Bands[0].Columns.FromKey("Profile");
			ugcProfile.HeaderText = ResourceManager.Messages.MSG.PROFILE;
			// The two text columns split the width 50/50, while each date column takes a fixed 85
			// pixels.
			ugcProfile.Width = Unit.Percentage(50);
			ugcProfile.ServerOnly = false;
			i++;
			ugcProfile.Move(i);

			//yearNo
			UltraGridColumn ugcYearNo = e.Layout.Bands[0].Columns.FromKey("YearNo");
			ugcYearNo.HeaderText = ResourceManager.Messages.MSG.YEAR;
			ugcYearNo.Width = Unit.Percentage(50);
			ugcYearNo.ServerOnly = false;
			i++;
			ugcYearNo.Move(i);

			//start date
			UltraGridColumn ugcStartDate = e.Layout.Bands[0].Columns.FromKey("StartDate");
			ugcStartDate.HeaderText = ResourceManager.Messages.MSG.START_DATE;
			ugcStartDate.Width = Unit.Pixel(85);
			// Both date columns share the application's short date format.
			ugcStartDate.Format = SystemSettings.clsAppConstant.DATE_SHORT;
			ugcStartDate.ServerOnly = false;
			i++;
			ugcStartDate.Move(i);

			//end date
			UltraGridColumn ugcEndDate = e.Layout.Bands[0].Columns.FromKey("EndDate");
			ugcEndDate.HeaderText = ResourceManager.Messages.MSG.END_DATE;
			ugcEndDate.Width = Unit.Pixel(85);
			ugcEndDate.Format = SystemSettings.clsAppConstant.DATE_SHORT;
			ugcEndDate.ServerOnly = false;
			i++;
			ugcEndDate.Move(i);
		}

		private void BuildScript()
		{ 
			// The key "sb" keeps the script to a single registration per request.
			if (!Page.ClientScript.IsStartupScriptRegistered("sb"))
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<script> \n");
				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				// Both Profile and YearNo must be client-visible columns, because the script reads
				// them from the active row.
				sb.Append("var cellProfile = row.getCellFromKey('Profile'); \n");
				sb.Append("var cellYearNo = row.getCellFromKey('YearNo'); \n");
				sb.Append("var cProfile = cellProfile.getValue(); \n");
				sb.Append("var cYearNo = cellYearNo.getValue(); \n");
				sb.Append("url = 'HolidayYearDetails.aspx'; \n");
				// Each value is escaped separately. A row with Profile "A" and YearNo 2 loads
				// HolidayYearDetails.aspx?Profile=A&Year=2.
				sb.Append("url += '?Profile=' + escape(cProfile); \n");
				sb.Append("url += '&Year=' + escape(cYearNo); \n");
				sb.Append("parent.HolidayYearDetails.location.href=url; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");
				Page.ClientScript.RegisterStartupScript(this.GetType(),"sb",sb.ToString());  
			}
		}   
		
	}
}
