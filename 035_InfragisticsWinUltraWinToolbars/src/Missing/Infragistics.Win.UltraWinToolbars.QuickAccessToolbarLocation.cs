namespace Infragistics.Win.UltraWinToolbars
{
	public enum QuickAccessToolbarLocation
	{
		AboveRibbon = 0,
		Top = 1,
		BelowRibbon = 2,
	}
}
