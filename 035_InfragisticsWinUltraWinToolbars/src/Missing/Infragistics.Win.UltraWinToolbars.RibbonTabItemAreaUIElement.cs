// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabItemAreaUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemAreaUIElement : global::Infragistics.Win.UltraWinTabs.TabGroupUIElement
	{
		public RibbonTabItemAreaUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
	}
}
