// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryToolFilterListMenuControl that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterListMenuControl : global::Infragistics.Win.UltraWinToolbars.PopupMenuControl
	{
		internal GalleryToolFilterListMenuControl(global::Infragistics.Win.UltraWinToolbars.GalleryToolFilterListMenuAgent p0) {  }
	}
}
