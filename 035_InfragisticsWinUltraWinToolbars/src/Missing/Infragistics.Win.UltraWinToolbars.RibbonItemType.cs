// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.RibbonItemType with
// the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum RibbonItemType
	{
		TabItemToolbarTool = 0,
		QatTool = 1,
		RibbonTool = 2,
		TabItem = 3,
		ApplicationMenu = 4,
		RibbonGroupDialogBoxLauncher = 5,
		RibbonGroupDropDownButton = 6,
		SystemMenu = 7,
	}
}
