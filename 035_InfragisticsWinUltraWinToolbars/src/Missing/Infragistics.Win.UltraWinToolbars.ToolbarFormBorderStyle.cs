// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinToolbars.ToolbarFormBorderStyle with the values they name.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolbarFormBorderStyle
	{
		Dialog = 0,
		XPStyled = 1,
		ResizableSolid = 2,
	}
}
