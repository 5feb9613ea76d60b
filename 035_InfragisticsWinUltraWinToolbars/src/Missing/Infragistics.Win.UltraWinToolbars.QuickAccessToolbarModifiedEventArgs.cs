namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarModifiedEventArgs : System.EventArgs
	{
		public QuickAccessToolbarModifiedEventArgs(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarChangeType changeType, global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
		public QuickAccessToolbarModifiedEventArgs(object location) {  }
	}
}
