// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolbarsManagerMetrics that the part's own
// files call and the component family's absent base would supply.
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
