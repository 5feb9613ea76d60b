// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.NewToolbarButtonUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NewToolbarButtonUIElement : global::Infragistics.Win.ImageAndTextButtonExUIElement
	{
		public NewToolbarButtonUIElement(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement ultraToolbarsDockAreaUIElement) {  }
	}
}
