// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.BeforeRibbonTabSelectedEventArgs that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class BeforeRibbonTabSelectedEventArgs : System.ComponentModel.CancelEventArgs
	{
		public BeforeRibbonTabSelectedEventArgs(global::Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab) {  }
	}
}
