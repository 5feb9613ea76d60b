// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.YearLook that they use and the part's own files do not hold, and the
// types declared with it.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The looks of one year's dates of a calendar look.
	/// </summary>
	public partial class YearLook
	{
		private MonthLooksCollection monthsOfYear;

		internal YearLook( UltraCalendarLook calendarLook, int year )
		{
			this.monthsOfYear = new MonthLooksCollection( calendarLook, year );
		}

		/// <summary>The looks of the year's months.</summary>
		public MonthLooksCollection MonthsOfYear
		{
			get { return this.monthsOfYear; }
		}
	}

	/// <summary>
	/// The looks of the months of one year, indexed by month number (1 to 12).
	/// </summary>
	public class MonthLooksCollection
	{
		private UltraCalendarLook calendarLook;
		private int year;

		internal MonthLooksCollection( UltraCalendarLook calendarLook, int year )
		{
			this.calendarLook = calendarLook;
			this.year = year;
		}

		/// <summary>True when a date of the month has a look.</summary>
		public bool Exists( int month )
		{
			return this.calendarLook.HasDayLookIn( this.year, month );
		}

		/// <summary>The looks of the month's dates.</summary>
		public MonthLook this[ int month ]
		{
			get { return new MonthLook( this.calendarLook, this.year, month ); }
		}
	}
}
