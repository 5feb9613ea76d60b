namespace Infragistics.Win.UltraWinToolbars
{
	public enum PopupStyle
	{
		Toolbar = 0,
		Menu = 1,
	}
}
