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
