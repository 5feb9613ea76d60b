// Missing piece written from its callers: the enum Infragistics.Win.UltraWinSchedule.DayViewEventIds
// with the values they name.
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
