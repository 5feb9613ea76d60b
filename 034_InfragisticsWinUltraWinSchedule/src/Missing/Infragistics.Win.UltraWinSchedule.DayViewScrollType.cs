// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DayViewScrollType that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// What a horizontal scroll of the day view moves.
	/// </summary>
	public enum DayViewScrollType
	{
		/// <summary>The day columns.</summary>
		Column = 0,
		/// <summary>The owner groups.</summary>
		Group = 1,
	}
}
