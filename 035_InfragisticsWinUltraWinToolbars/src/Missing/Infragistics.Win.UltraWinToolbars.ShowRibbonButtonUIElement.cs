// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ShowRibbonButtonUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ShowRibbonButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public ShowRibbonButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement) {  }
	}
}
