// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinTabs.TabScrollingEventArgs that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrollingEventArgs : System.EventArgs
	{
		public virtual bool Cancel { get; set; }
	}
}
