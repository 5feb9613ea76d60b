// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.BeforeToolExitEditModeEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void BeforeToolExitEditModeEventHandler(object sender, BeforeToolExitEditModeEventArgs e);
}
