// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.ToolEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);
}
