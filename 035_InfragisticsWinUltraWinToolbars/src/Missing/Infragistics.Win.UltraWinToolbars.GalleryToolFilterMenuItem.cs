// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolFilterMenuItem that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterMenuItem : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		public GalleryToolFilterMenuItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter filter) {  }
	}
}
