// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItem that they use and the part's own files do not hold,
// and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItem : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual int ColumnSpan { get; set; }
		/// <summary>The role the item takes in its gallery's preview area.</summary>
		internal global::Infragistics.Win.AppStyling.UIRole PreviewUIRole
		{
			get
			{
				global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool gallery = this.GalleryTool as global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool;
				if ( gallery == null || gallery.ToolbarsManager == null )
					return null;
				return global::Infragistics.Win.UltraWinToolbars.StyleUtils.GetRole( gallery.ToolbarsManager, global::Infragistics.Win.UltraWinToolbars.StyleUtils.Role.PopupGalleryItemPreview );
			}
		}
		public virtual object GalleryTool { get; set; }
		public virtual string AccessibleNameResolved { get; set; }
		public virtual bool IsActive(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup group, global::Infragistics.Win.UltraWinToolbars.GalleryArea itemLocation) {  return default(bool); }
		private global::Infragistics.Win.UltraWinToolbars.GalleryToolItemAccessibleObjects accessibleObjects;
		internal virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemAccessibleObjects AccessibleObjects
		{
			get
			{
				if ( this.accessibleObjects == null )
					this.accessibleObjects = new global::Infragistics.Win.UltraWinToolbars.GalleryToolItemAccessibleObjects( this );
				return this.accessibleObjects;
			}
		}
		public virtual global::Infragistics.Win.UIElement GetUIElement(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool galleryInstanceWithActiveItem, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup groupWithActiveItem, global::Infragistics.Win.UltraWinToolbars.GalleryArea activeItemLocation) {  return default(global::Infragistics.Win.UIElement); }
		public virtual void SetIsActiveInternal(bool p0) {  }
		public virtual global::System.Drawing.Size CalculateCellSizeRequired(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup group, bool showText) {  return default(global::System.Drawing.Size); }
		public virtual void SetIsSelectedInternal(bool p0) {  }
		public partial class ItemLocationInfo
		{
			public virtual global::Infragistics.Win.UltraWinToolbars.GalleryArea ItemLocation { get; set; }
			public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup Group { get; set; }
			public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItem Item { get; set; }
			public ItemLocationInfo(object p0, global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool, object p2, global::Infragistics.Win.UltraWinToolbars.GalleryArea dropDown) {  }
			public virtual object GalleryInstance { get; set; }
		}
	}
}
