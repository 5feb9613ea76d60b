namespace Infragistics.Win.UltraWinToolbars
{
	public enum SystemButtonId
	{
		Close = 0,
		Maximize = 1,
		Minimize = 2,
		Restore = 3,
	}
}
