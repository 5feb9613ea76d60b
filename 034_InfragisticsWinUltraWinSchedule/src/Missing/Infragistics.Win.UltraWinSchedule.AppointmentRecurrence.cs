namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AppointmentRecurrence
	{
		public virtual global::Infragistics.Win.UltraWinSchedule.AppointmentRecurrence Clone() {  return default(global::Infragistics.Win.UltraWinSchedule.AppointmentRecurrence); }
		public virtual void InitializeFrom(global::Infragistics.Win.UltraWinSchedule.AppointmentRecurrence appointmentRecurrence, bool p1) {  }
		public static void ParseTimeSpan(string durationText, out global::System.TimeSpan ts) { ts = default(global::System.TimeSpan); }
		public static string FormatTimeSpan(global::System.TimeSpan @value, bool p1) {  return default(string); }
		public static global::Infragistics.Win.UltraWinSchedule.RecurrencePatternType defaultPatternType { get; set; }
		public static int defaultPatternDayOfMonth { get; set; }
		public static int defaultPatternMonthOfYear { get; set; }
		public virtual bool IsSameAs(global::Infragistics.Win.UltraWinSchedule.AppointmentRecurrence appointmentRecurrence) {  return default(bool); }
		public static int defaultRangeMaxOccurrences { get; set; }
		public virtual global::System.DateTime OccurrenceStartTime { get; set; }
		public static global::System.TimeSpan GetShortestDurationFromDaysOfWeek(global::Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek patternDaysOfWeek) {  return default(global::System.TimeSpan); }
		public virtual global::System.TimeSpan OccurrenceDuration { get; set; }
		public virtual int PatternDayOfMonth { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek PatternDaysOfWeek { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.RecurrencePatternFrequency PatternFrequency { get; set; }
		public virtual int PatternInterval { get; set; }
		public virtual int PatternMonthOfYear { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.RecurrencePatternType PatternType { get; set; }
		public virtual global::System.DateTime RangeEndDate { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.RecurrenceRangeLimit RangeLimit { get; set; }
		public virtual int RangeMaxOccurrences { get; set; }
		public virtual global::System.DateTime RangeStartDate { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo { get; set; }
		public static global::System.DayOfWeek GetDayOfWeekFromRecurrencePatternDaysOfWeek(global::Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek dayOfWeek) {  return default(global::System.DayOfWeek); }
		public static string GetRecurrencePatternDaysOfWeekString(global::Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek dayOfWeek) {  return default(string); }
		public static string[] DaysOfWeek { get; set; }
		public static string[] MonthsOfYear { get; set; }
		public static int defaultPatternInterval { get; set; }
		public static global::Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek GetRecurrencePatternDaysOfWeekFromDayOfWeek(global::System.DayOfWeek dayOfWeek) {  return default(global::Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek); }
		public static global::Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth GetOccurrenceOfDayInMonth(global::System.DateTime rangeStartDate) {  return default(global::Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth); }
		public virtual global::System.DateTime EndOfRecurrence { get; set; }
		public virtual bool HasConflicts(out int conflicts) { conflicts = default(int); return default(bool); }
		public virtual dynamic Variances { get; set; }
		public virtual void InitializeFromAppointment(global::Infragistics.Win.UltraWinSchedule.Appointment appointment) {  }
		public virtual string Description { get; set; }
	}
}
