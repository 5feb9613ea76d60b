// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinTabs.TabScrollingEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinTabs
{
	public delegate void TabScrollingEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabScrollingEventArgs e);
}
