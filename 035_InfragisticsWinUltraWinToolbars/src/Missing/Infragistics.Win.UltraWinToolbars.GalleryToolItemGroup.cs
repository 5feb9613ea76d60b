namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemGroup : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual dynamic Items { get; set; }
		public virtual bool IsFilteredIn { get; set; }
		public virtual bool ShowHeaderResolved { get; set; }
		public virtual sbyte HeaderHeight { get; set; }
		public virtual int GetRequiredHeight(int width, bool p1) {  return default(int); }
		public virtual dynamic GetVirtualLocation(object item) {  return default(dynamic); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo NavigateFromItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo p0, global::Infragistics.Win.UltraWinToolbars.NavigationAction navigationAction, int p2, bool wrapAround) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo NavigateFromItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo startLocation, global::Infragistics.Win.UltraWinToolbars.NavigationAction navigationAction, bool wrapAround) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem.ItemLocationInfo); }
		public virtual int VisibleIndex { get; set; }
		public virtual int GetMaximumItemColumnsForItem() {  return default(int); }
		public virtual void SetActiveItem(object p0, global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool galleryInstance, global::Infragistics.Win.UltraWinToolbars.GalleryArea itemLocation) {  }
		public virtual void SetIsFilteredInInternal(bool p0) {  }
		public GalleryToolItemGroup(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  }
	}
}
