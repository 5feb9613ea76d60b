namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterListMenuControl : global::Infragistics.Win.UltraWinToolbars.PopupMenuControl
	{
		internal GalleryToolFilterListMenuControl(global::Infragistics.Win.UltraWinToolbars.GalleryToolFilterListMenuAgent p0) {  }
	}
}
