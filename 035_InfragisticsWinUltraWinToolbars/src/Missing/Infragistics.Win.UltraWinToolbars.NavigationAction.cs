// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.NavigationAction
// with the values they name.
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
