// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarAddRemoveUIElement that they use and the part's
// own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarAddRemoveUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarAddRemoveMenuItem quickAccessToolbarAddRemoveMenuItem, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
