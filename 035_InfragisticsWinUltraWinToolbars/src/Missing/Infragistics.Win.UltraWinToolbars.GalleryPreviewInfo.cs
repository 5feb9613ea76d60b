// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryPreviewInfo that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewInfo
	{
	}
}
