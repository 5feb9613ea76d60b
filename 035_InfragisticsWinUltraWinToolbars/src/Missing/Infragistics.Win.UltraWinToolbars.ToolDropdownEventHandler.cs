// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void ToolDropdownEventHandler(object sender, global::Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e);
}
