// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonPagerAreaUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonPagerAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonPagerButtonUIElement LeftTopScrollElement { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonPagerButtonUIElement RightBottomScrollElement { get; set; }
		public virtual void ProcessScrollButtonClick(global::Infragistics.Win.UltraWinToolbars.RibbonPagerButtonUIElement ribbonPagerButtonUIElement) {  }
		public virtual int ButtonExtentResolved { get; set; }
		public virtual int Position { get; set; }
		public delegate void ScrollPositionCallback(int newScrollPosition);
	}
}
