// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.SystemButtonId that the part's own
// files call and the component family's absent base would supply.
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
