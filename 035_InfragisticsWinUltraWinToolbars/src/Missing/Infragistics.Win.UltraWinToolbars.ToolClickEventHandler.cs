// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.ToolClickEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
