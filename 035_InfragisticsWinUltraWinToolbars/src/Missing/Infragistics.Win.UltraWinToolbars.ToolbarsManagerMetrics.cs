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
