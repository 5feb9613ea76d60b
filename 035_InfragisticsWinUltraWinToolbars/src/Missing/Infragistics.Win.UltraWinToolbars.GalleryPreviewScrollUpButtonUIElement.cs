namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewScrollUpButtonUIElement
	{
		public virtual dynamic GalleryTool { get; set; }
	}
}
