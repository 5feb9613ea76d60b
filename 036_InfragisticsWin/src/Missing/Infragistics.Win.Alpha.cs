// Missing piece written from its callers: the enum Infragistics.Win.Alpha with the values they name.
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
