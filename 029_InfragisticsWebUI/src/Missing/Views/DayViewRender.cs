// The day view's html (used by WebDayViewRenderer): DayViewRenderContext works out the visible days and
// the time slots once per render; DayViewFrameUie writes the frame: the caption with the navigation
// buttons, a header per day, the all-day event area, and the time slots of the day with the
// appointments of the schedule (WebScheduleInfo) in the slots they start in. Element ids and attributes
// are the client names WebDayView declares (ClientMain, ClientCaptionTD, ClientSlot, ClientAppAttrKey...).
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Shared.Render;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// What one render of a day view works from: the view, its visible days and its time slots.
	/// </summary>
	internal partial class DayViewRenderContext
	{
		/// <summary>
		/// The working hours of a day (slots before and after are non-working).
		/// </summary>
		internal const int WorkingHourStart = 8;
		internal const int WorkingHourEnd = 17;

		private WebDayView view;
		private WebDayViewRenderer renderer;
		private SmartDate[] visibleDays;

		/// <summary>
		/// True when the slots are written from the first working slot on (never here).
		/// </summary>
		internal bool swapTimeSlots = false;

		internal DayViewRenderContext( WebDayView view, WebDayViewRenderer renderer )
		{
			this.view = view;
			this.renderer = renderer;

			// The active day of the schedule (its time zone) and the days after it.
			SmartDate first = view.WebScheduleInfo.ConvertUtcToTimeZoneTime( view.WebScheduleInfo.ActiveDayUtc ).Date;
			int count = view.VisibleDays;
			this.visibleDays = new SmartDate[ count ];
			for ( int i = 0; i < count; i++ )
				this.visibleDays[ i ] = first.AddDays( i );

			view.InitTimePattern( view.TimeDisplayFormat );
		}

		internal WebDayView View { get { return this.view; } }

		internal WebDayViewRenderer Renderer { get { return this.renderer; } }

		internal SmartDate[] VisibleDays { get { return this.visibleDays; } }

		/// <summary>
		/// Minutes of a time slot.
		/// </summary>
		internal int SlotMinutes { get { return (int)this.view.TimeSlotInterval; } }

		/// <summary>
		/// Time slots in an hour.
		/// </summary>
		internal int ChildSlots { get { return Math.Max( 1, 60 / this.SlotMinutes ); } }

		/// <summary>
		/// Time slots in a day.
		/// </summary>
		internal int SlotCount { get { return 24 * 60 / this.SlotMinutes; } }

		/// <summary>
		/// The first slot of the working hours.
		/// </summary>
		internal int StartWorkingSlot { get { return WorkingHourStart * 60 / this.SlotMinutes; } }

		internal int EndWorkingSlot { get { return WorkingHourEnd * 60 / this.SlotMinutes; } }

		/// <summary>
		/// A time as the view shows it (its time pattern; lower case for 12 hour times).
		/// </summary>
		internal string FormatTime( DateTime time )
		{
			string text = time.ToString( this.view.timePattern, this.view.CultureInfoResolved );
			return this.view.timePatternToLower ? text.ToLower( this.view.CultureInfoResolved ) : text;
		}
	}

	/// <summary>
	/// The frame of the day view: writes the whole view as html.
	/// </summary>
	internal partial class DayViewFrameUie : IUIHierarchyNode
	{
		private DayViewRenderContext context;
		private IUIHierarchyNode parent;

		internal DayViewFrameUie( DayViewRenderContext context, IUIHierarchyNode parent, out IUIHierarchyNode node )
		{
			this.context = context;
			this.parent = parent;
			node = this;
		}

		public IUIHierarchyNode ParentNode { get { return this.parent; } }

		private WebDayView View { get { return this.context.View; } }

		private string Id( string part )
		{
			return this.View.ClientID + "_" + part;
		}

		/// <summary>
		/// Writes the class and inline css of a style.
		/// </summary>
		private static void AddStyle( HtmlTextWriter html, System.Web.UI.WebControls.Style style )
		{
			if ( style == null )
				return;
			if ( style.CssClass != null && style.CssClass.Length > 0 )
				html.AddAttribute( HtmlTextWriterAttribute.Class, style.CssClass );
			Style shared = style as Style;
			string css = shared != null ? shared.ToCssString() : null;
			if ( css != null && css.Length > 0 )
				html.AddAttribute( HtmlTextWriterAttribute.Style, css );
		}

		public void Render( HtmlTextWriter html )
		{
			WebDayView view = this.View;
			SmartDate[] days = this.context.VisibleDays;
			bool labels = view.TimeSlotLabelAreaVisible;
			int columns = days.Length + ( labels ? 1 : 0 );

			// The outer div holds the control's id and style (a callback answer leaves it out).
			html.AddAttribute( HtmlTextWriterAttribute.Id, view.ClientID );
			AddStyle( html, view.ControlStyle );
			if ( !view.Width.IsEmpty )
				html.AddStyleAttribute( HtmlTextWriterStyle.Width, view.Width.ToString( CultureInfo.InvariantCulture ) );
			if ( !view.Height.IsEmpty )
				html.AddStyleAttribute( HtmlTextWriterStyle.Height, view.Height.ToString( CultureInfo.InvariantCulture ) );
			html.RenderBeginTag( HtmlTextWriterTag.Div );

			html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientMain ) );
			html.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			html.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			html.AddStyleAttribute( HtmlTextWriterStyle.Width, "100%" );
			html.RenderBeginTag( HtmlTextWriterTag.Table );

			if ( view.CaptionHeaderVisible )
				this.RenderCaption( html, days, columns );
			// The activities of each day (with the occurrences of series), listed once for both areas.
			ArrayList[] activities = new ArrayList[ days.Length ];
			for ( int d = 0; d < days.Length; d++ )
				activities[ d ] = view.WebScheduleInfo.GetActivitiesOfDay( days[ d ] );
			this.RenderDayHeaders( html, days, labels );
			this.RenderAllDayArea( html, days, activities, labels );
			this.RenderSlots( html, days, activities, labels );

			html.RenderEndTag(); // table
			html.RenderEndTag(); // div
		}

		/// <summary>
		/// The caption: the previous and next buttons around the caption text (CaptionHeaderText, else
		/// the visible days).
		/// </summary>
		private void RenderCaption( HtmlTextWriter html, SmartDate[] days, int columns )
		{
			WebDayView view = this.View;
			html.RenderBeginTag( HtmlTextWriterTag.Tr );
			html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientCaptionTD ) );
			html.AddAttribute( HtmlTextWriterAttribute.Colspan, columns.ToString( CultureInfo.InvariantCulture ) );
			AddStyle( html, view.CaptionHeaderStyle );
			html.RenderBeginTag( HtmlTextWriterTag.Td );

			if ( view.NavigationButtonsVisible )
			{
				html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientButton1 ) );
				AddStyle( html, view.NavigationButtonStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Span );
				view.WriteImage( html, ImageTypes.PrevButton );
				html.RenderEndTag();
			}

			string caption = view.CaptionHeaderText;
			if ( caption == null || caption.Length == 0 )
			{
				CultureInfo culture = view.CultureInfoResolved;
				string pattern = culture.DateTimeFormat.LongDatePattern;
				caption = days[ 0 ].Value.ToString( pattern, culture );
				if ( days.Length > 1 )
					caption += " - " + days[ days.Length - 1 ].Value.ToString( pattern, culture );
			}
			html.Write( WebScheduleInfo.ToInnerText( caption, false ) );

			if ( view.NavigationButtonsVisible )
			{
				html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientButton2 ) );
				AddStyle( html, view.NavigationButtonStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Span );
				view.WriteImage( html, ImageTypes.NextButton );
				html.RenderEndTag();
			}

			html.RenderEndTag(); // td
			html.RenderEndTag(); // tr
		}

		/// <summary>
		/// A header per day (DayHeaderFormatString, else the culture's long date); today in its own style.
		/// </summary>
		private void RenderDayHeaders( HtmlTextWriter html, SmartDate[] days, bool labels )
		{
			WebDayView view = this.View;
			SmartDate today = view.WebScheduleInfo.TimeZoneNow.Date;
			CultureInfo culture = view.CultureInfoResolved;
			html.RenderBeginTag( HtmlTextWriterTag.Tr );
			if ( labels )
			{
				html.RenderBeginTag( HtmlTextWriterTag.Td );
				html.Write( "&nbsp;" );
				html.RenderEndTag();
			}
			foreach ( SmartDate day in days )
			{
				html.AddAttribute( WebDayView.ClientAttrDayID, DayAttribute( day ) );
				if ( day == today )
				{
					AddStyle( html, view.TodayHeaderStyle );
					view.WriteEmbeddedBackImage( html, view.TodayHeaderStyle, ImageCssTypes.TodayHeader );
				}
				else
					AddStyle( html, view.DayHeaderStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Td );
				string format = view.DayHeaderFormatString;
				string text = format != null && format.Length > 0
					? day.Value.ToString( format, culture )
					: day.Value.ToString( culture.DateTimeFormat.LongDatePattern, culture );
				html.Write( WebScheduleInfo.ToInnerText( text, false ) );
				html.RenderEndTag();
			}
			html.RenderEndTag();
		}

		/// <summary>
		/// The all-day event area: the all-day and multi-day activities of each day.
		/// </summary>
		private void RenderAllDayArea( HtmlTextWriter html, SmartDate[] days, ArrayList[] activities, bool labels )
		{
			WebDayView view = this.View;
			html.RenderBeginTag( HtmlTextWriterTag.Tr );
			if ( labels )
			{
				html.RenderBeginTag( HtmlTextWriterTag.Td );
				html.Write( "&nbsp;" );
				html.RenderEndTag();
			}
			for ( int d = 0; d < days.Length; d++ )
			{
				SmartDate day = days[ d ];
				html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientAllDayEventArea ) + "_" + DayAttribute( day ) );
				html.AddAttribute( WebDayView.ClientAttrDayID, DayAttribute( day ) );
				AddStyle( html, view.AllDayEventAreaStyle );
				html.RenderBeginTag( HtmlTextWriterTag.Td );
				foreach ( Activity activity in activities[ d ] )
				{
					if ( !activity.AllDayEvent && !activity.IsMultiDay )
						continue;
					html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientAllDayEventApp ) + "_" + ActivityKey( activity ), true );
					html.AddAttribute( WebDayView.ClientAppAttrKey, ActivityKey( activity ) );
					html.AddAttribute( HtmlTextWriterAttribute.Title, this.FormatActivity( view.AppointmentTooltipFormatString, activity, null ) );
					AddStyle( html, view.AllDayEventStyle );
					if ( activity.HasStyle )
						AddStyle( html, activity.Style );
					html.RenderBeginTag( HtmlTextWriterTag.Div );
					html.Write( this.FormatActivity( view.AppointmentFormatString, activity, html ) );
					html.RenderEndTag();
				}
				html.Write( "&nbsp;" );
				html.RenderEndTag();
			}
			html.RenderEndTag();
		}

		/// <summary>
		/// The time slots of the day: a label per hour, a cell per slot and day (working or non-working),
		/// and each timed activity in the slot it starts in (or the first slot when it began the day
		/// before), as tall as the slots it covers.
		/// </summary>
		private void RenderSlots( HtmlTextWriter html, SmartDate[] days, ArrayList[] activities, bool labels )
		{
			WebDayView view = this.View;
			int slotMinutes = this.context.SlotMinutes;
			int childSlots = this.context.ChildSlots;

			// The timed activities of each day by the slot they start in.
			Hashtable[] bySlot = new Hashtable[ days.Length ];
			for ( int d = 0; d < days.Length; d++ )
			{
				bySlot[ d ] = new Hashtable();
				foreach ( Activity activity in activities[ d ] )
				{
					if ( activity.AllDayEvent || activity.IsMultiDay )
						continue;
					DateTime start = activity.StartDateTime.Value;
					int slot = start < days[ d ].Value ? 0 : (int)( start - days[ d ].Value ).TotalMinutes / slotMinutes;
					ArrayList list = bySlot[ d ][ slot ] as ArrayList;
					if ( list == null )
						bySlot[ d ][ slot ] = list = new ArrayList();
					list.Add( activity );
				}
			}

			for ( int slot = 0; slot < this.context.SlotCount; slot++ )
			{
				DateTime time = days[ 0 ].Value.AddMinutes( slot * slotMinutes );
				html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientSlot ) + slot.ToString( CultureInfo.InvariantCulture ) );
				html.RenderBeginTag( HtmlTextWriterTag.Tr );

				if ( labels && slot % childSlots == 0 )
				{
					html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientSlotLabel ) + ( slot / childSlots ).ToString( CultureInfo.InvariantCulture ) );
					html.AddAttribute( HtmlTextWriterAttribute.Rowspan, childSlots.ToString( CultureInfo.InvariantCulture ) );
					AddStyle( html, view.TimeSlotLabelStyle );
					html.RenderBeginTag( HtmlTextWriterTag.Td );
					html.Write( WebScheduleInfo.ToInnerText( this.context.FormatTime( time ), false ) );
					html.RenderEndTag();
				}

				bool working = slot >= this.context.StartWorkingSlot && slot < this.context.EndWorkingSlot;
				for ( int d = 0; d < days.Length; d++ )
				{
					html.AddAttribute( WebDayView.ClientAttrDayID, DayAttribute( days[ d ] ) );
					AddStyle( html, working ? view.WorkingTimeSlotStyle : view.NonWorkingTimeSlotStyle );
					html.RenderBeginTag( HtmlTextWriterTag.Td );
					ArrayList list = bySlot[ d ][ slot ] as ArrayList;
					if ( list != null )
						foreach ( Activity activity in list )
							this.RenderAppointment( html, activity, days[ d ], slot );
					else
						html.Write( "&nbsp;" );
					html.RenderEndTag();
				}
				html.RenderEndTag(); // tr
			}
		}

		/// <summary>
		/// An appointment: a table with the edge of its free/busy state and its text.
		/// </summary>
		private void RenderAppointment( HtmlTextWriter html, Activity activity, SmartDate day, int slot )
		{
			WebDayView view = this.View;
			int slotMinutes = this.context.SlotMinutes;
			DateTime slotStart = day.Value.AddMinutes( slot * slotMinutes );
			DateTime end = activity.EndDateTime.Value;
			if ( end > day.Value.AddDays( 1 ) )
				end = day.Value.AddDays( 1 );
			int slots = Math.Max( 1, (int)Math.Ceiling( ( end - slotStart ).TotalMinutes / slotMinutes ) );
			string key = ActivityKey( activity );

			html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientAppTABLE ) + "_" + key, true );
			html.AddAttribute( WebDayView.ClientAppAttrKey, key );
			html.AddAttribute( "slots", slots.ToString( CultureInfo.InvariantCulture ) );
			html.AddAttribute( HtmlTextWriterAttribute.Title, this.FormatActivity( view.AppointmentTooltipFormatString, activity, null ) );
			html.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			html.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			AddStyle( html, view.AppointmentStyle );
			if ( activity.HasStyle )
				AddStyle( html, activity.Style );
			html.RenderBeginTag( HtmlTextWriterTag.Table );
			html.RenderBeginTag( HtmlTextWriterTag.Tr );

			html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientAppLeftTD ) + "_" + key, true );
			AddStyle( html, this.EdgeStyle( activity ) );
			html.RenderBeginTag( HtmlTextWriterTag.Td );
			html.Write( "&nbsp;" );
			html.RenderEndTag();

			html.AddAttribute( HtmlTextWriterAttribute.Id, this.Id( WebDayView.ClientAppTextTD ) + "_" + key, true );
			html.RenderBeginTag( HtmlTextWriterTag.Td );
			html.Write( this.FormatActivity( view.AppointmentFormatString, activity, html ) );
			html.RenderEndTag();

			html.RenderEndTag(); // tr
			html.RenderEndTag(); // table
		}

		/// <summary>
		/// The edge style of an activity's free/busy state.
		/// </summary>
		private Style EdgeStyle( Activity activity )
		{
			switch ( activity.ShowTimeAs )
			{
				case ShowTimeAs.Free:
					return this.View.ActivityEdgeFreeStyle;
				case ShowTimeAs.Tentative:
					return this.View.ActivityEdgeTentativeStyle;
				case ShowTimeAs.OutOfOffice:
					return this.View.ActivityEdgeOutofOfficeStyle;
			}
			return this.View.ActivityEdgeBusyStyle;
		}

		/// <summary>
		/// Fills the tokens of a format string with the activity's values (html): SUBJECT, LOCATION,
		/// START_DATE_TIME, END_DATE_TIME, NEW_LINE, and, when html is given, the reminder, recurrence and
		/// variance images the activity has.
		/// </summary>
		private string FormatActivity( string format, Activity activity, HtmlTextWriter html )
		{
			if ( format == null )
				return string.Empty;
			Appointment appointment = activity as Appointment;
			string subject = appointment == null ? string.Empty : appointment.Subject;
			string location = appointment == null ? string.Empty : appointment.Location;
			CultureInfo culture = this.View.CultureInfoResolved;
			string dateTimePattern = culture.DateTimeFormat.ShortDatePattern + " " + this.View.timePattern;

			// Html text is encoded here; a tooltip is encoded as an attribute when it is written.
			bool encode = html != null;
			string text = format;
			text = text.Replace( "<SUBJECT>", encode ? WebScheduleInfo.ToInnerText( subject, false ) : subject );
			text = text.Replace( "<LOCATION>", encode ? WebScheduleInfo.ToInnerText( location, false ) : location );
			text = text.Replace( "<START_DATE_TIME>", activity.StartDateTime.Value.ToString( dateTimePattern, culture ) );
			text = text.Replace( "<END_DATE_TIME>", activity.EndDateTime.Value.ToString( dateTimePattern, culture ) );
			text = text.Replace( "<NEW_LINE>", html == null ? "\n" : "<br/>" );
			text = text.Replace( "<REMINDER_IMAGE>", html != null && activity.EnableReminder ? this.ImageHtml( ImageTypes.Reminder ) : string.Empty );
			text = text.Replace( "<RECURRENCE_IMAGE>", html != null && ( activity.IsOccurrence || activity.IsRecurring ) ? this.ImageHtml( ImageTypes.Recurrence ) : string.Empty );
			text = text.Replace( "<VARIANCE_IMAGE>", html != null && activity.IsVariance ? this.ImageHtml( ImageTypes.Variance ) : string.Empty );
			return text;
		}

		private string ImageHtml( ImageTypes type )
		{
			System.IO.StringWriter sw = new System.IO.StringWriter( CultureInfo.InvariantCulture );
			HtmlTextWriter w = new HtmlTextWriter( sw );
			this.View.WriteImage( w, type );
			w.Flush();
			return sw.ToString();
		}

		/// <summary>
		/// The day as the client reads it: year-month-day with a zero-based month.
		/// </summary>
		private static string DayAttribute( SmartDate day )
		{
			return day.Year.ToString( CultureInfo.InvariantCulture ) + "-" + ( day.Month - 1 ).ToString( CultureInfo.InvariantCulture ) + "-" + day.Day.ToString( CultureInfo.InvariantCulture );
		}

		/// <summary>
		/// The key the client knows an activity by (its data key, else its key, else its start).
		/// </summary>
		private static string ActivityKey( Activity activity )
		{
			if ( activity.DataKey != null )
				return activity.DataKey.ToString();
			if ( activity.Key != null )
				return activity.Key;
			return activity.StartDateTimeUtc.Value.Ticks.ToString( CultureInfo.InvariantCulture );
		}
	}
}
