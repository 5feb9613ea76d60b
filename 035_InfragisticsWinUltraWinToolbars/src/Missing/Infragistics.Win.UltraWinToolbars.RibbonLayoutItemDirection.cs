namespace Infragistics.Win.UltraWinToolbars
{
	public enum RibbonLayoutItemDirection
	{
		Left = 0,
		Right = 1,
		Above = 2,
		Below = 3,
	}
}
