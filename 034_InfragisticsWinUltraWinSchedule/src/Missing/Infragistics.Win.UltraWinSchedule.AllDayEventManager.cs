// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.AllDayEventManager that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Lays out the day view's all-day event area.
	/// </summary>
	internal class AllDayEventManager
	{
		/// <summary>The height of the all-day event area in pixels (0 when it is not shown).</summary>
		internal int AllDayEventAreaHeight { get; set; }
	}
}
