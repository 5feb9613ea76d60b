namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Office2007UICompatibilityButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public Office2007UICompatibilityButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0) {  }
	}
}
