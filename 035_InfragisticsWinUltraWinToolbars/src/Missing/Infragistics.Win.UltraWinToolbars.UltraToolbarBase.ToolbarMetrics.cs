// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarBase that they use and the part's own files do not hold,
// and the types declared with it.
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
