// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaResizeUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsDockAreaResizeUIElement : global::Infragistics.Win.UIElement
	{
		public UltraToolbarsDockAreaResizeUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement p0, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea, int hitTestCode) {  }
	}
}
