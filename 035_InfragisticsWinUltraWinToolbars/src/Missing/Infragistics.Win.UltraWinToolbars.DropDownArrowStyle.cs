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
