// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolFilterChangeEventArgs that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterChangeEventArgs : System.EventArgs
	{
		public GalleryToolFilterChangeEventArgs(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter @value) {  }
	}
}
