// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.WmPaintEvents with
// the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The paint messages of the MDI parent after which it must be invalidated.
	/// </summary>
	[System.Flags]
	internal enum WmPaintEvents
	{
		None = 0,
		WM_PAINT = 1,
		WM_ERASEBKGND = 2,
	}
}
