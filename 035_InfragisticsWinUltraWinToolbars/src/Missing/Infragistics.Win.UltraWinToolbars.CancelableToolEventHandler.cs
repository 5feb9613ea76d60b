// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);
}
