// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonAreaUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonAreaUIElement : global::Infragistics.Win.UIElement
	{
		public RibbonAreaUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement) {  }
	}
}
