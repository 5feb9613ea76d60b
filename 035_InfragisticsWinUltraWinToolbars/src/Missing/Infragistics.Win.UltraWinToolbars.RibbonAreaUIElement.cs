namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonAreaUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonAreaUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
	}
}
