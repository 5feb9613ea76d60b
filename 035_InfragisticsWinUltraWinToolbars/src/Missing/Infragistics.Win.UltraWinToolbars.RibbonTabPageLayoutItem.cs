// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonTabPageLayoutItem that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabPageLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonContainerLayoutItem
	{
		public virtual void LayoutContainer(global::System.Drawing.Rectangle RectInsideBorders, global::Infragistics.Win.UltraWinToolbars.RibbonGroupAreaUIElement p1, global::System.Collections.ArrayList childElements) {  }
		public virtual object GroupMenuAgent { get; set; }
		public virtual void SetCurrentExtent(int tabPageWidth) {  }
		public virtual void CalculateItemPositions() {  }
	}
}
