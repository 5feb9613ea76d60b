namespace Infragistics.Win
{
	public enum ScrollArrowStyle
	{
		Default = 0,
	}
}
