// Missing piece written from its callers: the enum Infragistics.Win.UltraWinSchedule.DayViewScrollType
// with the values they name.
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
