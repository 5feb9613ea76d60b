/*
 * Lists users in a grid inside a frameset and drives a sibling frame named IUsersDetails to show
 * the chosen user. Grid rows come from clsIUsersSet through the grid's InitializeDataSource event.
 * InitializeLayout then decides which columns reach the browser and in what order. On every load a
 * client function getDetails is registered, and ConfigureGrid names it as the grid's
 * row-activation handler so that clicking a row loads its details. During PreRender the first row
 * is activated and its details are loaded. IUsersFrame is a second page whose load step only runs
 * the base page's behaviour.
 */
using System;
using System.Data;
using System.Text;

using SystemSettings;
using ResourceManager;
using ResourceManager.Messages;

using PelreRia.Common.Classes;

using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.UltraWebGrid;

namespace PelreRia.IUsers
{
	/// <summary>
	/// IUsersTable.
	/// </summary>
	public class IUsersTable : clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		
		protected TitleLabel titleLabel;

		protected UltraWebGrid webGrid;
		
		protected System.Web.UI.WebControls.Label lblUserMessage;
		
		#region WebImageButton
		protected WebImageButton btnAddNew;
		#endregion

		#region Global Page States
		/// <summary>
		/// View state is read from Session under the page class name instead of from the page
		/// itself, so this key must match the one used when saving.
		/// </summary>
		protected override object LoadPageStateFromPersistenceMedium()
		{
			return Session[this.GetType().Name];
		}

		/// <summary>
		/// Session.Add overwrites any earlier value under the same key, so each request keeps only
		/// the latest view state for this page class.
		/// </summary>
		protected override void SavePageStateToPersistenceMedium(object viewState)
		{
			Session.Add(this.GetType().Name, viewState);
		}

		#endregion

