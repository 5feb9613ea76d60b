namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void GalleryToolFilterChangeEventHandler(object sender, GalleryToolFilterChangeEventArgs e);
}
