namespace Infragistics.Win
{
	public enum ToolTipBorderStyle
	{
		Default = 0,
		FixedSingle = 1,
	}
}
