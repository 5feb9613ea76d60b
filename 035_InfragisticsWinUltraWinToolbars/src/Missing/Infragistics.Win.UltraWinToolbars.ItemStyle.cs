namespace Infragistics.Win.UltraWinToolbars
{
	public enum ItemStyle
	{
		Button = 0,
		StateButton = 1,
	}
}
