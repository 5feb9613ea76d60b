/*
 * Lists the employees from the search held in the session in a grid that sorts and filters in the
 * browser. The list is limited to those the user may see through reporting lines and is optionally
 * narrowed by the search's location and department. The grid asks for data through
 * InitializeDataSource, which runs LoadGrid and, when a job set is in the session, LoadGrid2.
 * webGrid_DataBound replaces title ids with their option text on the bound rows. Data managers are
 * rebuilt in OnLoad on each request before grid events use them, view state is kept in the session
 * instead of the page, and activating a row calls the getDetails script from BuildScript to open
 * that employee's details.
 */
using System;
using System.Xml;
using System.Text;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataAccess.Common;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.UltraWebChart;
using ResourceManager;
using PelreRia.Common.Classes;
using Common = PelreRia.Common;
using BusinessRules.Employee;
using BusinessRules;
using BusinessRules.IUsers;
using SystemSettings;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Ado;

namespace PelreRia.EmployeeSearch
{
	public partial class EmployeeSearchTable : clsBasePage
	{
        #region Data Caches

        /// <summary>
        /// This field initialiser runs once per page instance, that is once per request, using the
        /// ODBC connection string from clsBaseDB.
        /// </summary>
        AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        private Calrinix.Data.Interfaces.IOptionManagerAdo optionManager;
        private Calrinix.Data.Interfaces.IEmployeeJobManagerAdo jobManager;

        /// <summary>
        /// Called from OnLoad on every request because page fields start empty each time. LoadGrid
        /// needs jobManager, and the DataBound handler needs optionManager.
        /// </summary>
        private void SetupDataManagers()
        {
            optionManager = ado.getOptionManagerAdo();
            jobManager = ado.getEmployeeJobManagerAdo();
        }

        #endregion

        #region ViewState

        /// <summary>
        /// View state is stored in the session under the page class name instead of in the form.
        /// Each session therefore keeps one saved state per page class, and each save replaces the
        /// last.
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
			// Both handlers are attached in OnInit on every request so the grid can ask for its
			// layout and data on postbacks too.
			webGrid.InitializeLayout += new InitializeLayoutEventHandler(webGridInitializeLayout);
			webGrid.InitializeDataSource += new InitializeDataSourceEventHandler(webGridInitializeDataSource);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Must run before any grid event that uses the managers. BuildScript also runs each
			// time, but it registers its script only once per response.
			SetupDataManagers();
			BuildScript();

			if (!Page.IsPostBack)
			{
				// Grid settings are applied only on the first request; later requests keep them
				// through the session-stored view state.
				ConfigureGrid();
				ConfigureForm();
			}
		}

		#endregion 

		#region ConfigureGrid

		/// <summary>
		/// Runs whenever the grid needs its data, so the employee list is rebuilt from the session
		/// each time rather than cached.
		/// </summary>
		private void webGridInitializeDataSource(Object sender, UltraGridEventArgs e)
		{
			LoadGrid();
		}

		private void ConfigureForm()
		{
		}

		/// <summary>
		/// Shows the employees of the search held in the session (EmployeeSearchCriteria) among
		/// those the user may see through their reporting lines. No ids sets EmployeeId to -1,
		/// which returns an empty list rather than everyone.
		/// </summary>
		void LoadGrid()
		{
			// The set in the session is reused and changed in place, so the Ids_IN or EmployeeId
			// value set here stays on it for later requests.
			clsEmployeeSet es = SessionManager.Instance.EmployeeSet ?? new clsEmployeeSet();

			// get reporting lines from reporting rules
			long DepartmentId = GetEmployeeDepartment(jobManager);
			// ids is the reporting list for the department returned by GetEmployeeDepartment, and
			// it limits the grid to employees the user may see.
			string	ids = GetIDs(DepartmentId);

			if (ids == string.Empty)
			{
				es.EmployeeId = -1;
			}
			else
			{
				es.Ids_IN = ids;
			}

			// the search's location and department (EmployeeJobSet) narrow the list in LoadGrid2
			if (SessionManager.Instance.EmployeeJobSet != null)
			{
				// Writes the adjusted set back because LoadGrid2 reads only from the session and
				// must see the reporting filter.
				SessionManager.Instance.EmployeeSet = es;
				LoadGrid2();
				return;
			}
			// On this path no count message is written; only LoadGrid2 sets lblUserMessage.
			webGrid.DataSource = es.CreateTable();
		}

