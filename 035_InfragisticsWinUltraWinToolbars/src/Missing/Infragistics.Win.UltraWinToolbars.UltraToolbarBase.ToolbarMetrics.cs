// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.UltraToolbarBase.ToolbarMetrics that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class UltraToolbarBase
	{
		/// <summary>
		/// The layout of a toolbar's tool area: the rows its tools are arranged in.
		/// </summary>
		public class ToolbarMetrics
		{
			private ToolbarToolRow[] toolRows;

			internal ToolbarMetrics( ToolbarToolRow[] toolRows )
			{
				this.toolRows = toolRows;
			}

			/// <summary>
			/// The rows of tools, top to bottom (none when the area holds no tools).
			/// </summary>
			internal ToolbarToolRow[] GetToolRows()
			{
				return this.toolRows != null ? this.toolRows : new ToolbarToolRow[0];
			}
		}
	}
}
