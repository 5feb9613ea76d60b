// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabEventArgs that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabEventArgs : System.EventArgs
	{
		public RibbonTabEventArgs(global::Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab) {  }
	}
}
