// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaResizeUIElement that they use and the part's
// own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsDockAreaResizeUIElement : global::Infragistics.Win.UIElement
	{
		public UltraToolbarsDockAreaResizeUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea, int hitTestCode) {  }
	}
}
