// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolDisplayStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolDisplayStyle
	{
		Default = 0,
		DefaultForToolType = 1,
		TextOnlyAlways = 2,
		TextOnlyInMenus = 3,
		ImageAndText = 4,
		ImageOnlyOnToolbars = 5,
	}
}
