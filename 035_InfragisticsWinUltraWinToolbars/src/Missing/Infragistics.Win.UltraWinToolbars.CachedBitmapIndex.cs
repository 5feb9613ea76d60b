// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.CachedBitmapIndex
// with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The bitmaps the toolbars manager draws once and keeps (caption buttons, dialog box launcher).
	/// </summary>
	internal enum CachedBitmapIndex
	{
		CloseWindow,
		MaximizeWindow,
		MinimizeWindow,
		Office2007CloseBlack,
		Office2007CloseBlue,
		Office2007CloseMdiBlack,
		Office2007CloseMdiBlue,
		Office2007CloseMdiSilver,
		Office2007CloseSilver,
		Office2007MaximizeBlack,
		Office2007MaximizeBlue,
		Office2007MaximizeMdiBlack,
		Office2007MaximizeMdiBlue,
		Office2007MaximizeMdiSilver,
		Office2007MaximizeSilver,
		Office2007MinimizeBlack,
		Office2007MinimizeBlue,
		Office2007MinimizeMdiBlack,
		Office2007MinimizeMdiBlue,
		Office2007MinimizeMdiSilver,
		Office2007MinimizeSilver,
		Office2007RestoreBlack,
		Office2007RestoreBlue,
		Office2007RestoreMdiBlack,
		Office2007RestoreMdiBlue,
		Office2007RestoreMdiSilver,
		Office2007RestoreSilver,
		RestoreWindow,
		RibbonGroupDialogBoxLauncher,
	}
}
