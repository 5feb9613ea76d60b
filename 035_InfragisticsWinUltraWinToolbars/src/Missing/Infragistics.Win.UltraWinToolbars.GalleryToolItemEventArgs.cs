namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemEventArgs : System.EventArgs
	{
		public GalleryToolItemEventArgs(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool p0, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup group, global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item, global::Infragistics.Win.UltraWinToolbars.GalleryArea itemLocation) {  }
	}
}
