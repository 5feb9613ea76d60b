// The pattern fields of a recurrence that the data providers (part 030: RecurrenceBinding) read from
// and write to the Recurrences table, and the link to the root activity read from the Activities table.
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using Infragistics.WebUI.Shared;

	public partial class Recurrence
	{
		private const string DayOfMonthId = "DayOfMonth";
		private const string DayOfWeekMaskUtcId = "DayOfWeekMaskUtc";
		private const string UtcOffsetId = "UtcOffset";
		private const string PeriodId = "Period";
		private const string PeriodMultipleId = "PeriodMultiple";
		private const string MonthOfYearId = "MonthOfYear";
		private const string EndDateUtcId = "EndDateUtc";
		private const string EditTypeId = "EditType";
		private const string LastReminderDateTimeUtcId = "LastReminderDateTimeUtc";

		/// <summary>
		/// Sets the root activity of a recurrence read on its own (before its activity).
		/// </summary>
		internal void SetRootActivity( Activity rootActivity )
		{
			this.rootActivity = rootActivity;
		}

		/// <summary>
		/// Gets/sets the day of the month the activity recurs on.
		/// </summary>
		public int DayOfMonth
		{
			get { return this.GetValue( DayOfMonthId, 0 ); }
			set { this.SetValue( DayOfMonthId, value ); }
		}

		/// <summary>
		/// Gets/sets the flags of the days of the week (UTC) the activity recurs on.
		/// </summary>
		public int DayOfWeekMaskUtc
		{
			get { return this.GetValue( DayOfWeekMaskUtcId, 0 ); }
			set { this.SetValue( DayOfWeekMaskUtcId, value ); }
		}

		/// <summary>
		/// Gets/sets the offset from UTC, in minutes, of the time zone the recurrence was made in.
		/// </summary>
		public int UtcOffset
		{
			get { return this.GetValue( UtcOffsetId, 0 ); }
			set { this.SetValue( UtcOffsetId, value ); }
		}

		/// <summary>
		/// Gets/sets the character that names the frequency of the recurrence.
		/// </summary>
		public char Period
		{
			get { return this.GetValue( PeriodId, 'D' ); }
			set { this.SetValue( PeriodId, value ); }
		}

		/// <summary>
		/// Gets/sets the number of periods between two occurrences.
		/// </summary>
		public int PeriodMultiple
		{
			get { return this.GetValue( PeriodMultipleId, 1 ); }
			set { this.SetValue( PeriodMultipleId, value ); }
		}

		/// <summary>
		/// Gets/sets the month of the year the activity recurs in.
		/// </summary>
		public int MonthOfYear
		{
			get { return this.GetValue( MonthOfYearId, 0 ); }
			set { this.SetValue( MonthOfYearId, value ); }
		}

		/// <summary>
		/// Gets/sets the last date (UTC) of the recurrence; null when it has no end.
		/// </summary>
		public SmartDate EndDateUtc
		{
			get { return this.GetValue( EndDateUtcId, (SmartDate)null ); }
			set { this.SetValue( EndDateUtcId, value ); }
		}

		/// <summary>
		/// Gets/sets which occurrences an edit of the recurrence affects.
		/// </summary>
		public int EditType
		{
			get { return this.GetValue( EditTypeId, 0 ); }
			set { this.SetValue( EditTypeId, value ); }
		}

		/// <summary>
		/// Gets/sets when (UTC) the last reminder of the recurrence was given.
		/// </summary>
		public SmartDate LastReminderDateTimeUtc
		{
			get { return this.GetValue( LastReminderDateTimeUtcId, (SmartDate)null ); }
			set { this.SetValue( LastReminderDateTimeUtcId, value ); }
		}
	}
}
