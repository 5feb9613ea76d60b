namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewScrollDownButtonUIElement
	{
		public virtual dynamic GalleryTool { get; set; }
	}
}
