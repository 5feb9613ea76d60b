// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupGalleryMenuItemUIElement that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryMenuItemUIElement : global::Infragistics.Win.UIElement
	{
	}
}
