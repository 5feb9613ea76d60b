// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarModifiedEventArgs that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarModifiedEventArgs : System.EventArgs
	{
		public QuickAccessToolbarModifiedEventArgs(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarChangeType changeType, global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
		public QuickAccessToolbarModifiedEventArgs(object location) {  }
	}
}
