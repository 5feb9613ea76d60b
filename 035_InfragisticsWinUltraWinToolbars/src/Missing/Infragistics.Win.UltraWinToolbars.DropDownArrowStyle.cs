// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.DropDownArrowStyle
// with the values they name.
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
