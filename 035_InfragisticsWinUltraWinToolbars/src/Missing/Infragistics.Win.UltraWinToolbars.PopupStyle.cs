// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.PopupStyle with the
// values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum PopupStyle
	{
		Toolbar = 0,
		Menu = 1,
	}
}
