// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.MonthLook that they use and the part's own files do not hold, and
// the types declared with it.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The looks of one month's dates of a calendar look.
	/// </summary>
	public partial class MonthLook
	{
		private DayLooksCollection daysOfMonth;

		internal MonthLook( UltraCalendarLook calendarLook, int year, int month )
		{
			this.daysOfMonth = new DayLooksCollection( calendarLook, year, month );
		}

		/// <summary>The looks of the month's days.</summary>
		public DayLooksCollection DaysOfMonth
		{
			get { return this.daysOfMonth; }
		}
	}

	/// <summary>
	/// The looks of the days of one month, by day number.
	/// </summary>
	public class DayLooksCollection
	{
		private UltraCalendarLook calendarLook;
		private int year;
		private int month;

		internal DayLooksCollection( UltraCalendarLook calendarLook, int year, int month )
		{
			this.calendarLook = calendarLook;
			this.year = year;
			this.month = month;
		}

		/// <summary>The look of the day (1 to 31); created when create is true and it is not there yet.</summary>
		public DayLook GetDayLook( int day, bool create )
		{
			return this.calendarLook.GetDayLook( new DateTime( this.year, this.month, day ), create );
		}
	}
}
