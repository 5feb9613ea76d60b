// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.DockedPosition with
// the values they name.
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
