namespace Infragistics.Win
{
	public enum TextOrientation
	{
		Horizontal = 0,
	}
}
