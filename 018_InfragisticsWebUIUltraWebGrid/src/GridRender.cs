#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	#region GridRendererBase
	/// <summary>
	/// Writes the grid as an html table: a header row of the visible columns, one row per grid row
	/// (the current page of them when paging), the pager, and a script that gives the client API
	/// (igtbl_getRowById, row.getCellFromKey(key).getValue()) the rows and the AfterRowActivate handler.
	/// Hidden columns are written hidden; ServerOnly columns are not written.
	/// </summary>
	internal abstract class GridRendererBase : Infragistics.WebUI.Shared.RendererBase
	{
		internal const string ScriptResource = "Infragistics.WebUI.UltraWebGrid.js.ig_WebGrid.js";

		internal UltraGridLayout lo;

		internal GridRendererBase(UltraGridLayout lo)
		{
			this.lo = lo;
		}

		#region Text helpers the other pieces call
		/// <summary>The parts joined, written into sb (cleared first).</summary>
		internal static string concat(StringBuilder sb, params string[] parts)
		{
			sb.Length = 0;
			foreach (string p in parts)
				sb.Append(p);
			return sb.ToString();
		}

		internal string concat(params string[] parts)
		{
			return string.Concat(parts);
		}

		/// <summary>Six hex digits of a colour value.</summary>
		internal static string tohex(int val, StringBuilder unused)
		{
			return (val & 0xFFFFFF).ToString("X6", CultureInfo.InvariantCulture);
		}

		/// <summary>Writes text; with arguments, text is a format string.</summary>
		internal void w(string format, params object[] args)
		{
			if (args == null || args.Length == 0)
				this.o.Write(format);
			else
				this.o.Write(string.Format(CultureInfo.InvariantCulture, format, args));
		}

		internal void siw(string t) { this.iw(t); }

		internal void swl(string t) { this.wl(t); }

		/// <summary>The css of a style, without the properties named in exclude ("height;width").</summary>
		internal string writeStyles(System.Web.UI.WebControls.Style style, string exclude)
		{
			if (style == null)
				return string.Empty;
			GridItemStyle s = new GridItemStyle();
			s.CopyFrom(style);
			string css = s.ToCssString();
			if (exclude == null || exclude.Length == 0)
				return css;
			StringBuilder sb = new StringBuilder();
			foreach (string rule in css.Split(';'))
			{
				int colon = rule.IndexOf(':');
				if (colon <= 0)
					continue;
				string name = rule.Substring(0, colon).Trim();
				if (("; " + exclude + ";").IndexOf(";" + name + ";", StringComparison.OrdinalIgnoreCase) >= 0)
					continue;
				sb.Append(rule).Append(';');
			}
			return sb.ToString();
		}

		/// <summary>Writes only the css properties of style named in only ("height").</summary>
		internal void writeStyle(System.Web.UI.WebControls.Style style, string only)
		{
			string css = this.writeStyles(style, string.Empty);
			foreach (string rule in css.Split(';'))
			{
				int colon = rule.IndexOf(':');
				if (colon > 0 && (";" + only + ";").IndexOf(";" + rule.Substring(0, colon).Trim() + ";", StringComparison.OrdinalIgnoreCase) >= 0)
					this.w(rule + ";");
			}
		}

		internal string writeColor(Color c)
		{
			return c.IsEmpty ? string.Empty : ColorTranslator.ToHtml(c);
		}

		internal static string UrlEncode(string s)
		{
			return HttpUtility.UrlEncode(s);
		}

		/// <summary>The control with id in the grid's naming container or the page.</summary>
		internal static Control FindControlNearGrid(UltraWebGrid grid, string id)
		{
			if (grid == null || id == null || id.Length == 0)
				return null;
			Control c = grid.NamingContainer == null ? null : grid.NamingContainer.FindControl(id);
			if (c == null && grid.Page != null)
				c = grid.Page.FindControl(id);
			return c;
		}
		#endregion Text helpers

		/// <summary>Adds the grid's client script to the page, once.</summary>
		internal virtual void RenderGeneralJavaScript(Page page)
		{
			if (page == null || page.ClientScript.IsClientScriptBlockRegistered(typeof(UltraWebGrid), "IG_GRID"))
				return;
			Stream s = typeof(UltraWebGrid).Assembly.GetManifestResourceStream(ScriptResource);
			if (s == null)
				return;
			using (StreamReader r = new StreamReader(s))
				page.ClientScript.RegisterClientScriptBlock(typeof(UltraWebGrid), "IG_GRID", "<script type=\"text/javascript\">\r\n" + r.ReadToEnd() + "\r\n</script>\r\n");
		}

		private static string Attr(string s)
		{
			return HttpUtility.HtmlAttributeEncode(s == null ? string.Empty : s);
		}

		private GridItemStyle Merge(System.Web.UI.WebControls.Style own, System.Web.UI.WebControls.Style def)
		{
			GridItemStyle s = new GridItemStyle();
			if (own != null)
				s.CopyFrom(own);
			if (def != null)
				s.MergeWith(def);
			return s;
		}

		private static string ClientValue(object v)
		{
			if (v == null || v is DBNull)
				return string.Empty;
			if (v is DateTime)
				return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			IFormattable f = v as IFormattable;
			return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();
		}

		public override void VisitObjects(HtmlTextWriter o)
		{
			UltraWebGrid grid = this.lo.Grid;
			string name = this.lo.Name != null && this.lo.Name.Length > 0 ? this.lo.Name : grid.ClientID;
			UltraGridBand band = this.lo.Bands.Count > 0 ? this.lo.Bands[0] : null;
			ArrayList columns = new ArrayList();
			if (band != null)
				foreach (UltraGridColumn c in band.Columns)
					if (!c.ServerOnly)
						columns.Add(c);

			GridItemStyle frame = this.Merge(this.lo.FrameStyle, null);
			string div = "overflow:auto;";
			if (!grid.Width.IsEmpty) div += "width:" + grid.Width.ToString(CultureInfo.InvariantCulture) + ";";
			if (!grid.Height.IsEmpty) div += "height:" + grid.Height.ToString(CultureInfo.InvariantCulture) + ";";
			this.iw("<div id=\"" + Attr(name) + "_div\" style=\"" + Attr(div) + "\">");
			this.wl();
			this.iw("<table id=\"" + Attr(name) + "_main\" cellspacing=\"0\" cellpadding=\"" + this.lo.CellPaddingDefault.ToString(CultureInfo.InvariantCulture) + "\"");
			if (frame.CssClass.Length > 0) this.w(" class=\"" + Attr(frame.CssClass) + "\"");
			this.w(" style=\"width:100%;border-collapse:collapse;" + Attr(frame.ToCssString()) + "\"");
			if (this.lo.Section508Compliant) this.w(" summary=\"\"");
			this.wl(">");

			// header
			GridItemStyle headerDefault = this.Merge(this.lo.HeaderStyleDefault, null);
			string cellBorder = this.lo.GridLinesDefault == UltraGridLines.None ? string.Empty
				: this.lo.GridLinesDefault == UltraGridLines.Horizontal ? "border-bottom:1px solid #c0c0c0;"
				: this.lo.GridLinesDefault == UltraGridLines.Vertical ? "border-right:1px solid #c0c0c0;" : "border:1px solid #c0c0c0;";
			this.iw("<thead><tr>");
			foreach (UltraGridColumn c in columns)
			{
				GridItemStyle hs = this.Merge(c.Header.HasStyle ? c.Header.Style : null, headerDefault);
				string css = cellBorder + hs.ToCssString();
				if (!c.Width.IsEmpty) css += "width:" + c.Width.ToString(CultureInfo.InvariantCulture) + ";";
				if (c.Hidden) css += "display:none;";
				this.w("<th");
				if (hs.CssClass.Length > 0) this.w(" class=\"" + Attr(hs.CssClass) + "\"");
				this.w(" style=\"" + Attr(css) + "\"");
				if (c.Header.Title.Length > 0) this.w(" title=\"" + Attr(c.Header.Title) + "\"");
				this.w(">");
				this.w(HttpUtility.HtmlEncode(c.HeaderText.Length > 0 ? c.HeaderText : c.Key));
				this.w("</th>");
			}
			this.wl("</tr></thead>");

			// rows
			RowsCollection rows = this.lo.Rows;
			int first = 0, last = rows.Count;
			Pager pager = this.lo.Pager;
			if (pager.AllowPaging && pager.PageSize > 0 && rows.Count > pager.PageSize)
			{
				first = Math.Max(0, (pager.CurrentPageIndex - 1) * pager.PageSize);
				last = Math.Min(rows.Count, first + pager.PageSize);
			}
			GridItemStyle rowDefault = this.Merge(this.lo.RowStyleDefault, null);
			GridItemStyle altDefault = this.Merge(this.lo.RowAlternateStyleDefault, rowDefault);
			GridItemStyle selDefault = this.Merge(this.lo.SelectedRowStyleDefault, null);
			UltraGridRow active = this.lo.ActiveRow;
			string height = this.lo.RowHeightDefault.IsEmpty ? string.Empty : "height:" + this.lo.RowHeightDefault.ToString(CultureInfo.InvariantCulture) + ";";
			this.iw("<tbody>");
			this.wl();
			if (rows.Count == 0 && this.lo.NoDataMessage != null && this.lo.NoDataMessage.Length > 0)
				this.iwl("<tr><td colspan=\"" + Math.Max(1, columns.Count).ToString(CultureInfo.InvariantCulture) + "\">" + HttpUtility.HtmlEncode(this.lo.NoDataMessage) + "</td></tr>");
			for (int i = first; i < last; i++)
			{
				UltraGridRow row = rows[i];
				if (row.Hidden)
					continue;
				GridItemStyle rs = this.Merge(row.HasStyle ? row.Style : null, (i - first) % 2 == 1 ? altDefault : rowDefault);
				string rowId = name + "_r_" + i.ToString(CultureInfo.InvariantCulture);
				this.iw("<tr id=\"" + Attr(rowId) + "\"");
				if (row == active) this.w(" igact=\"1\"");
				if (row.DataKey != null) this.w(" igkey=\"" + Attr(ClientValue(row.DataKey)) + "\"");
				if (rs.CssClass.Length > 0) this.w(" class=\"" + Attr(rs.CssClass) + "\"");
				string css = height + rs.ToCssString() + (row == active ? selDefault.ToCssString() : string.Empty);
				if (css.Length > 0) this.w(" style=\"" + Attr(css) + "\"");
				this.w(" onclick=\"igtbl_rowClick('" + Attr(name) + "','" + Attr(rowId) + "')\"");
				this.w(">");
				foreach (UltraGridColumn c in columns)
				{
					UltraGridCell cell = row.Cells[c.Index];
					GridItemStyle cs = this.Merge(cell.HasStyle ? cell.Style : null, c.CellStyle);
					string ccss = cellBorder + cs.ToCssString() + (c.Hidden ? "display:none;" : string.Empty);
					if (c.CellMultiline == CellMultiline.No || !cs.Wrap)
						ccss += "white-space:nowrap;";
					this.w("<td igv=\"" + Attr(ClientValue(cell.Value)) + "\"");
					if (cs.CssClass.Length > 0) this.w(" class=\"" + Attr(cs.CssClass) + "\"");
					if (ccss.Length > 0) this.w(" style=\"" + Attr(ccss) + "\"");
					this.w(">");
					// the cell's text is written as html: pages put links and <b>/<s> marks in it
					string text = cell.Text;
					this.w(text.Length == 0 ? "&nbsp;" : text);
					this.w("</td>");
				}
				this.wl("</tr>");
			}
			this.iwl("</tbody>");
			if (pager.AllowPaging && pager.PageCount > 1)
			{
				this.iw("<tfoot>");
				this.RenderPagerRow(columns.Count);
				this.iwl("</tfoot>");
			}
			this.iwl("</table></div>");

			// client data: column keys and the AfterRowActivate handler
			StringBuilder keys = new StringBuilder();
			foreach (UltraGridColumn c in columns)
			{
				if (keys.Length > 0) keys.Append(',');
				keys.Append('\'').Append(HttpUtility.JavaScriptStringEncode(c.Key == null ? string.Empty : c.Key)).Append('\'');
			}
			string handler = this.lo.ClientSideEvents.AfterRowActivateHandler;
			this.iw("<script type=\"text/javascript\">igtbl_initGrid('" + HttpUtility.JavaScriptStringEncode(name) + "',[" + keys.ToString() + "],'"
				+ HttpUtility.JavaScriptStringEncode(handler == null ? string.Empty : handler) + "','" + HttpUtility.JavaScriptStringEncode(selDefault.ToCssString()) + "');</script>");
			this.wl();
		}

		/// <summary>Writes the pager row (links post back "Page:n").</summary>
		protected virtual void RenderPagerRow(int columnCount)
		{
			Pager pager = this.lo.Pager;
			UltraWebGrid grid = this.lo.Grid;
			this.w("<tr><td colspan=\"" + Math.Max(1, columnCount).ToString(CultureInfo.InvariantCulture) + "\">");
			for (int p = 1; p <= pager.PageCount; p++)
			{
				if (p == pager.CurrentPageIndex)
					this.w("<b>" + p.ToString(CultureInfo.InvariantCulture) + "</b> ");
				else if (grid.Page != null)
					this.w("<a href=\"" + Attr(grid.Page.ClientScript.GetPostBackClientHyperlink(grid, "Page:" + p.ToString(CultureInfo.InvariantCulture))) + "\">" + p.ToString(CultureInfo.InvariantCulture) + "</a> ");
			}
			this.wl("</td></tr>");
		}
	}
	#endregion GridRendererBase

	/// <summary>Renderer for script-capable browsers.</summary>
	internal class RenderDHTMLGrid : GridRendererBase
	{
		internal RenderDHTMLGrid(UltraGridLayout lo) : base(lo) { }
	}

	/// <summary>Renderer for browsers without script: the same table (row clicks do nothing).</summary>
	internal class RenderDnLvlHTML : GridRendererBase
	{
		internal RenderDnLvlHTML(UltraGridLayout lo) : base(lo) { }
	}

	/// <summary>Renderer of the Xml browser level (rows on demand): the full table, all rows at once.</summary>
	internal class RenderXmlGrid : RenderDHTMLGrid
	{
		internal RenderXmlGrid(UltraGridLayout lo) : base(lo) { }
	}

	/// <summary>Renderer at design time.</summary>
	internal class RenderDesignHTML : RenderDHTMLGrid
	{
		internal RenderDesignHTML(UltraGridLayout lo) : base(lo) { }
	}

	#region GridDataBinding
	/// <summary>
	/// Binds a data source to the grid: makes the band's columns from the data's fields (keeping the
	/// columns already there), raises InitializeLayout, then makes one row per item with its cells and
	/// DataKey (the band's DataKeyField), raises InitializeRow for each, and works out the page count.
	/// </summary>
	internal class GridDataBinding
	{
		private UltraWebGrid grid;

		internal GridDataBinding(UltraWebGrid grid)
		{
			this.grid = grid;
		}

		private static IEnumerable Resolve(object dataSource, string dataMember)
		{
			if (dataSource == null)
				return null;
			DataSet ds = dataSource as DataSet;
			if (ds != null)
			{
				if (dataMember != null && dataMember.Length > 0 && ds.Tables.Contains(dataMember))
					return ds.Tables[dataMember].DefaultView;
				return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
			}
			DataTable dt = dataSource as DataTable;
			if (dt != null)
				return dt.DefaultView;
			IListSource ls = dataSource as IListSource;
			if (ls != null)
				return ls.GetList();
			return dataSource as IEnumerable;
		}

		internal void DataBind(object dataSource, string dataMember)
		{
			IEnumerable data = Resolve(dataSource, dataMember);
			if (data == null)
				return;
			UltraGridLayout lo = this.grid.DisplayLayout;
			if (lo.Bands.Count == 0)
				lo.Bands.Add(new UltraGridBand(lo.IsTrackingViewState));
			UltraGridBand band = lo.Bands[0];
			band.Layout = lo;
			band.Columns.setBand(band);

			PropertyDescriptorCollection props = null;
			ITypedList typed = data as ITypedList;
			if (typed != null)
				props = typed.GetItemProperties(null);
			ArrayList items = new ArrayList();
			foreach (object item in data)
			{
				items.Add(item);
				if (props == null && item != null)
					props = TypeDescriptor.GetProperties(item);
			}
			if (props != null)
			{
				foreach (PropertyDescriptor pd in props)
				{
					UltraGridColumn c = band.Columns.FromKey(pd.Name);
					if (c == null)
					{
						c = new UltraGridColumn(pd.Name, pd.Name);
						c.BaseColumnName = pd.Name;
						band.Columns.Add(c);
					}
					c.internalDataType = pd.PropertyType;
				}
			}

			this.grid.OnInitializeLayout(lo);

			lo.Rows.Band = band;
			lo.Rows.Clear(false);
			foreach (object item in items)
			{
				UltraGridRow row = new UltraGridRow(lo.IsTrackingViewState);
				lo.Rows.Add(row, true, false);
				row.ListObject = item;
				row.DataSourceIndex = lo.Rows.Count - 1;
				foreach (UltraGridColumn c in band.Columns)
				{
					PropertyDescriptor pd = props == null ? null : props.Find(c.BaseColumnName, true);
					row.Cells[c.Index].Value = pd == null || item == null ? null : pd.GetValue(item);
				}
				if (band.DataKeyField.Length > 0 && props != null && item != null)
				{
					PropertyDescriptor kp = props.Find(band.DataKeyField, true);
					if (kp != null)
						row.DataKey = kp.GetValue(item);
				}
				this.grid.OnInitializeRow(row);
			}
			this.grid.CalculatePageCount();
		}
	}
	#endregion GridDataBinding
}
