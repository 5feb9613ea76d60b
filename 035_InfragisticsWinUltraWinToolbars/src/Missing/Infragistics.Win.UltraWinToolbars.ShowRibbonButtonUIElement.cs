namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ShowRibbonButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public ShowRibbonButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
	}
}
