// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.GalleryPreviewInfoPropertyIds with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The properties of a gallery's preview layout whose changes are announced.
	/// </summary>
	internal enum GalleryPreviewInfoPropertyIds
	{
		AvailableHeight,
		CurrentRow,
	}
}
