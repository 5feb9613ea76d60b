// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.ToolEditErrorEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolEditErrorEventHandler(object sender, ToolEditErrorEventArgs e);
}
