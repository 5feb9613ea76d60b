// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupCollection that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemGroupCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		internal void InternalClear(bool notify) { base.InternalClear(); }
		public override bool IsReadOnly { get { return default(bool); } }
		public virtual int Version { get; set; }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup FindFirstGroup(bool mustHaveItems) { return this.FindFirstGroup( false, mustHaveItems ); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup FindLastGroup(bool mustHaveItems) { return this.FindLastGroup( false, mustHaveItems ); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup FindGroup(int startIndex, int increment, bool mustHaveItems) { return this.FindGroup( startIndex, increment, false, mustHaveItems ); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup FindFirstGroup(bool p0, bool mustHaveItems) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup FindLastGroup(bool p0, bool mustHaveItems) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup); }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup FindGroup(int startIndex, int increment, bool p2, bool mustHaveItems) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroup); }
		public virtual void HookupAllSubObjects() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupCollection Clone(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupCollection); }
		public GalleryToolItemGroupCollection(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
