// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Days of the week a weekly recurrence falls on (combinable).
	/// </summary>
	[System.Flags]
	public enum RecurrencePatternDaysOfWeek
	{
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64,
		AllWeekdays = Monday | Tuesday | Wednesday | Thursday | Friday,
		AllWeekendDays = Saturday | Sunday,
		All = AllWeekdays | AllWeekendDays,
	}
}
