// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinTabs.TabScrolledEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinTabs
{
	public delegate void TabScrolledEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabScrolledEventArgs e);
}
