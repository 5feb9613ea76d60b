namespace Infragistics.Win.UltraWinToolbars
{
	public enum EnterEditModeSource
	{
		ClickOnLabel = 0,
		Unspecified = 1,
		ClickOnEditor = 2,
	}
}
