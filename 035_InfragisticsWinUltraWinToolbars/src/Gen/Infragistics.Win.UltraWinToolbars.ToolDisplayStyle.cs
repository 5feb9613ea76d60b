namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolDisplayStyle
	{
		Default = 0,
		DefaultForToolType = 1,
	}
}
