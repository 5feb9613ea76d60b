// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarChangeType with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum QuickAccessToolbarChangeType
	{
		ToolRemoved = 0,
		ToolAdded = 1,
		Location = 2,
	}
}
