// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemGroup : global::Infragistics.Shared.KeyedSubObjectBase
	{
		private global::Infragistics.Win.UltraWinToolbars.GalleryToolItemKeysCollection items;
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemKeysCollection Items
		{
			get
			{
				if ( this.items == null )
					this.items = new global::Infragistics.Win.UltraWinToolbars.GalleryToolItemKeysCollection( this.owningTool );
				return this.items;
			}
		}
		public virtual bool IsFilteredIn { get; set; }
		public virtual bool ShowHeaderResolved { get; set; }
		public virtual sbyte HeaderHeight { get; set; }
		public virtual int GetRequiredHeight(int width, bool p1) {  return default(int); }
		public virtual global::System.Drawing.Point GetVirtualLocation(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item) {  return default(global::System.Drawing.Point); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo NavigateFromItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo itemLocationInfo, global::Infragistics.Win.UltraWinToolbars.NavigationAction navigationAction, int p2, bool wrapAround) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo NavigateFromItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo startLocation, global::Infragistics.Win.UltraWinToolbars.NavigationAction navigationAction, bool wrapAround) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo); }
		public virtual int VisibleIndex { get; set; }
		public virtual int GetMaximumItemColumnsForItem() {  return default(int); }
		public virtual void SetActiveItem(object p0, global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool galleryInstance, global::Infragistics.Win.UltraWinToolbars.GalleryArea itemLocation) {  }
		public virtual void SetIsFilteredInInternal(bool p0) {  }
		public GalleryToolItemGroup(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) { this.owningTool = owningTool; }
		private global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool;
	}
}
