namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NewToolbarButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public NewToolbarButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
	}
}
