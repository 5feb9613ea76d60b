// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolDragPointInfo that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The state of a tool being dragged while customizing.
	/// </summary>
	internal class ToolDragPointInfo
	{
		/// <summary>
		/// Whether the drag was cancelled, so that ending it drops nothing.
		/// </summary>
		public bool DragCancelled { get; set; }
	}
}