		/// <summary>
		/// The grid handlers are attached on every request, before load, because the grid raises
		/// its layout and data-source events later in the page cycle.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			base.OnInit(e);
			webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
			webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(webGridInitializeDataSource);
			this.webGrid.PreRender += new EventHandler(webGrid_PreRender);
		}

		/// <summary>
		/// Only when the grid holds more than one row does this activate row 0 and write a script
		/// that points the details frame at that row's Id. With one row or none, nothing is
		/// written. For example, with 3 rows the script sets the details frame to
		/// IUsersDetails.aspx?Id= followed by row 0's Id.
		/// </summary>
		private void webGrid_PreRender(object sender, EventArgs e)
		{

			StringBuilder sb = new StringBuilder();

			int activateRow = -1;
			if (this.webGrid.Rows.Count > 1)
				activateRow = 0;

			if (activateRow == 0)
			{
				this.webGrid.DisplayLayout.Rows[activateRow].Activated = true;
				sb.Append("<script> \n");
				sb.Append("url = 'IUsersDetails.aspx'; \n");
				sb.Append("url += '?Id=' + " + this.webGrid.Rows[activateRow].Cells.FromKey("Id").Value + "; \n");
				sb.Append("parent.IUsersDetails.location.href=url; \n");
				sb.Append("</script> \n");
                // Response.Write during PreRender puts the script into the response ahead of the
                // page's rendered markup.
                Response.Write(sb.ToString());
			}
		}

		private void webGridInitializeDataSource(object sender, UltraGridEventArgs e)
		{
			LoadGrid();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            // The script is registered on postbacks too, so getDetails exists whenever the grid's
            // client handler calls it.
            this.BuildScript();
            // Grid and form settings are applied only on the first request. Later requests rely on
            // the view state restored from Session.
            if (!this.IsPostBack)
			{
				ConfigureGrid();
				ConfigureForm();
			}
		}

		#region General Procedures

		private void ConfigureForm()
		{
			string sScriptAddNew;

			// Clicking Add New points the details frame at Id=0 on the client, without a postback.
			sScriptAddNew = "parent.IUsersDetails.location.href='IUsersDetails.aspx?Id=0';";
			this.WebImageButtonSetup(this.btnAddNew, BTN.NEW, string.Format(TOOLTIP.ADD_NEW, MSG.USER), false);
			this.btnAddNew.Attributes.Add("onclick", sScriptAddNew);
			this.titleLabel.Text = string.Format(MSG.SMTH_LIST, MSG.USER);
			this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";
		}
		#endregion

		/// <summary>
		/// A null or empty table leaves the grid unbound and shows the no-users message. Otherwise
		/// the count is shown; for example, 12 rows produce RECORDS_SHOWN formatted with 12.
		/// </summary>
		private void LoadGrid()
		{
            DataTable dtInput = null;
            BusinessRules.IUsers.clsIUsersSet oIUsersSet = new BusinessRules.IUsers.clsIUsersSet();
            dtInput  = oIUsersSet.CreateTable();
			if (dtInput != null && dtInput.Rows.Count > 0)
			{
                this.webGrid.DataSource = dtInput;
                this.webGrid.DataBind();
				this.lblUserMessage.Text= string.Format(MSG.RECORDS_SHOWN, dtInput.Rows.Count);
			}
			else
				this.lblUserMessage.Text= MSG.NO_USERS;
		}

		#region Data Procedures
		#region ConfigureGrid
		private void ConfigureGrid()
		{
            // The preset is loaded first so that the explicit settings below override it.
            this.webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

            this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
            this.webGrid.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            this.webGrid.Height = System.Web.UI.WebControls.Unit.Percentage(100);
            this.webGrid.DisplayLayout.RowHeightDefault = System.Web.UI.WebControls.Unit.Pixel(20);
            this.webGrid.Browser = BrowserLevel.Xml;
            // With XML load-on-demand and a RowsRange of 50, the grid fetches rows in blocks of
            // 50.
            this.webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
            this.webGrid.DisplayLayout.RowsRange = 50;
            this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
            this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;

            this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
            this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
            this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
            this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
            this.webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
			// This name must match the function that BuildScript registers.
			this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}
		#endregion

		private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
		{
            // Every column first becomes server-only, so it is not sent to the browser. Id and
            // EmployeeId are then sent but hidden, which lets client script read Id. The three
            // visible columns are moved in turn to positions 0, 1 and 2, because the counter
            // starts at -1 and rises by one before each Move.
            e.Layout.Bands[0].DataKeyField = "Id";
			foreach(UltraGridColumn column in e.Layout.Bands[0].Columns)
			{
				column.ServerOnly = true;
			}

			int jj = -1;
			UltraGridColumn oUC;
			oUC = e.Layout.Bands[0].Columns.FromKey("Id");
			oUC.ServerOnly = false;
			oUC.Hidden = true;

            oUC = e.Layout.Bands[0].Columns.FromKey("EmployeeId");
			oUC.ServerOnly = false;
			oUC.Hidden = true;

			oUC = e.Layout.Bands[0].Columns.FromKey("forename");
			oUC.HeaderText = MSG.EMPLOYEE;
			oUC.Width= System.Web.UI.WebControls.Unit.Percentage(60);
			oUC.ServerOnly = false;
			jj= jj +1;
			oUC.Move(jj);
			
			oUC = e.Layout.Bands[0].Columns.FromKey("Username");
			oUC.HeaderText = MSG.USERNAME;
			oUC.Width= System.Web.UI.WebControls.Unit.Percentage(40);
			oUC.ServerOnly= false;
			jj = jj +1;
			oUC.Move(jj);

			oUC = e.Layout.Bands[0].Columns.FromKey("CreateDate");
			oUC.HeaderText = MSG.CREATE_DATE;
			oUC.Format= clsAppConstant.DATE_SHORT;
			oUC.Width= System.Web.UI.WebControls.Unit.Pixel(85);
			oUC.ServerOnly= false;
			jj = jj +1;
			oUC.Move(jj);
		}
		#endregion

		/// <summary>
		/// The key "sb" keeps the function to a single registration. The function reads the Id cell
		/// of the activated row, escapes it, and loads the details frame with that Id.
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
				sb.Append("url = 'IUsersDetails.aspx'; \n");
				sb.Append("url += '?Id=' + escape(c); \n");
				sb.Append("parent.IUsersDetails.location.href=url; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
            }
		}
	}

	/// <summary>
	/// IUsersFrame.
	/// </summary>
	public class IUsersFrame : clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		/// <summary>
		/// Adds nothing beyond the base page's load handling.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
	}
}
