// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilterCollection that they use and the part's
// own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemGroupFilterCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		internal void InternalClear(bool notify) { base.InternalClear(); }
		public override bool IsReadOnly { get { return default(bool); } }
		public virtual int Version { get; set; }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool) {  }
		public global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter); } }
		public virtual void HookupAllSubObjects() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilterCollection Clone(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilterCollection); }
		public GalleryToolItemGroupFilterCollection(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
