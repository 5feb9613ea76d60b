// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonTabItemAreaUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemAreaUIElement : global::Infragistics.Win.UltraWinTabs.TabGroupUIElement
	{
		public RibbonTabItemAreaUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
	}
}