		string GetIDs(long departmentID)
		{
			return clsUser.GetReportingIds(SessionManager.Instance.IUsers, departmentID);
		}

		void LoadGrid2()
		{
			DataTable dt;

			// if you change location and department on Search form,
			// this requery is used so selection of employees is 
			// changed in this table without a new search

			// get the present job - could be more than one if one was terminated
			clsEmployeeJobSet ejs = SessionManager.Instance.EmployeeJobSet;					
			string employeeIds;
			// With neither location nor department, employeeIds stays empty, and the Length check
			// below then leaves the set's id filter untouched.
			if (ejs.Location == null && ejs.Department == null)
			{
				employeeIds = String.Empty;
			}
			else 
			{
				ejs.GetCurrent = true;
				employeeIds = ejs.CreateList(false);
				// An empty match becomes "-1" instead of an empty string, so the Length check
				// below still applies it as a filter rather than falling back to the unnarrowed
				// list.
				if (employeeIds == String.Empty)
				{
					employeeIds = "-1";
				}
			}

			clsEmployeeSet es;
			if (SessionManager.Instance.EmployeeSet != null)
			{
				es = SessionManager.Instance.EmployeeSet;
				// set from session
				if (employeeIds.Length > 0)
				{
					// This filter is added on top of the reporting filter from LoadGrid, so a row
					// must pass both.
					es.EmployeeIds_IN = employeeIds;
				}
			}
			else
			{
				es = new clsEmployeeSet();
				es.EmployeeId = -1;
			}
			dt = es.CreateTable();
			webGrid.DataSource = dt;


			// Example: a table of 12 rows formats RECORDS_SHOWN with 12 as its first argument.
			lblUserMessage.Text = string.Format(ResourceManager.Messages.MSG.RECORDS_SHOWN,dt.Rows.Count);
		}

		void ConfigureGrid()
		{
		    // The preset is loaded first so that the settings below override it.
		    this.webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
			this.webGrid.DisplayLayout.ViewType = ViewType.Flat;
			this.webGrid.Width = Unit.Percentage(100);
			this.webGrid.Height = Unit.Percentage(100);
			this.webGrid.DisplayLayout.RowHeightDefault = new Unit(20);
			this.webGrid.Browser = BrowserLevel.Xml;
			this.webGrid.DisplayLayout.LoadOnDemand = LoadOnDemand.Xml;
			
			//paths for grid
			this.webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
			this.webGrid.DisplayLayout.StationaryMargins = StationaryMargins.HeaderAndFooter;
			this.webGrid.DisplayLayout.GridLinesDefault = UltraGridLines.Both;
			this.webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=Collaps.gif";
			this.webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=Expend.gif";
			this.webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=EditRow.gif";
			this.webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=OrderASC.gif";
			this.webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=OrderDESC.gif";
			this.webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=GroupDown.gif";
			this.webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&" + "Res=GroupUp.gif";
			this.webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&" + "Res=Empty.gif";
			// Sorting and filtering happen in the browser, so they act only on rows already sent
			// to the client.
			this.webGrid.DisplayLayout.AllowSortingDefault = AllowSorting.OnClient;
			this.webGrid.DisplayLayout.HeaderClickActionDefault = HeaderClickAction.SortSingle;
			this.webGrid.DisplayLayout.FilterOptionsDefault.AllowRowFiltering = RowFiltering.OnClient;
			this.webGrid.DisplayLayout.FilterOptionsDefault.FilterDropDownStyle.CssClass = "FilterList";
			this.webGrid.DisplayLayout.FilterOptionsDefault.FilterHighlightRowStyle.CssClass = "FilterHighlight";
			this.webGrid.DisplayLayout.SelectTypeRowDefault = SelectType.Single;
			this.webGrid.DisplayLayout.CellClickActionDefault = CellClickAction.RowSelect;
			// Names the script function built in BuildScript; renaming either one breaks row
			// selection.
			this.webGrid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
        }

		#endregion 

		#region Grid Events
		
