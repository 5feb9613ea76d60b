namespace Infragistics.Win.UltraWinToolbars
{
	public enum GalleryArea
	{
		Preview = 0,
		DropDown = 1,
	}
}
