// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter that the part's own
// files call and the component family's absent base would supply.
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
