/*
 * Searches employees by forename and surname and lists the matches in a grid showing only those
 * two columns. The grid and the form are configured once, on the first request. LoadGrid rebuilds
 * the data from the current text box contents through the grid's data source event and when Search
 * is clicked. A name containing an asterisk becomes a pattern filter and any other non-empty name
 * an exact one. Empty boxes add no filter. Page state is kept in Session under the page type's
 * name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebDataInput;
using System.Drawing;
using BusinessRules.Employee;
using BusinessRules.SystemTables;

namespace WebSimplyPersonnel
{
	public class EmployeePhoneSearch : PelreRia.Common.Classes.clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm frmEmployeePhoneSearch;
		protected PelreRia.TitleLabel titleLabel;
		protected System.Web.UI.WebControls.Label lblFirstName;
		protected System.Web.UI.WebControls.TextBox txtFirstName;
		protected System.Web.UI.WebControls.Label lblSurname;
		protected System.Web.UI.WebControls.TextBox txtSurname;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnSearch;
		protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
		protected ServerControls.MsgBox.MsgBox MsgBox;

		/// <summary>
		/// Every copy of this page in one session shares this single Session slot, and the last
		/// save wins.
		/// </summary>
		protected override object LoadPageStateFromPersistenceMedium()
		{ return Session[this.GetType().Name]; }

		protected override void SavePageStateToPersistenceMedium(object viewState)
		{ Session.Add(this.GetType().Name, viewState); }

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// Button and grid handlers are wired on every request, since event wiring is not
			// carried between requests.
			btnSearch.Click += new ClickHandler(SearchClick);
			webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
			webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
		}

		private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
		{
			LoadGrid();
		}

		private void LoadGrid()
		{

			clsEmployeeSet row = new clsEmployeeSet();

			// The trimmed text is written back into the box, so the page shows exactly what was
			// searched on.
			txtFirstName.Text = txtFirstName.Text.Trim();
			if (txtFirstName.Text.Length > 0)
			{
				// An asterisk anywhere routes the text to the pattern property, otherwise to the
				// exact one. "Jo*" sets LikeFirstName and "John" sets FirstName.
				if (txtFirstName.Text.IndexOf("*") > -1)
				{
					row.LikeFirstName = txtFirstName.Text;
				}
				else
				{
					row.FirstName  = txtFirstName.Text;
				}
			}

			txtSurname.Text = txtSurname.Text.Trim();
			// Surname follows the same rule. With both boxes empty, CreateTable runs with no name
			// filter set.
			if (txtSurname.Text.Length > 0)
			{
				if (txtSurname.Text.IndexOf("*") > -1)
				{
					row.LikeSurName = txtSurname.Text;
				}
				else
				{
					row.SurName  = txtSurname.Text;
				}
			}

			// The grid is rebound on every call, so the listing always reflects the boxes' current
			// contents.
			webGrid.DataSource = row.CreateTable();
		}

		private void ConfigureGrid()
		{
			// The preset loads first, so the settings below override it where they overlap.
			webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
			webGrid.DisplayLayout.ViewType = ViewType.Flat;
			webGrid.Width = Unit.Percentage(100);
			webGrid.Height = Unit.Percentage(100);
			webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
			webGrid.Browser = BrowserLevel.Xml;
			// Rows reach the browser in blocks of 50 through XML load-on-demand.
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

			// Rows can be sorted and selected in the browser. No client row handler is set, so
			// selecting a row only highlights it.
			webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;

		}


		private void SearchClick(object sender, ButtonEventArgs e)
		{
			// A search postback re-runs the filter against the boxes' posted values.
			LoadGrid();
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Setup runs only on the first request. Postbacks rely on the state saved in Session.
			if (!Page.IsPostBack)
			{
				ConfigureGrid();
				ConfigureForm();
			}
		}

		private void ConfigureForm()
		{
			titleLabel.Text = ResourceManager.Messages.MSG.PHONE_LIST;
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

			// The forename box receives focus when the page first loads.
			frmEmployeePhoneSearch.DefaultFocus = txtFirstName.UniqueID;

			base.WebImageButtonSetup(btnSearch,ResourceManager.Messages.BTN.SEARCH,ResourceManager.Messages.TOOLTIP.SEARCH_EMPLOYEE,true);

			lblSurname.Text = ResourceManager.Messages.MSG.SURNAME;
			// MaxLength 25 caps what the browser accepts, and Columns 25 sets the visible width to
			// match.
			txtSurname.MaxLength = 25;
			txtSurname.Columns = 25;

			lblFirstName.Text = ResourceManager.Messages.MSG.FORENAME;
			txtFirstName.MaxLength = 25;
			txtFirstName.Columns = 25;

		}

		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{

			// EmployeeID keys each row, but it is left server-only and never reaches the browser.
			e.Layout.Bands[0].DataKeyField = "EmployeeID";

			// All columns start server-only, and the two name columns are then exposed.
			foreach(UltraGridColumn ugc in e.Layout.Bands[0].Columns)
			{
				ugc.ServerOnly = true;
			}

			// i is incremented before each Move, so forename lands at position 0 and Surname at
			// position 1.
			int i = -1;

			//forename
			UltraGridColumn ugcFirstName = e.Layout.Bands[0].Columns.FromKey("forename");
			ugcFirstName.HeaderText = ResourceManager.Messages.MSG.FORENAME;
			ugcFirstName.Width = Unit.Percentage(50);
			ugcFirstName.ServerOnly = false;
			i++;
			ugcFirstName.Move(i);

			//surname
			UltraGridColumn ugcSurname = e.Layout.Bands[0].Columns.FromKey("Surname");
			ugcSurname.HeaderText = ResourceManager.Messages.MSG.SURNAME;
			ugcSurname.Width = Unit.Percentage(50);
			ugcSurname.ServerOnly = false;
			i++;
			ugcSurname.Move(i);
		}

	}
}
