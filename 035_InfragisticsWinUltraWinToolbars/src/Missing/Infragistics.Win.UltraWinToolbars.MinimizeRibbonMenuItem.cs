namespace Infragistics.Win.UltraWinToolbars
{
	partial class MinimizeRibbonMenuItem
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
