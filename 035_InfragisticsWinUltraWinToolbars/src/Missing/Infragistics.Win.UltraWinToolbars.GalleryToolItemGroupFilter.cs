// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemGroupFilter : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupCollection Groups { get; set; }
		public virtual string AccessibleDescription { get; set; }
		public virtual string Text { get; set; }
		public virtual string AccessibleName { get; set; }
		public virtual void SetIsSelectedInternal(bool p0) {  }
	}
}
