// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabPageUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabPageUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonTabPageUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement) {  }
		public virtual void Initialize(object selectedTab) {  }
		public virtual void Initialize(object tab, global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent groupMenu) {  }
	}
}
