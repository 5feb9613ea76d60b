// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MinimizeRibbonUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class MinimizeRibbonUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.MinimizeRibbonMenuItem minimizeRibbonMenuItem, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
