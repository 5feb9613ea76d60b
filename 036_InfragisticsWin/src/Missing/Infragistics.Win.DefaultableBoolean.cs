// Missing piece written from its callers: the enum Infragistics.Win.DefaultableBoolean with the values
// they name.
namespace Infragistics.Win
{
	public enum DefaultableBoolean
	{
		True = 0,
		False = 1,
		Default = 2,
	}
}
