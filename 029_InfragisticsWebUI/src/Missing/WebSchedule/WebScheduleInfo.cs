// The schedule the views show (WebScheduleInfo): its activities, resources and recurrences, the active
// day, the time zone conversions (the server's zone), the frame of days the views need, and the script
// blocks the views write. Written from the callers in the views (WebScheduleViewBase, WebDayView,
// WebCalendarView), Activity.cs and the data providers (030).
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Threading;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Holds the activities, resources and settings shared by the schedule views of a page.
	/// </summary>
	[ToolboxData("<{0}:WebScheduleInfo runat=server></{0}:WebScheduleInfo>")]
	public partial class WebScheduleInfo : WebControl
	{
		private const string ActiveDayUtcId = "ActiveDayUtc";
		private const string TimeDisplayFormatId = "TimeDisplayFormat";
		private const string LoggedOnUserNameId = "LoggedOnUserName";
		private const string ActiveResourceNameId = "ActiveResourceName";
		private const string EnableRemindersId = "EnableReminders";
		private const string DefaultReminderIntervalId = "DefaultReminderInterval";

		private ActivitiesCollection activities;
		private ResourcesCollection visibleResources;
		private RecurrencesCollection recurrences;
		private FrameInterval frameInterval;
		private bool dependantsPrepared;

		/// <summary>
		/// The number of views that registered their scripts with this schedule in this request.
		/// </summary>
		internal int _scriptManagerCountrolCount;

		/// <summary>
		/// Counts the changes to the schedule's activities.
		/// </summary>
		internal int Version;

		public WebScheduleInfo()
		{
		}

		#region Data

		/// <summary>
		/// The activities (appointments) of the schedule.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ActivitiesCollection Activities
		{
			get
			{
				if ( this.activities == null )
					this.activities = new ActivitiesCollection( this );
				return this.activities;
			}
		}

		/// <summary>
		/// The resources whose activities are shown (always with the unassigned resource).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ResourcesCollection VisibleResources
		{
			get
			{
				if ( this.visibleResources == null )
					this.visibleResources = new ResourcesCollection();
				return this.visibleResources;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RecurrencesCollection Recurrences
		{
			get
			{
				if ( this.recurrences == null )
					this.recurrences = new RecurrencesCollection( this );
				return this.recurrences;
			}
		}

		internal void AddRecurrence( Recurrence recurrence )
		{
			this.Recurrences.Add( recurrence );
		}

		#endregion Data

		#region Days and time zone

		/// <summary>
		/// The day the views show (UTC date); today when not set.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SmartDate ActiveDayUtc
		{
			get
			{
				object o = this.ViewState[ ActiveDayUtcId ];
				return o is DateTime ? new SmartDate( (DateTime)o ) : this.UtcToday;
			}
			set
			{
				this.ViewState[ ActiveDayUtcId ] = value == null ? (object)null : value.Value;
				this.frameInterval = null;
			}
		}

		[Browsable(false)]
		public SmartDate UtcNow { get { return new SmartDate( DateTime.UtcNow ); } }

		[Browsable(false)]
		public SmartDate UtcToday { get { return new SmartDate( DateTime.UtcNow.Date ); } }

		/// <summary>
		/// The time now in the schedule's time zone.
		/// </summary>
		[Browsable(false)]
		public SmartDate TimeZoneNow { get { return this.ConvertUtcToTimeZoneTime( this.UtcNow ); } }

		/// <summary>
		/// A UTC time in the schedule's time zone (the server's).
		/// </summary>
		public SmartDate ConvertUtcToTimeZoneTime( SmartDate utc )
		{
			if ( utc == null )
				return null;
			DateTime local = TimeZone.CurrentTimeZone.ToLocalTime( DateTime.SpecifyKind( utc.Value, DateTimeKind.Utc ) );
			return new SmartDate( DateTime.SpecifyKind( local, DateTimeKind.Unspecified ) );
		}

		/// <summary>
		/// A time of the schedule's time zone (the server's) in UTC.
		/// </summary>
		public SmartDate ConvertTimeZoneTimeToUtc( SmartDate time )
		{
			if ( time == null )
				return null;
			return new SmartDate( DateTime.SpecifyKind( TimeZone.CurrentTimeZone.ToUniversalTime( DateTime.SpecifyKind( time.Value, DateTimeKind.Local ) ), DateTimeKind.Unspecified ) );
		}

		/// <summary>
		/// The time without its seconds (and fractions).
		/// </summary>
		public static SmartDate RemoveSeconds( SmartDate value )
		{
			if ( value == null )
				return null;
			DateTime d = value.Value;
			return new SmartDate( new DateTime( d.Year, d.Month, d.Day, d.Hour, d.Minute, 0 ) );
		}

		/// <summary>
		/// The days whose activities the views need; made by the views (FrameIntervalChanging) around the
		/// active day.
		/// </summary>
		[Browsable(false)]
		public FrameInterval FrameInterval
		{
			get
			{
				if ( this.frameInterval == null )
				{
					FrameInterval frame = new FrameInterval( this );
					SmartDate day = this.ActiveDayUtc;
					frame.StartDateUTC = day;
					frame.EndDateUTC = day.AddDays( 1 );
					FrameIntervalChangingEventHandler handler = this.FrameIntervalChanging;
					if ( handler != null )
					{
						FrameIntervalChangingEventArgs e = new FrameIntervalChangingEventArgs( frame );
						handler( this, e );
					}
					this.frameInterval = frame;
				}
				return this.frameInterval;
			}
		}

		/// <summary>
		/// Asks the views for the days they need.
		/// </summary>
		public event FrameIntervalChangingEventHandler FrameIntervalChanging;

		/// <summary>
		/// The activities of a day of the schedule's time zone that show in the views: visible ones with a
		/// visible resource and the occurrences of their series, those of the day first by start time.
		/// </summary>
		internal System.Collections.ArrayList GetActivitiesOfDay( SmartDate day )
		{
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			System.Collections.ArrayList shown = new System.Collections.ArrayList();
			DateTime dayStart = day.Value.Date;
			DateTime dayEnd = dayStart.AddDays( 1 );
			DateTime utcStart = this.ConvertTimeZoneTimeToUtc( new SmartDate( dayStart ) ).Value.Date;
			DateTime utcEnd = this.ConvertTimeZoneTimeToUtc( new SmartDate( dayEnd ) ).Value;
			foreach ( Activity a in this.Activities )
			{
				if ( !a.VisibleResolved )
					continue;
				shown.Add( a );
				// A recurring root also shows the occurrences of the UTC days that may reach into the day.
				if ( a.IsRecurring && a.Recurrence != null )
					for ( DateTime d = utcStart.AddDays( -1 - a.Duration.Days ); d < utcEnd; d = d.AddDays( 1 ) )
						if ( a.Recurrence.OccursOn( d ) )
							shown.Add( a.CreateOccurrence( new SmartDate( d + a.StartDateTimeUtc.Value.TimeOfDay ) ) );
			}
			foreach ( Activity a in shown )
			{
				if ( a == null )
					continue;
				DateTime start = a.StartDateTime.Value;
				DateTime end = a.EndDateTime.Value;
				if ( a.AllDayEvent )
				{
					start = start.Date;
					end = end.Date.AddDays( 1 );
				}
				if ( start < dayEnd && ( end > dayStart || start >= dayStart ) )
					result.Add( a );
			}
			result.Sort( new ActivityStartComparer() );
			return result;
		}

		private sealed class ActivityStartComparer : System.Collections.IComparer
		{
			public int Compare( object x, object y )
			{
				return ((Activity)x).StartDateTimeUtc.Value.CompareTo( ((Activity)y).StartDateTimeUtc.Value );
			}
		}

		#endregion Days and time zone

		#region Settings

		[DefaultValue(TimeDisplayFormat.Default)]
		public TimeDisplayFormat TimeDisplayFormat
		{
			get { object o = this.ViewState[ TimeDisplayFormatId ]; return o is TimeDisplayFormat ? (TimeDisplayFormat)o : TimeDisplayFormat.Default; }
			set { this.ViewState[ TimeDisplayFormatId ] = value; }
		}

		/// <summary>
		/// The culture of the page's request.
		/// </summary>
		[Browsable(false)]
		public CultureInfo CultureInfoResolved
		{
			get { return Thread.CurrentThread.CurrentCulture; }
		}

		/// <summary>
		/// The user the page shows the schedule for; empty: everyone.
		/// </summary>
		[DefaultValue("")]
		public string LoggedOnUserName
		{
			get { object o = this.ViewState[ LoggedOnUserNameId ]; return o == null ? string.Empty : (string)o; }
			set { this.ViewState[ LoggedOnUserNameId ] = value; }
		}

		/// <summary>
		/// The name of the resource whose activities are edited.
		/// </summary>
		[DefaultValue("")]
		public string ActiveResourceName
		{
			get { object o = this.ViewState[ ActiveResourceNameId ]; return o == null ? string.Empty : (string)o; }
			set { this.ViewState[ ActiveResourceNameId ] = value; }
		}

		[DefaultValue(true)]
		public bool EnableReminders
		{
			get { object o = this.ViewState[ EnableRemindersId ]; return o is bool ? (bool)o : true; }
			set { this.ViewState[ EnableRemindersId ] = value; }
		}

		/// <summary>
		/// The time before its start an activity reminds of itself (15 minutes when not set).
		/// </summary>
		public TimeSpan DefaultReminderInterval
		{
			get { object o = this.ViewState[ DefaultReminderIntervalId ]; return o is TimeSpan ? (TimeSpan)o : TimeSpan.FromMinutes( 15 ); }
			set { this.ViewState[ DefaultReminderIntervalId ] = value; }
		}

		#endregion Settings

		#region Page

		/// <summary>
		/// True when the request is a client callback.
		/// </summary>
		[Browsable(false)]
		public bool IsCallBack
		{
			get { return this.Page != null && this.Page.IsCallback; }
		}

		/// <summary>
		/// Called by a view before it renders: the frame of days is made (the views set it) and the
		/// schedule is data bound, once per request.
		/// </summary>
		internal void OnPreRenderDependantControl()
		{
			if ( this.dependantsPrepared )
				return;
			this.dependantsPrepared = true;
			FrameInterval frame = this.FrameInterval;
			this.DataBind();
		}

		/// <summary>
		/// Writes a view's script: into the page's startup scripts when register is true, else as a
		/// script block where the view renders.
		/// </summary>
		internal void RegisterScriptBlock( string script, bool register, HtmlTextWriter writer )
		{
			if ( script == null || script.Length == 0 )
				return;
			if ( register && this.Page != null )
			{
				this.Page.ClientScript.RegisterStartupScript( typeof( WebScheduleInfo ), this.ClientID + "_" + this._scriptManagerCountrolCount, script, true );
				return;
			}
			writer.Write( "<script type=\"text/javascript\">" );
			writer.Write( script );
			writer.Write( "</script>" );
		}

		/// <summary>
		/// Text as html inner text (encoded); line breaks become &lt;br/&gt; when breaks is true.
		/// </summary>
		public static string ToInnerText( string text, bool breaks )
		{
			if ( text == null )
				return string.Empty;
			string html = HttpUtility.HtmlEncode( text );
			if ( breaks )
				html = html.Replace( "\r\n", "<br/>" ).Replace( "\n", "<br/>" );
			return html;
		}

		/// <summary>
		/// The schedule itself renders nothing.
		/// </summary>
		protected override void Render( HtmlTextWriter writer )
		{
		}

		#endregion Page
	}

	/// <summary>
	/// The days whose activities the views of a schedule need.
	/// </summary>
	public partial class FrameInterval
	{
		private WebScheduleInfo scheduleInfo;
		private SmartDate startDateUtc;
		private SmartDate endDateUtc;

		internal FrameInterval( WebScheduleInfo scheduleInfo )
		{
			this.scheduleInfo = scheduleInfo;
		}

		/// <summary>
		/// The first day (UTC).
		/// </summary>
		public SmartDate StartDateUTC
		{
			get { return this.startDateUtc; }
			set { this.startDateUtc = value; }
		}

		/// <summary>
		/// The day after the last day (UTC).
		/// </summary>
		public SmartDate EndDateUTC
		{
			get { return this.endDateUtc; }
			set { this.endDateUtc = value; }
		}

		/// <summary>
		/// The first day in the schedule's time zone.
		/// </summary>
		public SmartDate StartDate
		{
			get { return this.scheduleInfo.ConvertUtcToTimeZoneTime( this.startDateUtc ); }
			set { this.startDateUtc = this.scheduleInfo.ConvertTimeZoneTimeToUtc( value ); }
		}

		public SmartDate EndDate
		{
			get { return this.scheduleInfo.ConvertUtcToTimeZoneTime( this.endDateUtc ); }
			set { this.endDateUtc = this.scheduleInfo.ConvertTimeZoneTimeToUtc( value ); }
		}
	}

	/// <summary>
	/// The frame of a schedule is being made; a view sets the days it needs and says so in Updated.
	/// </summary>
	public partial class FrameIntervalChangingEventArgs : EventArgs
	{
		private FrameInterval frameInterval;
		private bool updated;

		public FrameIntervalChangingEventArgs( FrameInterval frameInterval )
		{
			this.frameInterval = frameInterval;
		}

		public FrameInterval FrameInterval { get { return this.frameInterval; } }

		public bool Updated
		{
			get { return this.updated; }
			set { this.updated = value; }
		}
	}

	public delegate void FrameIntervalChangingEventHandler( object sender, FrameIntervalChangingEventArgs e );

	/// <summary>
	/// A view was linked to a schedule (found by its WebScheduleInfoID).
	/// </summary>
	public partial class WebScheduleInfoConnectedEventArgs : EventArgs
	{
		private WebScheduleInfo oldInfo;
		private WebScheduleInfo newInfo;

		public WebScheduleInfoConnectedEventArgs( WebScheduleInfo oldInfo, WebScheduleInfo newInfo )
		{
			this.oldInfo = oldInfo;
			this.newInfo = newInfo;
		}

		public WebScheduleInfo OldWebScheduleInfo { get { return this.oldInfo; } }

		public WebScheduleInfo NewWebScheduleInfo { get { return this.newInfo; } }
	}

	public delegate void WebScheduleInfoConnectedEventHandler( object sender, WebScheduleInfoConnectedEventArgs e );
}
