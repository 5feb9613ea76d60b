// Stand-in for the Mediachase calendar control the holiday planner (039 HolidaysPlannerMonth) shows:
// a month grid of SelectedDate's month with the bound items (start date, end date, text, colour) in
// the days they cover, and a link per day built from NewLinkFormat. Only the members the page calls.
namespace Mediachase.Web.UI.WebControls
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Globalization;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	public enum CalendarViewType { Month = 0, Week = 1, Day = 2, Year = 3 }

	/// <summary>Where a several-day item's text is shown: its first day, or every day.</summary>
	public enum CalendarSpanType { First = 0, Every = 1 }

	public enum CalendarColorPalette { Default = 0, DarkAndLight = 1, Light = 2 }

	/// <summary>An item shown in the calendar.</summary>
	public class CalendarItem
	{
		private DateTime start, end;
		private string text;
		private string color;

		public CalendarItem(DateTime start, DateTime end, string text, string color)
		{
			this.start = start.Date;
			this.end = end.Date;
			this.text = text;
			this.color = color;
		}

		public DateTime StartDate { get { return this.start; } }
		public DateTime EndDate { get { return this.end; } }
		public string Text { get { return this.text; } }
		public string Color { get { return this.color; } }

		/// <summary>The item covers day: start &lt;= day &lt; end (one day when end is not after start).</summary>
		public bool Covers(DateTime day)
		{
			DateTime last = this.end > this.start ? this.end.AddDays(-1) : this.start;
			return day >= this.start && day <= last;
		}
	}

	/// <summary>A month calendar with data-bound items.</summary>
	[ToolboxData("<{0}:Calendar runat=server></{0}:Calendar>")]
	public class Calendar : WebControl
	{
		private ArrayList items = new ArrayList();
		private object dataSource;

		public Calendar() : base(HtmlTextWriterTag.Table)
		{
		}

		private object Get(string key, object def) { object o = this.ViewState[key]; return o == null ? def : o; }

		public DateTime SelectedDate { get { return (DateTime)Get("SelectedDate", DateTime.Today); } set { this.ViewState["SelectedDate"] = value; } }
		public CalendarViewType ViewType { get { return (CalendarViewType)Get("ViewType", CalendarViewType.Month); } set { this.ViewState["ViewType"] = value; } }
		public CalendarSpanType SpanType { get { return (CalendarSpanType)Get("SpanType", CalendarSpanType.First); } set { this.ViewState["SpanType"] = value; } }
		public CalendarColorPalette Palette { get { return (CalendarColorPalette)Get("Palette", CalendarColorPalette.Default); } set { this.ViewState["Palette"] = value; } }
		public string MoreItemsText { get { return (string)Get("MoreItemsText", "..."); } set { this.ViewState["MoreItemsText"] = value; } }
		public int MaxDisplayedItems { get { return (int)Get("MaxDisplayedItems", 5); } set { this.ViewState["MaxDisplayedItems"] = value; } }
		public bool UseShadows { get { return (bool)Get("UseShadows", true); } set { this.ViewState["UseShadows"] = value; } }
		public bool DrillDownEnabled { get { return (bool)Get("DrillDownEnabled", true); } set { this.ViewState["DrillDownEnabled"] = value; } }
		public string DataStartDateField { get { return (string)Get("DataStartDateField", string.Empty); } set { this.ViewState["DataStartDateField"] = value; } }
		public string DataEndDateField { get { return (string)Get("DataEndDateField", string.Empty); } set { this.ViewState["DataEndDateField"] = value; } }
		public string DataTextField { get { return (string)Get("DataTextField", string.Empty); } set { this.ViewState["DataTextField"] = value; } }
		public string DataColorField { get { return (string)Get("DataColorField", string.Empty); } set { this.ViewState["DataColorField"] = value; } }
		/// <summary>The href of a day's link; {0} is the day (yyyy-MM-dd).</summary>
		public string NewLinkFormat { get { return (string)Get("NewLinkFormat", string.Empty); } set { this.ViewState["NewLinkFormat"] = value; } }

		[Browsable(false)]
		public object DataSource { get { return this.dataSource; } set { this.dataSource = value; } }

		/// <summary>The items bound from DataSource.</summary>
		public IList Items { get { return this.items; } }

		/// <summary>Reads the items from DataSource (a DataTable, DataView or list of rows).</summary>
		public override void DataBind()
		{
			base.DataBind();
			this.items.Clear();
			IEnumerable data = this.dataSource as IEnumerable;
			if (this.dataSource is DataTable)
				data = ((DataTable)this.dataSource).DefaultView;
			if (data == null)
				return;
			foreach (object row in data)
			{
				object start = DataBinder.Eval(row, this.DataStartDateField);
				if (start == null || start is DBNull)
					continue;
				object end = this.DataEndDateField.Length == 0 ? start : DataBinder.Eval(row, this.DataEndDateField);
				if (end == null || end is DBNull)
					end = start;
				string text = this.DataTextField.Length == 0 ? string.Empty : Convert.ToString(DataBinder.Eval(row, this.DataTextField), CultureInfo.CurrentCulture);
				string color = this.DataColorField.Length == 0 ? null : Convert.ToString(DataBinder.Eval(row, this.DataColorField), CultureInfo.InvariantCulture);
				this.items.Add(new CalendarItem(Convert.ToDateTime(start, CultureInfo.CurrentCulture), Convert.ToDateTime(end, CultureInfo.CurrentCulture), text, color));
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "2");
			writer.AddStyleAttribute("border-collapse", "collapse");
			if (this.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
			DateTime selected = this.SelectedDate;
			DateTime first = new DateTime(selected.Year, selected.Month, 1);
			int shift = ((int)first.DayOfWeek - (int)dtf.FirstDayOfWeek + 7) % 7;
			DateTime day = first.AddDays(-shift);
			bool dark = this.Palette == CalendarColorPalette.DarkAndLight;

			writer.Write("<tr>");
			for (int i = 0; i < 7; i++)
			{
				writer.Write("<th style=\"border:1px solid #c0c0c0;" + (dark ? "background-color:#606060;color:#ffffff;" : "") + "\">");
				writer.Write(HttpUtility.HtmlEncode(dtf.GetAbbreviatedDayName((DayOfWeek)(((int)dtf.FirstDayOfWeek + i) % 7))));
				writer.Write("</th>");
			}
			writer.WriteLine("</tr>");

			while (day.Month == selected.Month || day < first)
			{
				writer.Write("<tr>");
				for (int i = 0; i < 7; i++, day = day.AddDays(1))
				{
					bool inMonth = day.Month == selected.Month;
					writer.Write("<td valign=\"top\" style=\"border:1px solid #c0c0c0;height:60px;width:14%;" + (inMonth ? "" : "color:#a0a0a0;") + (day == selected.Date ? "background-color:#fff8dc;" : "") + "\">");
					string dayText = day.Day.ToString(CultureInfo.CurrentCulture);
					if (this.NewLinkFormat.Length > 0)
					{
						string href = string.Format(CultureInfo.InvariantCulture, this.NewLinkFormat, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
						writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\">" + dayText + "</a>");
					}
					else
						writer.Write(dayText);
					int shown = 0, total = 0;
					foreach (CalendarItem item in this.items)
					{
						if (!item.Covers(day))
							continue;
						total++;
						if (shown >= this.MaxDisplayedItems)
							continue;
						shown++;
						bool showText = this.SpanType == CalendarSpanType.Every || day == item.StartDate || day.DayOfWeek == dtf.FirstDayOfWeek || day.Day == 1;
						writer.Write("<div style=\"white-space:nowrap;overflow:hidden;" + (item.Color != null && item.Color.Length > 0 ? "background-color:" + HttpUtility.HtmlAttributeEncode(item.Color) + ";" : "") + "\">");
						writer.Write(showText ? HttpUtility.HtmlEncode(item.Text) : "&nbsp;");
						writer.Write("</div>");
					}
					if (total > shown)
						writer.Write("<div>" + HttpUtility.HtmlEncode(this.MoreItemsText) + "</div>");
					writer.Write("</td>");
				}
				writer.WriteLine("</tr>");
				if (day.Month != selected.Month && day > first)
					break;
			}
		}
	}
}
