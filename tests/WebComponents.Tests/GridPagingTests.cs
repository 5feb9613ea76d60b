using System;
using System.Data;
using System.IO;
using System.Web.UI;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

namespace WebComponents.Tests
{
	// 018's grid bound to a table with paging on: binding works out the page count, and the grid draws
	// the current page's rows with a pager row linking to the other pages.
	public class GridPagingTests
	{
		[Fact]
		public void BoundGridCountsItsPagesAndDrawsThePager()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			foreach (string name in new[] { "Ann", "Bob", "Cid", "Dee" })
				table.Rows.Add(name);
			UltraWebGrid grid = new UltraWebGrid();
			grid.ID = "Grid1";
			new Page().Controls.Add(grid);
			grid.DisplayLayout.Pager.AllowPaging = true;
			grid.DisplayLayout.Pager.PageSize = 2;
			grid.DataSource = table;

			grid.DataBind();

			Assert.Equal(2, grid.DisplayLayout.Pager.PageCount);
			StringWriter sw = new StringWriter();
			grid.RenderControl(new HtmlTextWriter(sw));
			string html = sw.ToString();
			Assert.Contains(">Bob</td>", html);
			Assert.DoesNotContain(">Cid</td>", html);
			Assert.Contains("<tfoot><tr><td colspan=\"1\"><b>1</b> <a href=\"javascript:__doPostBack(&#39;Grid1&#39;,&#39;Page:2&#39;)\">2</a>", html);
		}
	}
}
