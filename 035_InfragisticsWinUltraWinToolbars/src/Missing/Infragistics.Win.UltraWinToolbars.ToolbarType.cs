namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolbarType
	{
		Popup = 0,
		QuickAccessToolbar = 1,
		Tearaway = 2,
	}
}
