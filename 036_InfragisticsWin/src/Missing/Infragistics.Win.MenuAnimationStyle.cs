namespace Infragistics.Win
{
	public enum MenuAnimationStyle
	{
		None = 0,
	}
}
