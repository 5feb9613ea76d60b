namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterMenuItem : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		public GalleryToolFilterMenuItem(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter filter) {  }
	}
}
