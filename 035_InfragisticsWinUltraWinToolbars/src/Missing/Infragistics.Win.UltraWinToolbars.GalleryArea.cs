// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.GalleryArea with
// the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum GalleryArea
	{
		Preview = 0,
		DropDown = 1,
	}
}
