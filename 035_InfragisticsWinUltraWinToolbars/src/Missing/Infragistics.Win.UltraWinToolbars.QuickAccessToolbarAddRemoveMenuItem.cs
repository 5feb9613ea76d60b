namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarAddRemoveMenuItem
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
