// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.GalleryToolFilterChangeEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void GalleryToolFilterChangeEventHandler(object sender, GalleryToolFilterChangeEventArgs e);
}
