// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.BeforeToolEnterEditModeEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void BeforeToolEnterEditModeEventHandler(object sender, BeforeToolEnterEditModeEventArgs e);
}
