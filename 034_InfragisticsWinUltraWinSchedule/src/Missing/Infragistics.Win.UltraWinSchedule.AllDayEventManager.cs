// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.AllDayEventManager that they use and the part's own files do not
// hold.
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
