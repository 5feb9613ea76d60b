// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.ScaleImage that the part's own
// files call and the component family's absent base would supply.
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
