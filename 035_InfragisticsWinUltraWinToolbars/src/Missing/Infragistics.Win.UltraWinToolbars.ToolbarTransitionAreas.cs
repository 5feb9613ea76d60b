// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.ToolbarTransitionAreas with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	[System.Flags]
	public enum ToolbarTransitionAreas
	{
		None = 0,
		All = 2,
		MenuItems = 4,
		RibbonTools = 8,
		ToolbarTools = 16,
		Ribbon = 32,
		GalleryItems = 64,
		TabbedMdiMenu = 128,
	}
}
