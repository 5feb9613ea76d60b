// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.ToolbarType with
// the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolbarType
	{
		Popup = 0,
		QuickAccessToolbar = 1,
		Tearaway = 2,
	}
}
