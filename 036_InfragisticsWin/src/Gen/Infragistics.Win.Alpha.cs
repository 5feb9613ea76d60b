namespace Infragistics.Win
{
	public enum Alpha
	{
		Transparent = 0,
		UseAlphaLevel = 1,
	}
}
