// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryPreviewButtonUIElement that the part's own
// files call and the component family's absent base would supply.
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
