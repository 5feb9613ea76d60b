// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.RibbonLayoutItemDirection with the values they name.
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
