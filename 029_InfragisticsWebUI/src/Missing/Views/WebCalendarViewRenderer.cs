// The calendar view's renderer (WebCalendarView creates it): the month of the schedule's active day as a
// grid of six weeks, with the caption (navigation buttons, month and year drop-downs), the day names,
// the days in their styles (other month, weekend, activity day, today, active day) and the footer; the
// client object gets the active day, the month, the first day of the week and the activity days.
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Renders a <see cref="WebCalendarView"/>.
	/// </summary>
	public partial class WebCalendarViewRenderer : Infragistics.WebUI.WebControls.SmartRenderer
	{
		private const string DefaultCaptionFormat = "<MONTH> <YEAR>";

		/// <summary>
		/// The days (of the shown weeks) that hold activities.
		/// </summary>
		private ArrayList activityDays = new ArrayList();

		public WebCalendarViewRenderer( WebCalendarView view, WebAgent webAgent ) : base( view, webAgent ) {}

		private WebCalendarView View { get { return this.smartWebControl as WebCalendarView; } }

		/// <summary>
		/// Works out what the render shows: the active day (within MinDate and MaxDate), its month, the
		/// culture's first day of the week, and the days with activities (the view's ActivityDays when
		/// set, else the days of the schedule's activities).
		/// </summary>
		internal void InitMembers()
		{
			WebCalendarView view = this.View;
			DateTime day = view.GetValidatedDay();
			view.visibleMonth = new DateTime( day.Year, day.Month, 1 );
			view.firstDayOfWeek = view.CultureInfoResolved.DateTimeFormat.FirstDayOfWeek;

			this.activityDays.Clear();
			if ( view.ActivityDays != null )
			{
				foreach ( object o in view.ActivityDays )
					if ( o is DateTime )
						this.activityDays.Add( ((DateTime)o).Date );
				return;
			}
			DateTime first = this.FirstShownDay();
			for ( int i = 0; i < 42; i++ )
			{
				SmartDate d = new SmartDate( first.AddDays( i ) );
				if ( view.WebScheduleInfo.GetActivitiesOfDay( d ).Count > 0 )
					this.activityDays.Add( d.Value );
			}
		}

		internal void initStyles( WebAgent webAgent )
		{
			this.InitializeStyles( webAgent );
		}

		/// <summary>
		/// The first day of the grid: the first day of the week on or before day 1 of the month.
		/// </summary>
		private DateTime FirstShownDay()
		{
			DateTime first = this.View.visibleMonth;
			int back = ( (int)first.DayOfWeek - (int)this.View.firstDayOfWeek + 7 ) % 7;
			return first.AddDays( -back );
		}

		private static string DayString( DateTime day )
		{
			return day.Year.ToString( CultureInfo.InvariantCulture ) + "-" + ( day.Month - 1 ).ToString( CultureInfo.InvariantCulture ) + "-" + day.Day.ToString( CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// The values of the client object: schedule, active day, month, first day of the week,
		/// activity days, min and max date, behaviour flags, styles and the animation.
		/// </summary>
		protected override void RenderControlProperties( ArrayList propertyList, StringBuilder buffer )
		{
			WebCalendarView view = this.View;
			this.InitMembers();

			propertyList.Add( view.WebScheduleInfo.ClientID );
			propertyList.Add( view.activeDay == DateTime.MinValue ? string.Empty : DayString( view.activeDay ) );
			propertyList.Add( DayString( view.visibleMonth ) );
			propertyList.Add( (int)view.firstDayOfWeek );
			StringBuilder days = new StringBuilder();
			foreach ( DateTime d in this.activityDays )
			{
				if ( days.Length > 0 )
					days.Append( "-" );
				days.Append( DayString( d ) );
			}
			propertyList.Add( days.ToString() );
			propertyList.Add( view.MinDate == DateTime.MinValue ? string.Empty : DayString( view.MinDate ) );
			propertyList.Add( view.MaxDate == DateTime.MinValue || view.MaxDate == DateTime.MaxValue ? string.Empty : DayString( view.MaxDate ) );
			propertyList.Add( view.ChangeMonthToDateClicked );
			propertyList.Add( view.Enabled );
			propertyList.Add( view.Section508Compliant );
			propertyList.Add( view.EnableKeyboardNavigation );
			propertyList.Add( view.ActiveDayStyle );
			propertyList.Add( view.ActivityDayStyle );
			propertyList.Add( (int)view.NavigationAnimation );

			base.RenderControlProperties( propertyList, buffer );
		}

		/// <summary>
		/// The client object's values as one string (callback answers).
		/// </summary>
		internal string GetControlProps()
		{
			ArrayList props = new ArrayList();
			StringBuilder contents = new StringBuilder();
			this.RenderControlProperties( props, contents );
			int comma = contents.ToString().LastIndexOf( "," );
			if ( comma >= 0 )
				contents.Remove( comma, 1 );
			return contents.ToString();
		}

		/// <summary>
		/// Writes the class and inline css of the styles that apply, in order.
		/// </summary>
		private static void AddStyles( HtmlTextWriter html, params System.Web.UI.WebControls.Style[] styles )
		{
			StringBuilder classes = new StringBuilder();
			StringBuilder css = new StringBuilder();
			foreach ( System.Web.UI.WebControls.Style style in styles )
			{
				if ( style == null )
					continue;
				if ( style.CssClass != null && style.CssClass.Length > 0 )
				{
					if ( classes.Length > 0 )
						classes.Append( ' ' );
					classes.Append( style.CssClass );
				}
				Style shared = style as Style;
				if ( shared != null )
				{
					string s = shared.ToCssString();
					if ( s.Length > 0 )
						css.Append( s ).Append( s.EndsWith( ";" ) ? "" : ";" );
				}
			}
			if ( classes.Length > 0 )
				html.AddAttribute( HtmlTextWriterAttribute.Class, classes.ToString() );
			if ( css.Length > 0 )
				html.AddAttribute( HtmlTextWriterAttribute.Style, css.ToString() );
		}

		public override void RenderContents( HtmlTextWriter html )
		{
			WebCalendarView view = this.View;
			this.InitMembers();
			CultureInfo culture = view.CultureInfoResolved;
			DateTimeFormatInfo dtf = culture.DateTimeFormat;
			DateTime month = view.visibleMonth;
			DateTime today = view.WebScheduleInfo.TimeZoneNow.Value.Date;

			html.AddAttribute( HtmlTextWriterAttribute.Id, view.htmlID );
			html.AddAttribute( HtmlTextWriterAttribute.Cellspacing, view.CellSpacing.ToString( CultureInfo.InvariantCulture ) );
			html.AddAttribute( HtmlTextWriterAttribute.Cellpadding, view.CellPadding.ToString( CultureInfo.InvariantCulture ) );
			AddStyles( html, view.ControlStyle );
			if ( view.BorderCollapse )
				html.AddStyleAttribute( "border-collapse", "collapse" );
			if ( !view.Width.IsEmpty )
				html.AddStyleAttribute( HtmlTextWriterStyle.Width, view.Width.ToString( CultureInfo.InvariantCulture ) );
			if ( !view.Height.IsEmpty )
				html.AddStyleAttribute( HtmlTextWriterStyle.Height, view.Height.ToString( CultureInfo.InvariantCulture ) );
			html.RenderBeginTag( HtmlTextWriterTag.Table );

			if ( view.CaptionHeaderVisible )
				this.RenderCaption( html, month, dtf );

			// The names of the days, from the first day of the week.
			if ( view.DayNamesVisibility != DayNamesVisibility.Hidden )
			{
				html.RenderBeginTag( HtmlTextWriterTag.Tr );
				for ( int i = 0; i < 7; i++ )
				{
					DayOfWeek dow = (DayOfWeek)( ( (int)view.firstDayOfWeek + i ) % 7 );
					AddStyles( html, view.DayHeaderStyle );
					html.RenderBeginTag( HtmlTextWriterTag.Td );
					bool weekend = dow == DayOfWeek.Saturday || dow == DayOfWeek.Sunday;
					if ( view.DayNamesVisibility == DayNamesVisibility.AllDays || !weekend )
						html.Write( WebScheduleInfo.ToInnerText( DayName( dtf, dow, view.DayNameFormat ), false ) );
					else
						html.Write( "&nbsp;" );
					html.RenderEndTag();
				}
				html.RenderEndTag();
			}

			// Six weeks of days.
			DateTime day = this.FirstShownDay();
			for ( int week = 0; week < 6; week++ )
			{
				html.RenderBeginTag( HtmlTextWriterTag.Tr );
				for ( int i = 0; i < 7; i++, day = day.AddDays( 1 ) )
				{
					bool otherMonth = !WebCalendarView.EqualMonth( day, month );
					bool weekend = day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
					bool activity = this.activityDays.Contains( day.Date );
					bool isToday = day.Date == today;
					bool active = view.activeDay != DateTime.MinValue && WebCalendarView.EqualDay( day, view.activeDay );
					AddStyles( html,
						view.DayStyle,
						otherMonth ? view.OtherMonthDayStyle : null,
						weekend ? view.WeekendDayStyle : null,
						activity ? view.ActivityDayStyle : null,
						isToday ? view.TodayDayStyle : null,
						active ? view.ActiveDayStyle : null );
					html.AddAttribute( "day", DayString( day ) );
					if ( activity )
						html.AddAttribute( "activity", "1" );
					html.RenderBeginTag( HtmlTextWriterTag.Td );
					html.Write( day.Day.ToString( culture ) );
					html.RenderEndTag();
				}
				html.RenderEndTag();
			}

			if ( view.FooterVisible )
			{
				html.RenderBeginTag( HtmlTextWriterTag.Tr );
				html.AddAttribute( HtmlTextWriterAttribute.Colspan, "7" );
				AddStyles( html, view.FooterStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Td );
				if ( view.FooterTemplate != null && view.HasControls() )
				{
					foreach ( Control c in view.Controls )
						c.RenderControl( html );
				}
				else
					html.Write( view.GetInternalFooterText() );
				html.RenderEndTag();
				html.RenderEndTag();
			}

			html.RenderEndTag(); // table
		}

		/// <summary>
		/// The caption: the previous button, the month and year (drop-downs when visible, else the caption
		/// format with MONTH and YEAR) and the next button.
		/// </summary>
		private void RenderCaption( HtmlTextWriter html, DateTime month, DateTimeFormatInfo dtf )
		{
			WebCalendarView view = this.View;
			html.RenderBeginTag( HtmlTextWriterTag.Tr );
			html.AddAttribute( HtmlTextWriterAttribute.Colspan, "7" );
			AddStyles( html, view.CaptionHeaderStyle );
			view.WriteEmbeddedBackImage( html, view.CaptionHeaderStyle, ImageCssTypes.MonthHeader );
			html.RenderBeginTag( HtmlTextWriterTag.Td );

			if ( view.NavigationButtonsVisible )
			{
				html.AddAttribute( HtmlTextWriterAttribute.Id, view.htmlID + "_prev" );
				AddStyles( html, view.NavigationButtonStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Span );
				view.WriteImage( html, ImageTypes.PrevButton );
				html.RenderEndTag();
			}

			if ( view.MonthDropDownVisible || view.YearDropDownVisible )
			{
				if ( view.MonthDropDownVisible )
				{
					html.AddAttribute( HtmlTextWriterAttribute.Id, view.htmlID + "_month" );
					AddStyles( html, view.DropDownStyle );
					if ( !view.MonthSelectorWidth.IsEmpty )
						html.AddStyleAttribute( HtmlTextWriterStyle.Width, view.MonthSelectorWidth.ToString( CultureInfo.InvariantCulture ) );
					html.RenderBeginTag( HtmlTextWriterTag.Select );
					for ( int m = 1; m <= 12; m++ )
						RenderOption( html, ( m - 1 ).ToString( CultureInfo.InvariantCulture ), dtf.GetMonthName( m ), m == month.Month );
					html.RenderEndTag();
				}
				if ( view.YearDropDownVisible )
				{
					html.AddAttribute( HtmlTextWriterAttribute.Id, view.htmlID + "_year" );
					AddStyles( html, view.DropDownStyle );
					if ( !view.YearSelectorWidth.IsEmpty )
						html.AddStyleAttribute( HtmlTextWriterStyle.Width, view.YearSelectorWidth.ToString( CultureInfo.InvariantCulture ) );
					html.RenderBeginTag( HtmlTextWriterTag.Select );
					int years = Math.Max( 1, view.DropDownYearsNumber );
					int firstYear = month.Year - years / 2;
					for ( int y = firstYear; y < firstYear + years; y++ )
						RenderOption( html, y.ToString( CultureInfo.InvariantCulture ), y.ToString( CultureInfo.InvariantCulture ), y == month.Year );
					html.RenderEndTag();
				}
			}
			else
			{
				string format = view.CaptionFormatString;
				if ( format == null || format.Length == 0 )
					format = DefaultCaptionFormat;
				string caption = format.Replace( "<MONTH>", dtf.GetMonthName( month.Month ) ).Replace( "<YEAR>", month.Year.ToString( CultureInfo.InvariantCulture ) );
				html.Write( WebScheduleInfo.ToInnerText( caption, false ) );
			}

			if ( view.NavigationButtonsVisible )
			{
				html.AddAttribute( HtmlTextWriterAttribute.Id, view.htmlID + "_next" );
				AddStyles( html, view.NavigationButtonStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Span );
				view.WriteImage( html, ImageTypes.NextButton );
				html.RenderEndTag();
			}

			html.RenderEndTag(); // td
			html.RenderEndTag(); // tr
		}

		private static void RenderOption( HtmlTextWriter html, string value, string text, bool selected )
		{
			html.AddAttribute( HtmlTextWriterAttribute.Value, value );
			if ( selected )
				html.AddAttribute( HtmlTextWriterAttribute.Selected, "selected" );
			html.RenderBeginTag( HtmlTextWriterTag.Option );
			html.Write( WebScheduleInfo.ToInnerText( text, false ) );
			html.RenderEndTag();
		}

		/// <summary>
		/// The name of a day in the day name format.
		/// </summary>
		private static string DayName( DateTimeFormatInfo dtf, DayOfWeek dow, DayNameFormat format )
		{
			switch ( format )
			{
				case DayNameFormat.Full:
					return dtf.GetDayName( dow );
				case DayNameFormat.FirstLetter:
					return dtf.GetDayName( dow ).Substring( 0, 1 );
				case DayNameFormat.FirstTwoLetters:
					string name = dtf.GetDayName( dow );
					return name.Length > 2 ? name.Substring( 0, 2 ) : name;
				case DayNameFormat.Shortest:
					return dtf.GetShortestDayName( dow );
			}
			return dtf.GetAbbreviatedDayName( dow );
		}
	}
}
