// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryPreviewItemAreaUIElement that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewItemAreaUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool PrimaryContext { get; set; }
		public virtual object childElementsCollection { get; set; }
	}
}
