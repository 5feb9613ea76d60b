#region Using directives
using System;
using System.ComponentModel;
using System.Globalization;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	// The members of the grid model that the web combo (part 020) calls and that no file of the grid holds.

	public partial class UltraGridCell
	{
		/// <summary>The text the cell shows.</summary>
		public string GetText()
		{
			return this.Text;
		}
	}

	public partial class UltraGridColumn
	{
		/// <summary>The column shows a field of the data source (made or taken over by data binding).</summary>
		public bool IsBound { get { return (bool)Get("IsBound", false); } set { this.viewState["IsBound"] = value; } }

		/// <summary>Converts text (as posted by the browser) to the column's data type; the text itself when the column has none.</summary>
		public object ConvertToType(string text)
		{
			System.Type type = this.internalDataType;
			if (type == null && this.DataType.Length > 0)
				type = System.Type.GetType(this.DataType, true);
			if (type == null || type == typeof(string))
				return text;
			return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The first cell of this column, in the rows of its band, whose text is text (partialMatch: begins
		/// with text; ignoreCase: the case does not count); null when none.
		/// </summary>
		public UltraGridCell Find(string text, bool partialMatch, bool ignoreCase)
		{
			UltraGridBand band = this.Band;
			if (band == null || band.Layout == null || text == null)
				return null;
			return Find(band.Layout.Rows, band, this.Index, text, partialMatch, ignoreCase);
		}

		private static UltraGridCell Find(RowsCollection rows, UltraGridBand band, int index, string text, bool partialMatch, bool ignoreCase)
		{
			StringComparison comparison = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
			foreach (UltraGridRow row in rows)
			{
				if (row.Band == band)
				{
					string cellText = row.Cells[index].Text;
					if (cellText != null && (partialMatch ? cellText.StartsWith(text, comparison) : string.Equals(cellText, text, comparison)))
						return row.Cells[index];
				}
				else if (row.HasChildRows)
				{
					UltraGridCell cell = Find(row.Rows, band, index, text, partialMatch, ignoreCase);
					if (cell != null)
						return cell;
				}
			}
			return null;
		}
	}

	public partial class UltraGridBand
	{
		/// <summary>Filter of the band's rows when it is bound to a table (a DataView row filter expression).</summary>
		public string SelectWhere { get { return (string)Get("SelectWhere", string.Empty); } set { this.viewState["SelectWhere"] = value == null ? string.Empty : value; } }

		/// <summary>Order of the band's rows when it is bound to a table (a DataView sort expression).</summary>
		public string SelectSort { get { return (string)Get("SelectSort", string.Empty); } set { this.viewState["SelectSort"] = value == null ? string.Empty : value; } }
	}

	public partial class ValueList
	{
		private string prompt = string.Empty;

		/// <summary>The text of the first, empty choice of the list.</summary>
		public string Prompt { get { return this.prompt; } set { this.prompt = value == null ? string.Empty : value; } }
	}

	public partial class UltraGridLayout
	{
		/// <summary>The browser shows a progress indicator while the grid waits for rows it loads on demand.</summary>
		[DefaultValue(false)]
		public bool EnableProgressIndicator
		{
			get { object o = this.ViewState["EnableProgressIndicator"]; return o == null ? false : (bool)o; }
			set { this.ViewState["EnableProgressIndicator"] = value; }
		}
	}
}
