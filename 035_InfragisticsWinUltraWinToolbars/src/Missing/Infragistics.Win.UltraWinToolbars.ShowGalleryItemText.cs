namespace Infragistics.Win.UltraWinToolbars
{
	public enum ShowGalleryItemText
	{
		Default = 0,
		Always = 1,
		OnlyInDropDown = 2,
	}
}
