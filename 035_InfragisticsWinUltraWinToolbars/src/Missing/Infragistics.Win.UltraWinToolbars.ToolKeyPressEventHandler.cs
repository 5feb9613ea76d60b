// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.ToolKeyPressEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolKeyPressEventHandler(object sender, ToolKeyPressEventArgs e);
}
