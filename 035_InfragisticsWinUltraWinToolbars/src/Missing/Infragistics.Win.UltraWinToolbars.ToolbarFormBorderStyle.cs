namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolbarFormBorderStyle
	{
		Dialog = 0,
		XPStyled = 1,
		ResizableSolid = 2,
	}
}
