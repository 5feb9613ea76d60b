namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryPreviewDropDownButtonUIElement : global::Infragistics.Win.UltraWinToolbars.GalleryPreviewButtonUIElement
	{
		public GalleryPreviewDropDownButtonUIElement(global::Infragistics.Win.UltraWinToolbars.GalleryPreviewUIElement p0) {  }
	}
}
