namespace Infragistics.Win
{
	public enum Alpha
	{
		Transparent = 0,
		UseAlphaLevel = 1,
		Default = 2,
		Opaque = 3,
	}
}
