// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppearancePropIds that the part's own
// files call and the component family's absent base would supply.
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
