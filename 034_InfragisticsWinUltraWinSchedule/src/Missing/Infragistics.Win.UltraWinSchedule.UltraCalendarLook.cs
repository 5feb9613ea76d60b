// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.UltraCalendarLook that they use and the part's own files do not
// hold.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarLook
	{
		/// <summary>The view style the schedule controls draw in.</summary>
		public ViewStyle ViewStyle { get; set; }

		/// <summary>True when a selected appointment appearance is set.</summary>
		public bool HasSelectedAppointmentAppearance { get { return this.SelectedAppointmentAppearance != null; } }

		/// <summary>The appearance of selected appointments, or null.</summary>
		public Appearance SelectedAppointmentAppearance { get; set; }

		/// <summary>True when an all-day event appearance is set.</summary>
		public bool HasAllDayEventAppearance { get { return this.AllDayEventAppearance != null; } }

		/// <summary>The appearance of all-day events, or null.</summary>
		public Appearance AllDayEventAppearance { get; set; }

		/// <summary>True when an appointment appearance is set.</summary>
		public bool HasAppointmentAppearance { get { return this.AppointmentAppearance != null; } }

		/// <summary>The appearance of appointments, or null.</summary>
		public Appearance AppointmentAppearance { get; set; }

		/// <summary>True when a selected holiday appearance is set.</summary>
		public bool HasSelectedHolidayAppearance { get { return this.SelectedHolidayAppearance != null; } }

		/// <summary>The appearance of selected holidays, or null.</summary>
		public Appearance SelectedHolidayAppearance { get; set; }

		/// <summary>True when a holiday appearance is set.</summary>
		public bool HasHolidayAppearance { get { return this.HolidayAppearance != null; } }

		/// <summary>The appearance of holidays, or null.</summary>
		public Appearance HolidayAppearance { get; set; }

		/// <summary>True when a today header appearance is set.</summary>
		public bool HasTodayHeaderAppearance { get { return this.TodayHeaderAppearance != null; } }

		/// <summary>The appearance of today's day header, or null.</summary>
		public Appearance TodayHeaderAppearance { get; set; }

		/// <summary>True when a day header appearance is set.</summary>
		public bool HasDayHeaderAppearance { get { return this.DayHeaderAppearance != null; } }

		/// <summary>The appearance of day headers, or null.</summary>
		public Appearance DayHeaderAppearance { get; set; }

		/// <summary>True when an owner header appearance is set.</summary>
		public bool HasOwnerHeaderAppearance { get { return this.OwnerHeaderAppearance != null; } }

		/// <summary>The appearance of owner headers, or null.</summary>
		public Appearance OwnerHeaderAppearance { get; set; }

		/// <summary>True when a date of the year has a look.</summary>
		public bool YearExists( int year )
		{
			return this.HasDayLookIn( year, 0 );
		}

		/// <summary>The looks of the year's dates.</summary>
		public YearLook GetYearLook( int year )
		{
			return new YearLook( this, year );
		}

		/// <summary>True when a date of the year (and of the month, unless month is 0) has a look.</summary>
		internal bool HasDayLookIn( int year, int month )
		{
			foreach ( DateTime date in this.dayLooks.Keys )
			{
				if ( date.Year == year && ( month == 0 || date.Month == month ) )
					return true;
			}
			return false;
		}
	}
}
