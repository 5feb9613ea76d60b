// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryPreviewButtonUIElement that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryPreviewButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		protected internal virtual global::Infragistics.Win.ArrowUIElement.ArrowOrientation ArrowOrientation { get { return default(global::Infragistics.Win.ArrowUIElement.ArrowOrientation); } }
		protected virtual bool ButtonClick() {  return default(bool); }
		protected virtual global::Infragistics.Win.Corners RoundedCorners { get { return default(global::Infragistics.Win.Corners); } }
		public GalleryPreviewButtonUIElement(global::Infragistics.Win.UIElement parent) { this.Parent = parent; }
		/// <summary>The gallery whose preview holds this button.</summary>
		internal global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool GalleryTool
		{
			get
			{
				global::Infragistics.Win.UltraWinToolbars.GalleryPreviewUIElement previewElement = this.GetAncestor( typeof( global::Infragistics.Win.UltraWinToolbars.GalleryPreviewUIElement ) ) as global::Infragistics.Win.UltraWinToolbars.GalleryPreviewUIElement;
				return previewElement != null ? previewElement.GalleryTool : null;
			}
		}
		protected GalleryPreviewButtonUIElement() { }
	}
}
