using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace WebUIFramework.Tests
{
	public class WebDataGridTests
	{
		public class Person
		{
			public string Name { get; set; }
			public int Age { get; set; }
		}

		private class GridPage : Page
		{
			public WebDataGrid Grid;
			private readonly bool _list;
			private readonly string _ageKey;

			public GridPage(bool list = false, string ageKey = "Age")
			{
				this._list = list;
				this._ageKey = ageKey;
			}

			protected override void OnInit(EventArgs e)
			{
				HtmlForm form = new HtmlForm { ID = "form1" };
				this.Controls.Add(form);
				form.Controls.Add(new ScriptManager { ID = "sm" });

				DataTable staff = new DataTable("Staff");
				staff.Columns.Add("Name", typeof(string));
				staff.Columns.Add("Age", typeof(int));
				staff.Rows.Add("Anna", 31);
				staff.Rows.Add("Bert", 45);
				staff.Rows.Add("Cleo", 27);
				staff.Rows.Add("Dora", 52);
				staff.Rows.Add("Emil", 38);

				// A list is sorted by the grid's own records collection rather than by a DataView.
				List<Person> people = new List<Person>();
				foreach (DataRow row in staff.Rows)
					people.Add(new Person { Name = (string)row["Name"], Age = (int)row["Age"] });

				this.Grid = new WebDataGrid { ID = "grid1", DataSource = this._list ? (object)people : staff, AutoGenerateColumns = false };
				this.Grid.Columns.Add(new BoundDataField { Key = "Name", DataFieldName = "Name" });
				this.Grid.Columns.Add(new BoundDataField { Key = this._ageKey, DataFieldName = "Age" });
				this.Grid.Behaviors.Paging.Enabled = true;
				this.Grid.Behaviors.Paging.PageSize = 2;
				this.Grid.Behaviors.Sorting.Enabled = true;
				this.Grid.Behaviors.Sorting.SortedColumns.Add(this._ageKey, SortDirection.Descending);
				form.Controls.Add(this.Grid);
				base.OnInit(e);
			}

			public bool ClearSort;
			public string LateSort;

			protected override void OnLoad(EventArgs e)
			{
				base.OnLoad(e);
				if (this.ClearSort)
					this.Grid.Behaviors.Sorting.SortedColumns.Clear();
			}

			// Runs after the grid's own Load, as a button's Click handler would.
			protected override void OnLoadComplete(EventArgs e)
			{
				base.OnLoadComplete(e);
				if (this.LateSort != null)
					this.Grid.Behaviors.Sorting.Sort = this.LateSort;
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void BoundToATableOrAListRendersTheFirstPageInSortOrder(bool list)
		{
			string html = PageHost.Run(new GridPage(list), null);
			Assert.Contains("$create(Infragistics.Web.UI.WebDataGrid", html);
			Assert.Contains("id=\"grid1\" class=\"igg_Control\"", html);
			int dora = html.IndexOf(">Dora<", StringComparison.Ordinal);
			int bert = html.IndexOf(">Bert<", StringComparison.Ordinal);
			Assert.True(dora > 0 && bert > dora, "Dora (52) then Bert (45) on the first page");
			Assert.DoesNotContain(">Emil<", html);
		}

		[Theory]
		[InlineData("grid1_page=1", ">Emil<", ">Dora<")]
		[InlineData("grid1_page=7", ">Cleo<", ">Anna<")]
		[InlineData("grid1_page=-1", ">Dora<", ">Emil<")]
		public void CrawlerPageLinkShowsThatPage(string query, string shown, string notShown)
		{
			string html = PageHost.Run(new GridPage(), null, query);
			Assert.Contains(shown, html);
			Assert.DoesNotContain(notShown, html);
		}

		[Theory]
		[InlineData("Age")]
		[InlineData("Years")]
		public void SortKeptOnPostBackAndSortsRemovedStayRemoved(string ageKey)
		{
			string html = PageHost.Run(new GridPage(false, ageKey), null);
			html = PageHost.Run(new GridPage(false, ageKey), Browser.PostBackFields(html));
			Assert.Contains(">Dora<", html);
			html = PageHost.Run(new GridPage(false, ageKey) { ClearSort = true }, Browser.PostBackFields(html));
			html = PageHost.Run(new GridPage(false, ageKey), Browser.PostBackFields(html));
			Assert.Contains(">Anna<", html);
			Assert.DoesNotContain(">Dora<", html);
		}

		[Fact]
		public void SortSetAfterTheGridLoadedShowsTheRowsInThatOrder()
		{
			string html = PageHost.Run(new GridPage { LateSort = "Name" }, null);
			int anna = html.IndexOf(">Anna<", StringComparison.Ordinal);
			int bert = html.IndexOf(">Bert<", StringComparison.Ordinal);
			Assert.True(anna > 0 && bert > anna, "Anna then Bert on the first page");
			Assert.DoesNotContain(">Dora<", html);
		}

		private class Item : IVisibleItem
		{
			public string Name;
			public int VisibleIndex { get; set; }
			public bool Hidden { get { return false; } }
		}

		[Fact]
		public void MovingAnItemWithNoVisibleIndexMovesThatItem()
		{
			// B asks for the first place, so the display order is B, A, C; then A moves to the end.
			Item[] items = { new Item { Name = "A", VisibleIndex = -1 }, new Item { Name = "B", VisibleIndex = 0 }, new Item { Name = "C", VisibleIndex = -1 } };
			VisibleItemsEnumerator visible = new VisibleItemsEnumerator(items);
			visible.AdjustVisibleIndices(items[0], 2);
			string order = "";
			while (visible.MoveNext())
				order += ((Item)visible.Current).Name;
			Assert.Equal("BCA", order);
		}

		[Fact]
		public void InsertThroughADataViewAddsTheRowToTheTable()
		{
			DataTable staff = new DataTable("Staff");
			staff.Columns.Add("Name", typeof(string));
			staff.Columns.Add("Age", typeof(int));
			staff.Rows.Add("Anna", 31);

			int affected = -1;
			new DataViewDataSourceAdapter(null, staff.DefaultView).Insert(new Hashtable { { "Name", "Finn" }, { "Age", 29 } },
				delegate(int count, Exception ex) { affected = count; return ex == null; });

			Assert.Equal(1, affected);
			Assert.Equal(2, staff.Rows.Count);
			Assert.Equal("Finn", staff.Rows[1]["Name"]);
		}
	}
}
