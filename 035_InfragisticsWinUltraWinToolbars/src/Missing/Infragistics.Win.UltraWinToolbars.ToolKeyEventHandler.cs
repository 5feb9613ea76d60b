// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);
}
