namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewInfo
	{
		internal virtual dynamic GalleryPreviewInfoPropertyIds { get; set; }
	}
}
