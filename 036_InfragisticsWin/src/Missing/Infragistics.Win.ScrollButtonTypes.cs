namespace Infragistics.Win
{
	[System.Flags]
	public enum ScrollButtonTypes
	{
		Default = 1,
	}
}
