namespace Infragistics.Win.UltraWinToolbars
{
	public enum QuickAccessToolbarChangeType
	{
		ToolRemoved = 0,
		ToolAdded = 1,
		Location = 2,
	}
}
