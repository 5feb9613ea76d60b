// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.WmPaintEvents that the part's own
// files call and the component family's absent base would supply.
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
