/*
 * Shows one employee's training records in a grid, with a course-status drop-down that filters the
 * grid and reloads it. The employee is the one selected in the session, falling back to the
 * session's own employee id. isTrainingLicenced decides which data call, which grid columns and
 * which detail page are used. It is set in ConfigureForm on the first request, kept in ViewState
 * and read back on postbacks, so every step that uses it must run after that. Selecting a row
 * loads the matching details page into the sibling EmployeeTrainingDetails frame, and changing the
 * status clears that frame before the grid reloads.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.UltraWebChart;
using ResourceManager;
using PelreRia.Common.Classes;
using Common = PelreRia.Common;
using BusinessRules.Employee;
using DataAccess.Common;
using SystemSettings;

namespace PelreRia.EmployeeTraining
{
	public  partial class EmployeeTrainingTable : clsBasePage
	{
		# region Declarations

		/// <summary>
		/// Chooses between the licenced and unlicenced layouts. The page does not keep it between
		/// requests by itself, so OnLoad saves and restores it.
		/// </summary>
		bool isTrainingLicenced;

		#endregion
		
		#region ViewState

		/// <summary>
		/// As in the search table, view state lives in the session under the class name, so there
		/// is one saved state per page class per session.
		/// </summary>
		protected override object LoadPageStateFromPersistenceMedium()
		{			
			return Session[this.GetType().Name];
		}

		protected override void SavePageStateToPersistenceMedium(Object viewState)
		{
			Session.Add(this.GetType().Name,viewState);
		}

		#endregion 

		#region OnInit & OnLoad

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// The drop-down posts back on change because ConfigureForm turns on AutoPostBack, and
			// this handler reloads the grid.
			ddlCourseStatus.SelectedIndexChanged +=new EventHandler(CourseStatusSelectedIndexChanged);
			webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
			webGrid.InitializeRow += new InitializeRowEventHandler(webGridInitializeRow);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (!Page.IsPostBack)
			{
				// Order matters here. ConfigureForm sets the flag that LoadGrid and the layout
				// read, and LoadDDL must fill the list before its status is read.
				ConfigureForm();
				ConfigureGrid();
				LoadDDL();
				//will call LoadGrid
				CourseStatusSelectedIndexChanged(this, new System.EventArgs());
				// Stored after the first load so that later postbacks can restore it in the else
				// branch.
				ViewState["isTrainingLicenced"] = isTrainingLicenced;
			}
			else
			{
				isTrainingLicenced = Convert.ToBoolean(ViewState["isTrainingLicenced"]);
			}
			// Runs after the flag is set or restored, because the script picks the details page
			// from it.
			BuildScript();
		}

		#endregion 

		#region LoadGrid

		void LoadGrid()
		{
			DataTable dt = null;
			long EmployeeID;

			// SelectedEmployeeId wins when it is non-zero. Example: selected 0 and own id 15 shows
			// employee 15's training.
			EmployeeID = Common.Classes.SessionManager.Instance.EmployeeId;
			if (Common.Classes.SessionManager.Instance.SelectedEmployeeId != 0)
			{
				EmployeeID = Common.Classes.SessionManager.Instance.SelectedEmployeeId;
			}
			if (isTrainingLicenced)
			{
				// The ALL item has an empty value, so an empty status is passed for it; otherwise
				// the chosen status text is passed.
				string courseStatus = ddlCourseStatus.SelectedValue;
				dt = clsEmployeeTraining.GetTrainingsLicenced(EmployeeID, courseStatus);
			}
			else
			{
				dt = clsEmployeeTraining.GetTrainings(EmployeeID);
			}

			//add a field of internal/external
			dt.Columns.Add("Internal");
			foreach(DataRow dr in dt.Rows)
			{
				dr["Internal"] = (Convert.ToBoolean(dr["Type"])? ResourceManager.Messages.MSG.INTERNAL: ResourceManager.Messages.MSG.EXTERNAL);
			}

			webGrid.DataSource = dt;
            // The grid is bound explicitly here, so every reload must go through LoadGrid.
            webGrid.DataBind();
            lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN,dt.Rows.Count);
		}

		#endregion

		#region DropDownLists

		private void LoadDDL()
		{
			// Item values are the status strings passed to the data call. Scheduled is
			// preselected, so the first view lists scheduled courses only.
			ddlCourseStatus.Items.Add(new ListItem("-     ALL     -",string.Empty));
			ddlCourseStatus.Items.Add(new ListItem("Cancelled","Cancelled"));
			ddlCourseStatus.Items.Add(new ListItem("Completed","Completed"));
			ddlCourseStatus.Items.Add(new ListItem("Scheduled","Scheduled"));
			ddlCourseStatus.SelectedValue = "Scheduled";
		}

		#endregion

		#region ConfigureGrid

		void ConfigureGrid()
		{
		    // Mostly the same settings as the employee search table, but without row filtering.
		    this.webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
			this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
			this.webGrid.Width = Unit.Percentage(100);
			this.webGrid.Height = Unit.Percentage(100);
			this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=Collaps.gif";
			this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=Expend.gif";
			this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=OrderASC.gif";
			this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=OrderDESC.gif";
			this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=GroupDown.gif";
			this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=GroupUp.gif";
			this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&" + "Res=Empty.gif";

			this.webGrid.DisplayLayout.RowHeightDefault = new Unit(20);
			
			//paths for grid
			this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
			this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
			this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
			this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
			// Must match the function name generated in BuildScript.
			this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
		}

		#endregion

		#region ConfigureForm

		void ConfigureForm()
		{
			titleLabel.Text = string.Format(ResourceManager.Messages.MSG.SMTH_LIST, ResourceManager.Messages.MSG.TRAINING);
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&" + "Res=ViewDatabase.gif";
			// Sets the flag that OnLoad then saves in ViewState. The status row is visible only
			// when the flag is true.
			isTrainingLicenced = true;
			trSelectCourseStatus.Visible = isTrainingLicenced;

			lblCourseStatus.Text = ResourceManager.Messages.MSG.COURSE_STATUS;
			ddlCourseStatus.AutoPostBack = true;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// On postbacks it first writes a script that points the details frame at
		/// Common/Dummy.aspx, and only then rebuilds the grid.
		/// </summary>
		protected void CourseStatusSelectedIndexChanged(object sender, EventArgs e)
		{
			// Must reload or will have problems deleting
			// when loading from session.
			if (Page.IsPostBack)
			{
				Response.Write("<script>parent.EmployeeTrainingDetails.location.href='"
					+ UrlBase + "/Common/Dummy.aspx';</script>");
			}
			LoadGrid();
		}
		#endregion

		#region Grid Events

		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{
			UltraGridColumn column;
			int x;

			bool isTrain;
			isTrain = isTrainingLicenced;
			// Id is the row key, and the getDetails script reads it as row.DataKey.
			e.Layout.Bands[0].DataKeyField = "Id";
			foreach(UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				// All columns start server-only, and each block below turns one of them back on.
				col.ServerOnly = true;
			}
			//1. CourseDate - label Date
			//======================
			x = -1;

			// FromKey results are used here without null checks, so every key named for the active
			// mode must exist in the table from LoadGrid. Positions when licenced are CourseDate
			// 0, CourseCode 1, DurationDays 2, Internal 3, CPDHours 4 and CourseStatus 5. When
			// unlicenced, EndDate takes position 1, Cost and Expenses follow Internal, and
			// ExpiryDate comes last, nine columns in all.
			column = e.Layout.Bands[0].Columns.FromKey("CourseDate");
			if (isTrain)
			{
				// rename
				column.HeaderText = ResourceManager.Messages.MSG.DATE;
			}
			else
			{
				column.HeaderText = ResourceManager.Messages.MSG.COURSE_DATE;
			}

			column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			column.Width = Unit.Pixel(80);
			column.Format	= clsAppConstant.DATE_SHORT;
			column.ServerOnly = false;
			x++;
			column.Move(x);

			// for not licenced
			//2. EndDate
			//===================
			if (!isTrain)
			{
				column = e.Layout.Bands[0].Columns.FromKey("EndDate");
				column.HeaderText = ResourceManager.Messages.MSG.END_DATE;
				column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
				column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
				column.Width = Unit.Pixel(80);
				column.Format	= clsAppConstant.DATE_SHORT;
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}

			//3. Course
			//==============
			column = e.Layout.Bands[0].Columns.FromKey("CourseCode");
			column.HeaderText = ResourceManager.Messages.MSG.COURSE;
			column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			column.Width = Unit.Percentage(100);
			column.ServerOnly = false;
			x++;
			column.Move(x);

			//4. Duration
			//================
			column = e.Layout.Bands[0].Columns.FromKey("DurationDays");
			column.HeaderText = ResourceManager.Messages.MSG.DURATION;
			column.Header.Style.HorizontalAlign = HorizontalAlign.Right;
			column.CellStyle.HorizontalAlign = HorizontalAlign.Right;
			column.Width = Unit.Pixel(60);
			// N2 shows two decimal places, for example 2.5 days as 2.50, using the current
			// culture's separators.
			column.Format	= "N2";
			column.ServerOnly = false;

			x++;
			column.Move(x);

			//5. Internal/External
			//==============
			column = e.Layout.Bands[0].Columns.FromKey("Internal");
			// This is the same Internal column built in LoadGrid; only the header text differs by
			// mode.
			if (isTrain)
			{
				column.HeaderText = ResourceManager.Messages.MSG.INTERNAL_EXTERNAL;
			}
			else
			{
				column.HeaderText = ResourceManager.Messages.MSG.TYPE;
			}
			column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			column.Width = Unit.Pixel(60);
			column.ServerOnly = false;
			x++;
			column.Move(x);

			// For not licenced
			if (!isTrain)
			{
				//6. Cost
				//=========
				column = e.Layout.Bands[0].Columns.FromKey("Cost");
				column.HeaderText = ResourceManager.Messages.MSG.COST;
				column.Header.Style.HorizontalAlign = HorizontalAlign.Right;
				column.CellStyle.HorizontalAlign = HorizontalAlign.Right;
				column.Width = Unit.Pixel(60);
				column.Format = "N2";
				column.ServerOnly = false;
				x++;
				column.Move(x);

				//7. Expenses
				//==============
				column = e.Layout.Bands[0].Columns.FromKey("Expenses");
				column.HeaderText = ResourceManager.Messages.MSG.EXPENSES;
				column.Header.Style.HorizontalAlign = HorizontalAlign.Right;
				column.CellStyle.HorizontalAlign = HorizontalAlign.Right;
				column.Width = Unit.Pixel(60);
				column.Format = "N2";
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}

			//8. CPD Hours
			//==============
			column = e.Layout.Bands[0].Columns.FromKey("CPDHours");
			column.HeaderText = ResourceManager.Messages.MSG.CPD_HOURS;
			column.Header.Style.HorizontalAlign = HorizontalAlign.Right;
			column.CellStyle.HorizontalAlign = HorizontalAlign.Right;
			column.Width = Unit.Pixel(70);
			column.Format = "N2";
			column.ServerOnly = false;
			x++;
			column.Move(x);

			if (isTrain)
			{
				//9. Status Licenced only
				//==============
				column = e.Layout.Bands[0].Columns.FromKey("CourseStatus");
				column.HeaderText = ResourceManager.Messages.MSG.STATUS;
				column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
				column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
				column.Width = Unit.Pixel(80);
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}

			//10. Expiry Date Non Licenced only
			//==============
			if (!isTrain)
			{
				column = e.Layout.Bands[0].Columns.FromKey("ExpiryDate");
				column.HeaderText = ResourceManager.Messages.MSG.EXPIRY_DATE;
				column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
				column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
				column.Width = Unit.Pixel(100);
				column.Format	= clsAppConstant.DATE_SHORT;
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}			
		}

		private void webGridInitializeRow(object sender, RowEventArgs e)
		{
		}

		#endregion 

		#region Build Script

		/// <summary>
		/// The script is built per request after the flag is known. getDetails reads the activated
		/// row's DataKey, which is the Id field, and loads EmployeeTrainingDetails.aspx, or the
		/// NotLicenced page, by a path relative to this page into the sibling
		/// EmployeeTrainingDetails frame.
		/// </summary>
		private void BuildScript()
		{
			//Script for redirecting to details page of training
			//----------------------------------------------------------------
			if(!Page.ClientScript.IsStartupScriptRegistered("sb"))
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				sb.Append("<script> \n");
				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				sb.Append("var c = row.DataKey; \n");

				if (isTrainingLicenced)
				{
					sb.Append("url = 'EmployeeTrainingDetails.aspx'; \n");
				}
				else
				{
					sb.Append("url = 'EmployeeTrainingDetailsNotLicenced.aspx'; \n");
				}

				sb.Append("url += '?Id=' + escape(c); \n");
				sb.Append("parent.EmployeeTrainingDetails.location.href=url; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");
				Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
			}

		}

		#endregion 
	}
}
