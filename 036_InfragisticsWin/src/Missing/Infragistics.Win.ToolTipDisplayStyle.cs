namespace Infragistics.Win
{
	public enum ToolTipDisplayStyle
	{
		Office2007 = 0,
		Default = 1,
		None = 2,
	}
}
