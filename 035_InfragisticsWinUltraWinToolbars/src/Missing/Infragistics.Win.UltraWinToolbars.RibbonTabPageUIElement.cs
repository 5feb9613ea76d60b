// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonTabPageUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabPageUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonTabPageUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
		public virtual void Initialize(object selectedTab) {  }
		public virtual void Initialize(object tab, global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent groupMenu) {  }
	}
}
