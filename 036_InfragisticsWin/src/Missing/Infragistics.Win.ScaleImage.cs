// Missing piece written from its callers: the enum Infragistics.Win.ScaleImage with the values they
// name.
namespace Infragistics.Win
{
	public enum ScaleImage
	{
		Yes = 0,
		No = 1,
		UseScaledImageSize = 2,
		OnlyWhenNeeded = 3,
		Never = 4,
		Always = 5,
	}
}
