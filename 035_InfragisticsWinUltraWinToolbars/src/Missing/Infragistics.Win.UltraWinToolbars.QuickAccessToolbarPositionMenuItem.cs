namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarPositionMenuItem
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
