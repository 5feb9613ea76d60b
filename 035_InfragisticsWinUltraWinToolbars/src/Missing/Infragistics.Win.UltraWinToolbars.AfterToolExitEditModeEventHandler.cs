// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.AfterToolExitEditModeEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void AfterToolExitEditModeEventHandler(object sender, AfterToolExitEditModeEventArgs e);
}
