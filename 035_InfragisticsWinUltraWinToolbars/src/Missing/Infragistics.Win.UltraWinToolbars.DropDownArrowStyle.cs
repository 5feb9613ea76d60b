// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.DropDownArrowStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum DropDownArrowStyle
	{
		SegmentedStateButton = 0,
		None = 1,
		Standard = 2,
		Segmented = 3,
	}
}
