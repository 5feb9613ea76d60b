namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void GalleryToolItemEventHandler(object sender, GalleryToolItemEventArgs e);
}
