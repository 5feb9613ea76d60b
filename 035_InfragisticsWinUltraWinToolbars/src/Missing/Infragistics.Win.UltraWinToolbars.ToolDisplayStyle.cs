// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.ToolDisplayStyle
// with the values they name.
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
