// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.AppointmentRecurrence that they use and the part's own files do not
// hold.
using System;
using System.Collections;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How an appointment recurs: the pattern (daily, weekly, monthly, yearly) and the range.
	/// </summary>
	public partial class AppointmentRecurrence
	{
		public static RecurrencePatternType defaultPatternType { get { return RecurrencePatternType.Explicit; } }
		public static int defaultPatternInterval { get { return 1; } }
		public static int defaultPatternDayOfMonth { get { return 1; } }
		public static int defaultPatternMonthOfYear { get { return 1; } }
		public static int defaultRangeMaxOccurrences { get { return 10; } }

		private ArrayList variances = new ArrayList();

		/// <summary>Creates a weekly recurrence with the defaults.</summary>
		public AppointmentRecurrence()
		{
			this.PatternFrequency = RecurrencePatternFrequency.Weekly;
			this.PatternType = defaultPatternType;
			this.PatternInterval = defaultPatternInterval;
			this.PatternDayOfMonth = defaultPatternDayOfMonth;
			this.PatternMonthOfYear = defaultPatternMonthOfYear;
			this.RangeMaxOccurrences = defaultRangeMaxOccurrences;
			this.RangeLimit = RecurrenceRangeLimit.NoLimit;
			this.RangeStartDate = DateTime.Today;
			this.RangeEndDate = DateTime.Today.AddMonths( 3 );
			this.OccurrenceStartTime = DateTime.Today.AddHours( 8 );
			this.OccurrenceDuration = TimeSpan.FromMinutes( 30 );
			this.PatternDaysOfWeek = GetRecurrencePatternDaysOfWeekFromDayOfWeek( DateTime.Today.DayOfWeek );
		}

		public virtual DateTime OccurrenceStartTime { get; set; }
		public virtual TimeSpan OccurrenceDuration { get; set; }
		public virtual int PatternDayOfMonth { get; set; }
		public virtual RecurrencePatternDaysOfWeek PatternDaysOfWeek { get; set; }
		public virtual RecurrencePatternFrequency PatternFrequency { get; set; }
		public virtual int PatternInterval { get; set; }
		public virtual int PatternMonthOfYear { get; set; }
		public virtual RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth { get; set; }
		public virtual RecurrencePatternType PatternType { get; set; }
		public virtual DateTime RangeEndDate { get; set; }
		public virtual RecurrenceRangeLimit RangeLimit { get; set; }
		public virtual int RangeMaxOccurrences { get; set; }
		public virtual DateTime RangeStartDate { get; set; }
		public virtual UltraCalendarInfo CalendarInfo { get; set; }

		/// <summary>The occurrences changed from the pattern.</summary>
		public ArrayList Variances { get { return this.variances; } }

		/// <summary>The last day the recurrence can reach.</summary>
		public virtual DateTime EndOfRecurrence
		{
			get
			{
				switch ( this.RangeLimit )
				{
					case RecurrenceRangeLimit.LimitByDate:
						return this.RangeEndDate.Date.AddDays( 1 ).AddTicks( -1 );
					case RecurrenceRangeLimit.LimitByNumberOfOccurrences:
						int interval = Math.Max( 1, this.PatternInterval ) * Math.Max( 1, this.RangeMaxOccurrences );
						switch ( this.PatternFrequency )
						{
							case RecurrencePatternFrequency.Daily: return this.RangeStartDate.AddDays( interval );
							case RecurrencePatternFrequency.Weekly: return this.RangeStartDate.AddDays( 7 * interval );
							case RecurrencePatternFrequency.Monthly: return this.RangeStartDate.AddMonths( interval );
							default: return this.RangeStartDate.AddYears( interval );
						}
					default:
						return DateTime.MaxValue;
				}
			}
		}

		/// <summary>A description such as "Occurs every 2 weeks on Monday from 08:00 for 00:30".</summary>
		public virtual string Description
		{
			get
			{
				string every = this.PatternInterval > 1 ? "every " + this.PatternInterval + " " : "every ";
				string unit;
				switch ( this.PatternFrequency )
				{
					case RecurrencePatternFrequency.Daily: unit = this.PatternInterval > 1 ? "days" : "day"; break;
					case RecurrencePatternFrequency.Weekly: unit = ( this.PatternInterval > 1 ? "weeks" : "week" ) + " on " + GetRecurrencePatternDaysOfWeekString( this.PatternDaysOfWeek ); break;
					case RecurrencePatternFrequency.Monthly: unit = this.PatternInterval > 1 ? "months" : "month"; break;
					default: unit = "year"; break;
				}
				return "Occurs " + every + unit + " from " + this.OccurrenceStartTime.ToString( "t", CultureInfo.CurrentCulture ) + " for " + FormatTimeSpan( this.OccurrenceDuration, false );
			}
		}

		/// <summary>A copy of the recurrence.</summary>
		public virtual AppointmentRecurrence Clone()
		{
			AppointmentRecurrence copy = new AppointmentRecurrence();
			copy.InitializeFrom( this, true );
			return copy;
		}

		/// <summary>Takes the pattern and range of the other recurrence.</summary>
		public virtual void InitializeFrom( AppointmentRecurrence other, bool includeCalendarInfo )
		{
			this.OccurrenceStartTime = other.OccurrenceStartTime;
			this.OccurrenceDuration = other.OccurrenceDuration;
			this.PatternDayOfMonth = other.PatternDayOfMonth;
			this.PatternDaysOfWeek = other.PatternDaysOfWeek;
			this.PatternFrequency = other.PatternFrequency;
			this.PatternInterval = other.PatternInterval;
			this.PatternMonthOfYear = other.PatternMonthOfYear;
			this.PatternOccurrenceOfDayInMonth = other.PatternOccurrenceOfDayInMonth;
			this.PatternType = other.PatternType;
			this.RangeEndDate = other.RangeEndDate;
			this.RangeLimit = other.RangeLimit;
			this.RangeMaxOccurrences = other.RangeMaxOccurrences;
			this.RangeStartDate = other.RangeStartDate;
			if ( includeCalendarInfo )
				this.CalendarInfo = other.CalendarInfo;
		}

		/// <summary>Starts the recurrence at the appointment's start, for its duration.</summary>
		public virtual void InitializeFromAppointment( Appointment appointment )
		{
			this.OccurrenceStartTime = appointment.StartDateTime;
			this.OccurrenceDuration = appointment.EndDateTime - appointment.StartDateTime;
			this.RangeStartDate = appointment.StartDateTime.Date;
			this.PatternDaysOfWeek = GetRecurrencePatternDaysOfWeekFromDayOfWeek( appointment.StartDateTime.DayOfWeek );
			this.PatternDayOfMonth = appointment.StartDateTime.Day;
			this.PatternMonthOfYear = appointment.StartDateTime.Month;
			this.PatternOccurrenceOfDayInMonth = GetOccurrenceOfDayInMonth( appointment.StartDateTime );
			this.CalendarInfo = appointment.CalendarInfo;
		}

		/// <summary>True when both recurrences have the same pattern and range.</summary>
		public virtual bool IsSameAs( AppointmentRecurrence other )
		{
			return other != null
				&& this.OccurrenceStartTime.TimeOfDay == other.OccurrenceStartTime.TimeOfDay
				&& this.OccurrenceDuration == other.OccurrenceDuration
				&& this.PatternDayOfMonth == other.PatternDayOfMonth
				&& this.PatternDaysOfWeek == other.PatternDaysOfWeek
				&& this.PatternFrequency == other.PatternFrequency
				&& this.PatternInterval == other.PatternInterval
				&& this.PatternMonthOfYear == other.PatternMonthOfYear
				&& this.PatternOccurrenceOfDayInMonth == other.PatternOccurrenceOfDayInMonth
				&& this.PatternType == other.PatternType
				&& this.RangeEndDate.Date == other.RangeEndDate.Date
				&& this.RangeLimit == other.RangeLimit
				&& this.RangeMaxOccurrences == other.RangeMaxOccurrences
				&& this.RangeStartDate.Date == other.RangeStartDate.Date;
		}

		/// <summary>Conflicts with other appointments are not looked for: none.</summary>
		public virtual bool HasConflicts( out int conflicts )
		{
			conflicts = 0;
			return false;
		}

		/// <summary>The day names, Sunday first, in the current culture.</summary>
		public static string[] DaysOfWeek { get { return CultureInfo.CurrentCulture.DateTimeFormat.DayNames; } }

		/// <summary>The month names, January first, in the current culture.</summary>
		public static string[] MonthsOfYear
		{
			get
			{
				string[] names = new string[ 12 ];
				Array.Copy( CultureInfo.CurrentCulture.DateTimeFormat.MonthNames, names, 12 );
				return names;
			}
		}

		/// <summary>The day of the week of a single-day flag.</summary>
		public static DayOfWeek GetDayOfWeekFromRecurrencePatternDaysOfWeek( RecurrencePatternDaysOfWeek dayOfWeek )
		{
			for ( int day = 0; day < 7; day++ )
			{
				if ( (int)dayOfWeek == 1 << day )
					return (DayOfWeek)day;
			}
			return (DayOfWeek)( -1 );
		}

		/// <summary>The flag of the day of the week.</summary>
		public static RecurrencePatternDaysOfWeek GetRecurrencePatternDaysOfWeekFromDayOfWeek( DayOfWeek dayOfWeek )
		{
			return (RecurrencePatternDaysOfWeek)( 1 << (int)dayOfWeek );
		}

		/// <summary>The names of the days in the flags, joined with commas.</summary>
		public static string GetRecurrencePatternDaysOfWeekString( RecurrencePatternDaysOfWeek daysOfWeek )
		{
			ArrayList names = new ArrayList();
			for ( int day = 0; day < 7; day++ )
			{
				if ( ( (int)daysOfWeek & ( 1 << day ) ) != 0 )
					names.Add( CultureInfo.CurrentCulture.DateTimeFormat.GetDayName( (DayOfWeek)day ) );
			}
			return string.Join( ", ", (string[])names.ToArray( typeof( string ) ) );
		}

		/// <summary>Which occurrence of its weekday in the month the date is (the last one counts as Last).</summary>
		public static RecurrencePatternOccurrenceOfDayInMonth GetOccurrenceOfDayInMonth( DateTime date )
		{
			if ( date.AddDays( 7 ).Month != date.Month )
				return RecurrencePatternOccurrenceOfDayInMonth.Last;
			switch ( ( date.Day - 1 ) / 7 )
			{
				case 0: return RecurrencePatternOccurrenceOfDayInMonth.First;
				case 1: return RecurrencePatternOccurrenceOfDayInMonth.Second;
				case 2: return RecurrencePatternOccurrenceOfDayInMonth.Third;
				default: return RecurrencePatternOccurrenceOfDayInMonth.Fourth;
			}
		}

		/// <summary>The shortest gap between two of the days (at most a week).</summary>
		public static TimeSpan GetShortestDurationFromDaysOfWeek( RecurrencePatternDaysOfWeek daysOfWeek )
		{
			int shortest = 7;
			int previous = -1;
			int first = -1;
			for ( int day = 0; day < 7; day++ )
			{
				if ( ( (int)daysOfWeek & ( 1 << day ) ) == 0 )
					continue;
				if ( previous >= 0 )
					shortest = Math.Min( shortest, day - previous );
				else
					first = day;
				previous = day;
			}
			if ( first >= 0 && previous > first )
				shortest = Math.Min( shortest, first + 7 - previous );
			return TimeSpan.FromDays( shortest );
		}

		/// <summary>Formats a duration as "30 minutes", "2 hours" or "1 day".</summary>
		public static string FormatTimeSpan( TimeSpan value, bool inParentheses )
		{
			string text;
			if ( value.TotalDays >= 1 && value.TotalDays == Math.Floor( value.TotalDays ) )
				text = value.TotalDays + ( value.TotalDays == 1 ? " day" : " days" );
			else if ( value.TotalHours >= 1 && value.TotalHours == Math.Floor( value.TotalHours * 2 ) / 2 )
				text = value.TotalHours.ToString( CultureInfo.CurrentCulture ) + ( value.TotalHours == 1 ? " hour" : " hours" );
			else
				text = value.TotalMinutes + ( value.TotalMinutes == 1 ? " minute" : " minutes" );
			return inParentheses ? "(" + text + ")" : text;
		}

		/// <summary>Reads a duration written as FormatTimeSpan writes it (or as a time span); other text leaves ts unchanged.</summary>
		public static void ParseTimeSpan( string text, out TimeSpan ts )
		{
			ts = TimeSpan.Zero;
			string[] parts = ( text ?? string.Empty ).Trim().Trim( '(', ')' ).Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
			double number;
			if ( parts.Length == 2 && double.TryParse( parts[ 0 ], NumberStyles.Float, CultureInfo.CurrentCulture, out number ) )
			{
				string unit = parts[ 1 ].ToLower( CultureInfo.CurrentCulture );
				if ( unit.StartsWith( "day" ) ) ts = TimeSpan.FromDays( number );
				else if ( unit.StartsWith( "hour" ) ) ts = TimeSpan.FromHours( number );
				else if ( unit.StartsWith( "min" ) ) ts = TimeSpan.FromMinutes( number );
				else if ( unit.StartsWith( "week" ) ) ts = TimeSpan.FromDays( 7 * number );
			}
			else
				TimeSpan.TryParse( text, out ts );
		}
	}
}
