using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebCombo;
using Xunit;

namespace WebComponents.Tests
{
	// 020's WebCombo bound to a table: its drop-down grid holds the table's rows (and the combo tells
	// the page it is bound), and choosing a row shows that row's text field in the combo.
	public class ComboTests
	{
		// a combo on a page bound to two departments (Id, Name)
		private static WebCombo DepartmentsCombo()
		{
			DataTable table = new DataTable("Departments");
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("Name", typeof(string));
			table.Rows.Add(1, "Sales");
			table.Rows.Add(2, "Payroll");
			WebCombo combo = new WebCombo();
			combo.ID = "WebCombo1";
			new Page().Controls.Add(combo);
			combo.DataSource = table;
			combo.DataTextField = "Name";
			combo.DataValueField = "Id";
			return combo;
		}

		[Fact]
		public void ComboBoundToTableListsRowsAndShowsTheChosenOne()
		{
			WebCombo combo = DepartmentsCombo();
			bool bound = false;
			combo.DataBound += delegate { bound = true; };

			combo.DataBind();

			Assert.True(bound);
			Assert.Equal(2, combo.Rows.Count);
			Assert.Null(combo.SelectedRow);
			combo.SelectedIndex = 1;
			Assert.Same(combo.Rows[1], combo.SelectedRow);
			Assert.Equal("Payroll", combo.DisplayValue);
		}

		// The down-level renderer's plain <select> posts only the chosen option's value: the combo
		// selects that row and shows its text.
		[Fact]
		public void PlainSelectPostSelectsTheRowOfThePostedValue()
		{
			WebCombo combo = DepartmentsCombo();
			combo.DataBind();
			NameValueCollection post = new NameValueCollection();
			post["WebCombo1"] = "2";

			Assert.True(combo.LoadPostData("WebCombo1", post));
			combo.RaisePostDataChangedEvent();

			Assert.Equal(1, combo.SelectedIndex);
			Assert.Equal("Payroll", combo.DisplayValue);
			Assert.Equal(2, combo.DataValue);
		}

		// A grid that edits a column through the combo shows the department's name in a cell, and
		// nothing in a cell whose value is empty.
		[Fact]
		public void EmbeddingGridCellsShowTheNameOrNothing()
		{
			WebCombo combo = DepartmentsCombo();
			combo.DataBind();
			IProvidesEmbeddableEditor editor = combo;

			Assert.Equal("Payroll", editor.RenderValue(2));
			Assert.Equal(string.Empty, editor.RenderValue(null));
		}
	}
}
