namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsDockAreaResizeUIElement : global::Infragistics.Win.UIElement
	{
		public UltraToolbarsDockAreaResizeUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea, int hitTestCode) {  }
	}
}
