// Missing piece written from its callers: the enum Infragistics.Win.SaveSettingsFormat with the values
// they name.
namespace Infragistics.Win
{
	public enum SaveSettingsFormat
	{
		Binary = 0,
		Xml = 1,
	}
}
