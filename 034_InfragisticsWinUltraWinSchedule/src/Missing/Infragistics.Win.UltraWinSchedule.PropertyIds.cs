// Missing piece written from its callers: the enum Infragistics.Win.UltraWinSchedule.PropertyIds with
// the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum PropertyIds
	{
		PatternDaysOfWeek = 0,
		Recurrence = 1,
		PatternFrequency = 2,
		RangeLimit = 3,
		PatternType = 4,
		OccurrenceDuration = 5,
		OccurrenceStartTime = 6,
		PatternDayOfMonth = 7,
		PatternInterval = 8,
		PatternMonthOfYear = 9,
		PatternOccurrenceOfDayInMonth = 10,
		RangeEndDate = 11,
		RangeMaxOccurrences = 12,
		RangeStartDate = 13,
		StartDateTime = 14,
		EndDateTime = 15,
		StartDate = 16,
		Visible = 17,
		Locked = 18,
		Reminder = 19,
		SnoozeInterval = 20,
		SnoozeIntervalUnits = 21,
		Snoozed = 22,
		SnoozeTime = 23,
		Enabled = 24,
		Subject = 25,
		Location = 26,
		Description = 27,
		AllDayEvent = 28,
		BarColor = 29,
		Action = 30,
		Owner = 31,
		Appointments = 32,
	}
}
