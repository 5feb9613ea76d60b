// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarLocation with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum QuickAccessToolbarLocation
	{
		AboveRibbon = 0,
		Top = 1,
		BelowRibbon = 2,
	}
}
