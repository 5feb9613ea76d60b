// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemEventArgs that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemEventArgs : System.EventArgs
	{
		public GalleryToolItemEventArgs(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup group, global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item, global::Infragistics.Win.UltraWinToolbars.GalleryArea itemLocation) {  }
	}
}
