/*
 * Shows the training needs of the current employee, or of the employee selected in the session, in
 * a flat grid with four visible columns. The show-completed checkbox posts back, reloads the grid
 * with or without completed needs, and clears the details frame. Activating a grid row runs a
 * startup script that opens the details page in the sibling frame, passing the row's TrainingNeed
 * key. View state is kept in the session under the class name rather than in the page.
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
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.UltraWebChart;
using Infragistics.WebUI.UltraWebGauge;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.UltraWebTab;



namespace PelreRia.TrainingNeeds
{
	public class TrainingNeedsTable : PelreRia.Common.Classes.clsBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected TitleLabel titleLabel;
		protected System.Web.UI.HtmlControls.HtmlTableRow trSelectCourseStatus;
		protected System.Web.UI.WebControls.CheckBox chkShowCompleted;
		protected System.Web.UI.WebControls.Label lblShowCompleted;
		protected Infragistics.WebUI.UltraWebGrid.UltraWebGrid webGrid;
		protected System.Web.UI.WebControls.Label lblUserMessage;

		/// <summary>
		/// State is read from the session slot named after the page type. Every copy of this page
		/// in one session shares that slot.
		/// </summary>
		protected override object LoadPageStateFromPersistenceMedium()
		{
			return (this.Session[this.GetType().Name]); 
		}

		/// <summary>
		/// Writing to the same key replaces the previous state, so the last saved request wins.
		/// </summary>
		protected override void SavePageStateToPersistenceMedium(object viewState)
		{
			this.Session.Add(this.GetType().Name, viewState);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			this.chkShowCompleted.CheckedChanged += new System.EventHandler(this.chkShowCompleted_CheckedChanged);
			this.webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
			this.webGrid.InitializeRow += new Infragistics.WebUI.UltraWebGrid.InitializeRowEventHandler(webGridInitializeRow);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// On the first load the handler is called directly to fill the grid. Because
			// IsPostBack is false there, it skips the details-frame reset.
			if(!Page.IsPostBack)
			{
				ConfigureForm();
				ConfigureGrid();
				LoadDDL();
				this.chkShowCompleted_CheckedChanged(this, new EventArgs());
			}//IF()

			// Runs on every request, postbacks included, so the details script is always on the
			// page.
			BuildScript();
		}//OnLoad()


		private void LoadGrid()
		{
			DataTable dtbl = null;
			// A nonzero selected employee overrides the signed-in one. For example, own id 12 with
			// selection 0 shows employee 12, and selection 40 shows employee 40.
			long employeeId = PelreRia.Common.Classes.SessionManager.Instance.EmployeeId;

			if(PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId != 0)
				employeeId = PelreRia.Common.Classes.SessionManager.Instance.SelectedEmployeeId;


			// The checkbox state decides whether completed needs are included in the rows
			// returned.
			dtbl = BusinessRules.Employee.clsTrainingNeeds.GetTrainingNeeds(employeeId, chkShowCompleted.Checked);
			this.webGrid.DataSource = dtbl;
			this.webGrid.DataBind();

			this.lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN, dtbl.Rows.Count);
		}//LoadGrid()

		private void LoadDDL()
		{
		}//LoadDDL()

		/// <summary>
		/// Starts from the default grid preset, then sets client-side single-column sorting,
		/// single-row selection on cell click, and the image paths.
		/// </summary>
		private void ConfigureGrid()
		{
			webGrid.LoadPreset(ResourceManager.clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

			webGrid.DisplayLayout.ViewType = ViewType.Flat;
			webGrid.Width = Unit.Percentage(100);
			webGrid.Height = Unit.Percentage(100);

			webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
			webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
			webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
			webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
			webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
			webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
			webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";
			webGrid.DisplayLayout.RowHeightDefault = System.Web.UI.WebControls.Unit.Pixel(20);
			webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
			webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
			webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
			webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
            // This name has to match the function that BuildScript writes, or activating a row
            // does nothing.
            webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}//ConfigureGrid()

		private void ConfigureForm()
		{
			this.titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.TRAINING_NEEDS);
			this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDatabase.gif";

			this.lblShowCompleted.Text = ResourceManager.Messages.MSG.SHOW_COMPLETED_TRAINING_NEEDS;
			// AutoPostBack makes each toggle post back, which raises CheckedChanged.
			this.chkShowCompleted.AutoPostBack = true;
		}//ConfigureForm()

		#region Event handlers

		protected void chkShowCompleted_CheckedChanged(object sender, EventArgs e)
		{
			// The list is about to change, so the details frame is cleared to stop it showing a
			// row from the old list.
			if(this.Page.IsPostBack)
				Response.Write("<script>parent.TrainingNeedsDetails.location.href='" + this.UrlBase + "/Common/Dummy.aspx';</script>");

			LoadGrid();
		}//chkShowCompleted_CheckedChanged()

		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{
			// This column's value becomes row.DataKey in the getDetails script.
			e.Layout.Bands[0].DataKeyField = "TrainingNeed";

			// Every column is hidden from the client first. Only the four made visible below reach
			// the browser.
			foreach(UltraGridColumn column in e.Layout.Bands[0].Columns)
				column.ServerOnly = true;

			//Re-order columns
			int intIndex = -1; //to have intIndex++ start on 0
			UltraGridColumn cln;

			cln = e.Layout.Bands[0].Columns.FromKey("TrainingNeed");
			cln.HeaderText = ResourceManager.Messages.MSG.TRAINING_NEED;
			cln.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			cln.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			cln.ServerOnly = false;
			intIndex++;
			cln.Move(intIndex);

			cln = e.Layout.Bands[0].Columns.FromKey("CourseCode");
			cln.HeaderText = ResourceManager.Messages.MSG.COURSE_CODE;
			cln.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			cln.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			cln.ServerOnly = false;
			intIndex++;
			cln.Move(intIndex);

			cln = e.Layout.Bands[0].Columns.FromKey("TargetDate");
			cln.HeaderText = ResourceManager.Messages.MSG.TARGET_DATE;
			cln.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			cln.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			// Target dates are displayed in the application's short date format.
			cln.Format = SystemSettings.clsAppConstant.DATE_SHORT;
			cln.ServerOnly = false;
			intIndex++;
			cln.Move(intIndex);

			cln = e.Layout.Bands[0].Columns.FromKey("Status");
			cln.HeaderText = ResourceManager.Messages.MSG.STATUS;
			cln.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			cln.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			cln.ServerOnly = false;
			intIndex++;
			cln.Move(intIndex);
		}//webGridInitializeLayout()

		private void webGridInitializeRow(object sender, RowEventArgs e)
		{
		}//webGridInitializeRow()

		#endregion


		private void BuildScript()
		{
			// The key check stops the same script from being registered twice in one request.
			if(!Page.ClientScript.IsStartupScriptRegistered("sb"))
			{
				StringBuilder sb = new StringBuilder();

				sb.Append("<script> \n");
				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				sb.Append("var c = row.DataKey; \n");
				sb.Append("url = 'TrainingNeedsDetails.aspx'; \n");
				// escape() encodes the key so that characters like spaces or & cannot break the
				// query string.
				sb.Append("url += '?trainingNeed=' + escape(c); \n");
				sb.Append("parent.TrainingNeedsDetails.location.href=url; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");

				Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
			}//IF
		}//BuildScript()
	}//Class TrainingNeedsTable
}//Namespace
