// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonTabItemUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonTabItemUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UltraWinToolbars.RibbonTab p1) {  }
	}
}
