// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabItemUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonTabItemUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab) {  }
	}
}
