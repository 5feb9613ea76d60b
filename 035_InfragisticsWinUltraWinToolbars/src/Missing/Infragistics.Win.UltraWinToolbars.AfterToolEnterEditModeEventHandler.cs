// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.AfterToolEnterEditModeEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void AfterToolEnterEditModeEventHandler(object sender, AfterToolEnterEditModeEventArgs e);
}
