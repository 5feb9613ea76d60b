namespace Infragistics.Win.UltraWinTabs
{
	public enum TabLayoutStyle
	{
		SingleRowSizeToFit = 0,
	}
}
