// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryToolItemEventArgs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemEventArgs : System.EventArgs
	{
		public GalleryToolItemEventArgs(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool p0, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup group, global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item, global::Infragistics.Win.UltraWinToolbars.GalleryArea itemLocation) {  }
	}
}
