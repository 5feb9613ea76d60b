// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryItemUIElementBase that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryItemUIElementBase : global::Infragistics.Win.UIElement
	{
		protected internal virtual global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool GalleryTool { get { return default(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool); } }
		protected internal virtual bool IgnoreMouseEvents { get { return default(bool); } }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryArea ItemLocation { get { return default(global::Infragistics.Win.UltraWinToolbars.GalleryArea); } }
		protected internal virtual global::System.Drawing.Point LastMousePosition { get { return default(global::System.Drawing.Point); } set { } }
		internal virtual bool ShowText { get { return default(bool); } }
		protected virtual global::System.Drawing.Rectangle ToolTipExclusionRect { get { return default(global::System.Drawing.Rectangle); } }
		protected virtual global::System.Drawing.Point ToolTipLocation { get { return default(global::System.Drawing.Point); } }
		public GalleryItemUIElementBase(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item) { this.Parent = parent; this.item = item; }
		private global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item;
		/// <summary>The gallery item this element shows.</summary>
		internal global::Infragistics.Win.UltraWinToolbars.GalleryToolItem Item { get { return this.item; } }
	}
}
