// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.RibbonAccessibleChildItem with the values they name.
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
