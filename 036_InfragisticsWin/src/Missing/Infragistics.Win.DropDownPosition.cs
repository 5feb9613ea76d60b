// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.DropDownPosition that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum DropDownPosition
	{
		BelowExclusionRect = 0,
		Bottom = 1,
		Left = 2,
		Right = 3,
		AssignBySystem = 4,
	}
}
