using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

namespace WebControls.Tests
{
	public class GridTests
	{
		private static DataTable Users()
		{
			DataTable t = new DataTable("Users");
			t.Columns.Add("Id", typeof(int));
			t.Columns.Add("Username", typeof(string));
			t.Columns.Add("Expires", typeof(DateTime));
			t.Rows.Add(7, "ADMIN", new DateTime(2025, 1, 31));
			t.Rows.Add(9, "jsmith", new DateTime(2026, 6, 1));
			return t;
		}

		[Fact]
		public void Grid_BoundToATable_RaisesItsEventsAndRendersItsRows()
		{
			UltraWebGrid grid = Render.OnPage(new UltraWebGrid());
			grid.ID = "webGrid";
			grid.DisplayLayout.ClientSideEvents.AfterRowActivateHandler = "getDetails";
			List<string> seen = new List<string>();
			grid.InitializeLayout += delegate(object sender, LayoutEventArgs e)
			{
				seen.Add("layout:" + e.Layout.Bands[0].Columns.Count);
				e.Layout.Bands[0].DataKeyField = "Id";
				e.Layout.Bands[0].Columns.FromKey("Username").HeaderText = "User";
				e.Layout.Bands[0].Columns.FromKey("Expires").Format = "yyyy-MM-dd";
				e.Layout.Bands[0].Columns.FromKey("Id").Hidden = true;
			};
			grid.InitializeRow += delegate(object sender, RowEventArgs e)
			{
				seen.Add("row:" + e.Row.Cells.FromKey("Username").Value + ":" + e.Row.DataKey);
			};
			// As the pages do: the data is given and bound when the grid asks for it on load.
			grid.InitializeDataSource += delegate(object sender, UltraGridEventArgs e)
			{
				seen.Add("datasource");
				grid.DataSource = Users();
				grid.DataBind();
			};
			Render.Load(grid);

			Assert.Equal(new[] { "datasource", "layout:3", "row:ADMIN:7", "row:jsmith:9" }, seen);
			Assert.Equal(2, grid.Rows.Count);

			string html = Render.Html(grid);
			Assert.Contains(">User</th>", html);
			Assert.Contains(">jsmith</td>", html);
			Assert.Contains(">2026-06-01</td>", html);
			Assert.Contains("igtbl_initGrid('webGrid',['Id','Username','Expires'],'getDetails'", html);
		}

		[Fact]
		public void Pager_ComboStyleSetInCode_ComesBackOnPostBack()
		{
			UltraWebGrid a = Render.OnPage(new UltraWebGrid());
			Render.Track(a);
			a.DisplayLayout.Pager.ComboStyle.BackColor = Color.Red;
			UltraWebGrid b = Render.OnPage(new UltraWebGrid());
			Render.Track(b);
			Render.MoveViewState(a, b);
			Assert.Equal(Color.Red, b.DisplayLayout.Pager.ComboStyle.BackColor);
		}

		private static IEnumerable PageLabels()
		{
			yield return "A-M";
			yield return "N-Z";
		}

		[Fact]
		public void Pager_CustomLabelsFromAnIterator_AreSavedAndComeBack()
		{
			UltraWebGrid a = Render.OnPage(new UltraWebGrid());
			Render.Track(a);
			a.DisplayLayout.Pager.CustomLabels = PageLabels();
			UltraWebGrid b = Render.OnPage(new UltraWebGrid());
			Render.Track(b);
			Render.MoveViewState(a, b);
			Assert.Equal(new ArrayList { "A-M", "N-Z" }, (ArrayList)b.DisplayLayout.Pager.CustomLabels);
		}
	}
}
