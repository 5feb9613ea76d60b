namespace Infragistics.Win
{
	public enum SaveSettingsFormat
	{
		Binary = 0,
		Xml = 1,
	}
}
