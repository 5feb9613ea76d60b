// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarPositionUIElement that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarPositionUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarPositionMenuItem quickAccessToolbarPositionMenuItem, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
