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
