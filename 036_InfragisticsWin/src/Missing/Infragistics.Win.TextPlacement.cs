// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.TextPlacement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum TextPlacement
	{
		RightCenter = 0,
		LeftCenter = 1,
		Above = 2,
		Below = 3,
		Left = 4,
		Right = 5,
	}
}
