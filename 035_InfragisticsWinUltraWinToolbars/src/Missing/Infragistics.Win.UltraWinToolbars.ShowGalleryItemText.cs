// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.ShowGalleryItemText
// with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum ShowGalleryItemText
	{
		Default = 0,
		Always = 1,
		OnlyInDropDown = 2,
	}
}
