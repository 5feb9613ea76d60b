// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryToolFilterChangeEventArgs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolFilterChangeEventArgs : System.EventArgs
	{
		public GalleryToolFilterChangeEventArgs(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool p0, global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupFilter @value) {  }
	}
}
