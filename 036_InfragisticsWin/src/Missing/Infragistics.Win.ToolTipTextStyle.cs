namespace Infragistics.Win
{
	public enum ToolTipTextStyle
	{
		Formatted = 0,
		Raw = 1,
	}
}
