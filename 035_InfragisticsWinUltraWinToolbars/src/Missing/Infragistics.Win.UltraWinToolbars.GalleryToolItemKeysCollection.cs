// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemKeysCollection that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemKeysCollection : System.Collections.IEnumerable
	{
		public GalleryToolItemKeysCollection(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool rootGallery) {  }
		public virtual void Dispose() {  }
		public virtual bool Contains(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem item) {  return default(bool); }
		public System.Collections.IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
		public virtual int Count { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItem NavigateFromItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem startItem, global::Infragistics.Win.UltraWinToolbars.NavigationAction direction, bool wrapAround, int availableColumns) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem); }
		public virtual void Clear() {  }
		public virtual bool Exists(string key) {  return default(bool); }
		public virtual void Add(string key) {  }
		public global::Infragistics.Win.UltraWinToolbars.GalleryToolItem this[int index] { get { return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItem); } }
	}
}
