// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonAccessibleChildItem that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The accessible children of the ribbon, in the order of their child index.
	/// </summary>
	public enum RibbonAccessibleChildItem
	{
		RibbonCaption = 0,
		QAT = 1,
		QATQuickCustomizeTool = 2,
		MinimizeButton = 3,
		MaximizeButton = 4,
		CloseButton = 5,
		RibbonTabItemArea = 6,
		LowerRibbon = 7,
	}
}
