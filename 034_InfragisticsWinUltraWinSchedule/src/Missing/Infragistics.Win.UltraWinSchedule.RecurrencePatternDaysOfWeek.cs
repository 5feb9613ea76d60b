// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek that the part's own
// files call and the component family's absent base would supply.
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
