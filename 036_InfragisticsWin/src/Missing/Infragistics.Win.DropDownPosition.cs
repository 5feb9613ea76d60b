// Missing piece written from its callers: the enum Infragistics.Win.DropDownPosition with the values
// they name.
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
