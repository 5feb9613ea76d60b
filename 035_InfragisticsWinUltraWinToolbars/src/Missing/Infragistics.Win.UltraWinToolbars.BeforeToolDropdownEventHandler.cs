// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
}
