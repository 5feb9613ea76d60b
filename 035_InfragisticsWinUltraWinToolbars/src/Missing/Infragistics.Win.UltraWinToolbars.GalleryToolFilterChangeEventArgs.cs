namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterChangeEventArgs : System.EventArgs
	{
		public GalleryToolFilterChangeEventArgs(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool p0, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter @value) {  }
	}
}
