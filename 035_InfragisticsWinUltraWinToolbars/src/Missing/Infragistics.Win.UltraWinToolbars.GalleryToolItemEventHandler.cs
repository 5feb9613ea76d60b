// Missing piece written from its callers: the delegate
// Infragistics.Win.UltraWinToolbars.GalleryToolItemEventHandler with the signature they use.
namespace Infragistics.Win.UltraWinToolbars
{
	public delegate void GalleryToolItemEventHandler(object sender, GalleryToolItemEventArgs e);
}
