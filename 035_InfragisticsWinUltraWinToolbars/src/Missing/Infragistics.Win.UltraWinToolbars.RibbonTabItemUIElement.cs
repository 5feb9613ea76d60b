namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonTabItemUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UltraWinToolbars.RibbonTab p1) {  }
	}
}
