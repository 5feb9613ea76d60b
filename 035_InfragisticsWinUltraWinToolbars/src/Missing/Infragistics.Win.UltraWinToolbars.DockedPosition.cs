// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.DockedPosition that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition
	{
		Top = 0,
		Floating = 1,
		Left = 2,
		Right = 3,
		Bottom = 4,
	}
}
