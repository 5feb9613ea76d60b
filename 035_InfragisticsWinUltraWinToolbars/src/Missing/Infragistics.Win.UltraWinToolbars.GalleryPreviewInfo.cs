namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewInfo
	{
	}
}
