// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QuickAccessToolbarModifiedEventArgs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarModifiedEventArgs : System.EventArgs
	{
		public QuickAccessToolbarModifiedEventArgs(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarChangeType changeType, global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
		public QuickAccessToolbarModifiedEventArgs(object location) {  }
	}
}
