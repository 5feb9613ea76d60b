// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonItemType that the part's own
// files call and the component family's absent base would supply.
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
