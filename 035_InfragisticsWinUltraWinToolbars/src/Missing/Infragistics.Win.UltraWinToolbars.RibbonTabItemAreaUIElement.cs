namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemAreaUIElement : global::Infragistics.Win.UltraWinTabs.TabGroupUIElement
	{
		public RibbonTabItemAreaUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
	}
}
