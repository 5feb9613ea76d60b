namespace Infragistics.Win.UltraWinToolbars
{
	public enum NavigationAction
	{
		Up = 0,
		Left = 1,
		End = 2,
		PageUp = 3,
		PageDown = 4,
		Home = 5,
		Down = 6,
	}
}
