// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolDragPointInfo that they use and the part's own files do not
// hold.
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
