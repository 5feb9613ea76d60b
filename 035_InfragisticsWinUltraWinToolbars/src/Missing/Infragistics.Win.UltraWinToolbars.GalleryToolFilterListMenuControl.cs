// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolFilterListMenuControl that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterListMenuControl : global::Infragistics.Win.UltraWinToolbars.PopupMenuControl
	{
		internal GalleryToolFilterListMenuControl(global::Infragistics.Win.UltraWinToolbars.GalleryToolFilterListMenuAgent galleryToolFilterListMenuAgent) {  }
	}
}
