// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QuickAccessToolbarAddRemoveUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarAddRemoveUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarAddRemoveMenuItem p0, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
