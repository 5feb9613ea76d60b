// Missing piece written from its callers: the enum Infragistics.Win.AppearancePropIds with the values
// they name.
namespace Infragistics.Win
{
	public enum AppearancePropIds
	{
		Image = 0,
		ImageSize = 1,
		TextHAlign = 2,
		TextVAlign = 3,
		TextOrientation = 4,
		FontName = 5,
		FontData = 6,
	}
}
