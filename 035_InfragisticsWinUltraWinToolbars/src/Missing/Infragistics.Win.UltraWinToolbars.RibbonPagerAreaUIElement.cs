// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonPagerAreaUIElement that they use and the part's own files do
// not hold, and the types declared with it.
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
