// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryPreviewDropDownButtonUIElement that they use and the part's
// own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryPreviewDropDownButtonUIElement : global::Infragistics.Win.UltraWinToolbars.GalleryPreviewButtonUIElement
	{
		public GalleryPreviewDropDownButtonUIElement(global::Infragistics.Win.UltraWinToolbars.GalleryPreviewUIElement galleryPreviewUIElement) {  }
	}
}
