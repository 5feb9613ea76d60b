namespace Infragistics.Win
{
	public enum HAlign
	{
		Center = 0,
		Left = 1,
		Default = 2,
		Right = 3,
	}
}
