// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryPreviewInfoPropertyIds that the part's own
// files call and the component family's absent base would supply.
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
