// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolbarsManagerMetrics that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Sizes the toolbars manager lays its tools out with.
	/// </summary>
	internal class ToolbarsManagerMetrics
	{
		/// <summary>
		/// Pixels between an editor tool's label and its edit area.
		/// </summary>
		public int EditorLabelPadding
		{
			get { return 3; }
		}
	}
}
