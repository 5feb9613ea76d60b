// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.NavigationAction that the part's own
// files call and the component family's absent base would supply.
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