        /// <summary>
        /// Looks up the title column by key and replaces each row's numeric title id with its
        /// option text from optionManager. A negative index or an empty grid skips the pass.
        /// </summary>
        protected void webGrid_DataBound(object sender, EventArgs e)
        {
			int titleIndex = FindColumnIndex(webGrid,  "titleid");  

			if(( webGrid.Rows!=null && webGrid.Rows.Count>0) && titleIndex > -1)
			{
				foreach (UltraGridRow row in webGrid.Rows)
				{
					try
					{
						// A value that is not a number, such as text already in the cell, throws
						// FormatException here and is left as it is.
						int titleId = Convert.ToInt32(row.Cells[titleIndex].Value);
						row.Cells[titleIndex].Value = GetOptionText(optionManager, titleId);
					}
					catch(System.FormatException)
					{
					}
				}
			}
        }
		private void webGridInitializeLayout(object sender, LayoutEventArgs e)
        {
			// id is the row key. Below, it is also the one column sent to the browser but hidden,
			// because getDetails reads it with getCellFromKey('id').
			e.Layout.Bands[0].DataKeyField = "id";
		
			foreach(UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				// Every column starts server-only, so only the columns the blocks below turn back
				// on are sent to the browser.
				col.ServerOnly = true;
			}

			// x is the next display position, and each column found is moved to ++x. Example: with
			// only EmployeeID and Surname present, they take positions 0 and 1, and absent columns
			// use no slot.
			int x = -1;
			UltraGridColumn column;

			//EmployeeId
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("id");
			// FromKey("id") is used without a null check, so the data must contain an id column.
			column.ServerOnly = false;
			column.Hidden = true;
			column = e.Layout.Bands[0].Columns.FromKey("EmployeeID");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.EMPLOYEE_ID;
				column.Width = Unit.Pixel(40);
				column.CellStyle.HorizontalAlign = HorizontalAlign.Right;
				column.Header.Style.HorizontalAlign = HorizontalAlign.Right;
				column.ServerOnly = false;
				// Row filtering is switched off for this free-text column and for the name
				// columns; the other columns keep the browser filter set in ConfigureGrid.
				column.AllowRowFiltering = false;
				x++;
				column.Move(x);
			}

			//Location
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("name");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.LOCATION;
				column.Width = Unit.Percentage(20);
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}

			//Department
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("name");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.DEPARTMENT;
				column.Width = Unit.Percentage(20);
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}

				
			//Position
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("jobID");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.POSITION;
				column.Width = Unit.Percentage(20);
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}

			//titleId
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("titleid");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.TITLE;
				column.Width = Unit.Pixel(60);
				column.ServerOnly = false;
				x++;
				column.Move(x);
			}
			
			//Surname
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("Surname");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.SURNAME;
				column.Width = Unit.Percentage(20);
				column.ServerOnly = false;
				column.AllowRowFiltering = false;
				x++;
				column.Move(x);
			}

			//forename
			//==================
			column = e.Layout.Bands[0].Columns.FromKey("forename");
			if (column != null)
			{
				column.HeaderText = ResourceManager.Messages.MSG.FORENAME;
				column.Width = Unit.Percentage(20);
				column.ServerOnly = false;
				column.AllowRowFiltering = false;
				x++;
				column.Move(x);
			}
		}

		#endregion

		#region Build Script

		/// <summary>
		/// Registered once per response under the key "sb". The generated getDetails takes the
		/// activated row's hidden id cell and sends this same frame to EmployeeMainDetails.aspx
		/// with that id escaped in the query string.
		/// </summary>
		private void BuildScript()
		{
			//Script for redirecting to details page of employee
			//----------------------------------------------------------------
			if(!Page.ClientScript.IsStartupScriptRegistered("sb"))
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				sb.Append("<script> \n");
				sb.Append("function getDetails(gridName, cellId) \n");
				sb.Append("{ \n");
				sb.Append("var row = igtbl_getRowById(cellId); \n");
				sb.Append("var cell = row.getCellFromKey('id'); \n");
				sb.Append("var c = cell.getValue(); \n");

				// The base address comes from UrlBase on the server; only the id is added in the
				// browser.
				sb.AppendFormat("url = '{0}/Employee/EmployeeMainDetails.aspx'; \n", UrlBase);

				sb.Append("url += '?Id=' + escape(c); \n");
				sb.Append("self.location.href=url; \n");
				sb.Append("} \n");
				sb.Append("</script> \n");
				Page.ClientScript.RegisterStartupScript(this.GetType(), "sb", sb.ToString());
			}

		}

		#endregion 
	}
}
