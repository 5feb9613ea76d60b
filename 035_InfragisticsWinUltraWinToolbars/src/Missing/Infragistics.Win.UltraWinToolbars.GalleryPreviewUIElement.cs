namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewUIElement
	{
		public virtual object childElementsCollection { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool PrimaryContext { get; set; }
	}
}
