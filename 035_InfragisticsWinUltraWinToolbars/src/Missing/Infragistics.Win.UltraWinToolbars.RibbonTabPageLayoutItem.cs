// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabPageLayoutItem that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabPageLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonContainerLayoutItem
	{
		public virtual void LayoutContainer(global::System.Drawing.Rectangle rectInsideBorders, global::Infragistics.Win.UltraWinToolbars.RibbonGroupAreaUIElement ribbonGroupAreaUIElement, global::System.Collections.ArrayList childElements) {  }
		public virtual object GroupMenuAgent { get; set; }
		public virtual void SetCurrentExtent(int tabPageWidth) {  }
		public virtual void CalculateItemPositions() {  }
	}
}
