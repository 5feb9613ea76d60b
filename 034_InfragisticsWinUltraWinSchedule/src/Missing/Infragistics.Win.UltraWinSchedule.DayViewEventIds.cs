// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DayViewEventIds that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The events the day view fires through FireEvent.
	/// </summary>
	public enum DayViewEventIds
	{
		/// <summary>Before the columns or groups scroll (can be cancelled).</summary>
		BeforeScroll = 0,
		/// <summary>After the columns or groups have scrolled.</summary>
		AfterScroll = 1,
	}
}
