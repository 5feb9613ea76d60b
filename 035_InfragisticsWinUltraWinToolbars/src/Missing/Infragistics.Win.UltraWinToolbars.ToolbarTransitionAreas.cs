// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolbarTransitionAreas that the part's own
// files call and the component family's absent base would supply.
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
