namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabPageUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonTabPageUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
		public virtual void Initialize(object selectedTab) {  }
		public virtual void Initialize(object tab, global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent groupMenu) {  }
	}
}
