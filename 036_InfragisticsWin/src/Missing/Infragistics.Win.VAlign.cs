namespace Infragistics.Win
{
	public enum VAlign
	{
		Middle = 0,
		Top = 1,
		Bottom = 2,
		Default = 3,
	}
}
