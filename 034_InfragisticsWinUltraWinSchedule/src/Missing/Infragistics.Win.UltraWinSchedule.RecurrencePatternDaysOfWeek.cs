namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrencePatternDaysOfWeek
	{
		All = 0,
		AllWeekdays = 1,
		None = 2,
		Sunday = 3,
		Monday = 4,
		Tuesday = 5,
		Wednesday = 6,
		Thursday = 7,
		Friday = 8,
		Saturday = 9,
		AllWeekendDays = 10,
	}
}
