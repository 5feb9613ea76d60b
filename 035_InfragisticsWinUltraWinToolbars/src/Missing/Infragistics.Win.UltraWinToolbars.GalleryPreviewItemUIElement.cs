namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewItemUIElement
	{
		internal virtual dynamic Item { get; set; }
	}
}
