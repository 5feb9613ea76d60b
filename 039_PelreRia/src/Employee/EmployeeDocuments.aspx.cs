/*
 * Lists an employee's documents in a grid, filtered by a document-category drop-down. On the first
 * request OnLoad sets up the grid and labels, fills the drop-down with an "ALL" entry followed by
 * the categories, then calls the selection handler directly so the grid is bound for that default.
 * Later changes of the drop-down rebind through the same handler into LoadGrid. LoadGrid turns
 * each row's Location into an HTML link to a viewer page before binding, and the grid's layout
 * event then hides every column except a fixed set shown in a fixed order. View state is kept in
 * session under the page's type name rather than sent with the page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Calrinix;
using ResourceManager;
using Messages = ResourceManager.Messages;
using PelreRia.Common.Classes;
using Infragistics.WebUI.UltraWebGrid;
using SystemSettings;

using BusinessRules.Employee;
using BusinessRules.Common;

namespace PelreRia.Employee
{
	public class EmployeeDocuments : clsBasePage
	{
		#region Web Form Designer generated code
		protected HtmlForm form1;
		protected TitleLabel titleLabel;
		protected Label lblDocumentGroup;
		protected DropDownList ddlDocumentGroup;
		protected UltraWebGrid webGrid;
		protected Label lblUserMessage;
		#endregion

		#region view state based on session

		/// <summary>
		/// View state comes back from session under the class name, so every request for this page
		/// type in one session reads the last state saved under that key.
		/// </summary>
		protected override object LoadPageStateFromPersistenceMedium()
		{
			return this.Session[GetType().Name];
		}

		/// <summary>
		/// Session.Add replaces any value already stored under the same key, so only the latest
		/// view state is kept.
		/// </summary>
		protected override void SavePageStateToPersistenceMedium(Object viewState)
		{
			this.Session.Add(GetType().Name, viewState);
		}
		#endregion view state based on session


		#region page events

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			base.OnInit(e);
			// Handlers are attached in OnInit so they are in place before load and postback event
			// processing.
			this.ddlDocumentGroup.SelectedIndexChanged +=
				new System.EventHandler(this.DocumentGroupSelectedIndexChanged);
			webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
			webGrid.InitializeRow += new InitializeRowEventHandler(webGridInitializeRow);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			BuildScript();
			if (!Page.IsPostBack)
			{
				ConfigureGrid();
				ConfigureForm();
				LoadDDL();
				// The handler ignores its arguments, so nulls are passed; this binds the grid for
				// the "ALL" entry selected by LoadDDL.
				DocumentGroupSelectedIndexChanged(null, null);
			}
		}

		#endregion page events

		#region functions

		private void LoadGrid()
		{
			// The user's own id is the default, and a nonzero SelectedEmployeeId overrides it.
			long empId = SessionManager.Instance.EmployeeId;	// this is the normal way to view details
			if (SessionManager.Instance.SelectedEmployeeId != 0) // this is for managers to see other people
				empId = SessionManager.Instance.SelectedEmployeeId;

			// For the "ALL" entry this is an empty string, passed on to GetEmployeeDocuments
			// unchanged.
			string docCategory = ddlDocumentGroup.SelectedValue;
			DataTable dt = clsEmployeeDocuments.GetEmployeeDocuments(empId, docCategory);

			// we need to create a reference to the document (for NORMAL documents only)
			// download is exempt - it exists only for the client to be downloaded at application set up stage

			foreach(DataRow dr in dt.Rows)
			{
				// A Location that is DBNull or only whitespace is left as it is, so that row gets
				// no link.
				object fileObj = dr["Location"];
				// check for empty string also
				if ((fileObj != DBNull.Value) && (fileObj.ToString().Trim() != ""))
				{
					// Only the file name part of the stored path is shown, e.g. "C:\docs\cv.pdf"
					// gives "cv.pdf".
					string fileName = System.IO.Path.GetFileName(fileObj.ToString());

					// The link uses the row's own empid and its Description rather than the empId
					// chosen above; Description is URL-encoded because it goes into a query value.
					string address = 
						string.Format("EmployeeDocumentViewer.aspx?empId={0}&desc={1}", 
						dr["empid"].ToString(), Server.UrlEncode(dr["Description"].ToString()));

					// The whole address is HTML-encoded because it sits inside an attribute, e.g.
					// "&desc=" becomes "&amp;desc=". The file name is encoded as link text, and
					// the Location column now holds markup instead of a path.
					dr["Location"] = 
						string.Format("<a href=\"{0}\">{1}</a>", Server.HtmlEncode(address), Server.HtmlEncode(fileName));
				}

			}

			webGrid.DataSource = dt;
			webGrid.DataBind();
			// The count covers all rows returned, including those without a link.
			lblUserMessage.Text = string.Format(Messages.MSG.RECORDS_SHOWN, dt.Rows.Count);
		}

		private void ConfigureGrid()
		{
			// The shared preset is loaded first, and the settings after it override it for this
			// grid.
			webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);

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

			webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
			webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
			webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
			webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
			webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.None;
			webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
		}

		private void ConfigureForm()
		{
			// An empty string fills the title's placeholder, and the employee name may be appended
			// below.
			titleLabel.Text = string.Format(Messages.MSG.DOCUMENTS, "");
			titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Menu.&Res=Documents.gif";
			lblDocumentGroup.Text = Messages.MSG.DOCUMENT_GROUP;

			// A manager viewing someone else sees that employee's full name added to the title.
			if (SessionManager.Instance.SelectedEmployeeId != 0)
				titleLabel.Text += " (selected employee: " + 
					new clsEmployee(SessionManager.Instance.SelectedEmployeeId).FullName + " )";
		}

		private void LoadDDL()
		{
			// default first Item
			ddlDocumentGroup.Items.Add(new ListItem("-     ALL     -", string.Empty));

			DataTable dt = clsReferenceData.GetDocumentCategories();
			foreach(DataRow row in dt.Rows)
			{
				ddlDocumentGroup.Items.Add(new ListItem(row["DisplayText"].ToString(), 
					row["DisplayValue"].ToString()));
			}

			ddlDocumentGroup.SelectedIndex = 0;
		}


		#endregion functions

		#region grid functions

		/// <summary>
		/// Every column is first made server-only, then each wanted column is turned back on. The
		/// table must therefore have each key looked up below.
		/// </summary>
		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
		{
			// first we want to hide all the columns
			foreach(UltraGridColumn column in e.Layout.Bands[0].Columns)
				column.ServerOnly = true;
			// Starting at -1 makes the first Move go to 0, so the order is DateCreated 0,
			// Description 1, DocCat 2, ClassType 3, Location 4.
			int colIndex = -1;
			UltraGridColumn col;
			// empid is sent to the client but hidden, and it is not moved.
			col = e.Layout.Bands[0].Columns.FromKey("empid");
			col.ServerOnly = false;
			col.Hidden = true;

			col = e.Layout.Bands[0].Columns.FromKey("DateCreated");
			col.HeaderText = Messages.MSG.DATE_CREATED;
			col.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			col.Format = clsAppConstant.DATE_SHORT;
			col.Width = Unit.Pixel(80);
			col.ServerOnly = false;
			colIndex++;
			col.Move(colIndex);

			col = e.Layout.Bands[0].Columns.FromKey("Description");
			col.HeaderText = Messages.MSG.DESCRIPTION;
			col.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			// Description takes the width left after the fixed-pixel columns.
			col.Width = Unit.Percentage(100);
			col.ServerOnly = false;
			colIndex++;
			col.Move(colIndex);

			col = e.Layout.Bands[0].Columns.FromKey("DocCat");
			col.HeaderText = Messages.MSG.DOCUMENT_GROUP;
			col.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.Wrap = false;
			col.Width = Unit.Pixel(150);
			col.ServerOnly = false;
			colIndex++;
			col.Move(colIndex);

			col = e.Layout.Bands[0].Columns.FromKey("ClassType");
			col.HeaderText = Messages.MSG.TYPE;
			col.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.Wrap = false;
			col.Width = Unit.Pixel(200);
			col.ServerOnly = false;
			colIndex++;
			col.Move(colIndex);

			// These cells contain the link markup built in LoadGrid.
			col = e.Layout.Bands[0].Columns.FromKey("Location");
			col.HeaderText = Messages.MSG.VIEW_DOCUMENT;
			col.Header.Style.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.HorizontalAlign = HorizontalAlign.Left;
			col.CellStyle.Wrap = false;
			col.Width = Unit.Pixel(150);
			col.ServerOnly = false;
			colIndex++;
			col.Move(colIndex);
		}

		//***********
		// Events specific for DataGrid
		//***********
		protected void DocumentGroupSelectedIndexChanged(object sender, EventArgs e)
		{
			LoadGrid();
		}

		private void webGridInitializeRow(object sender, RowEventArgs e)
		{
		}
		#endregion grid functions


		private void BuildScript()
		{
			// add any script here, client side etc
		}
	}
}
