namespace Infragistics.Win
{
	public enum DefaultableBoolean
	{
		True = 0,
		False = 1,
		Default = 2,
	}
}
