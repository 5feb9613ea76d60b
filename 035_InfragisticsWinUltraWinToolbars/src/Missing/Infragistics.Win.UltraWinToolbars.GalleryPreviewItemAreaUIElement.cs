namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryPreviewItemAreaUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool PrimaryContext { get; set; }
		public virtual object childElementsCollection { get; set; }
	}
}
