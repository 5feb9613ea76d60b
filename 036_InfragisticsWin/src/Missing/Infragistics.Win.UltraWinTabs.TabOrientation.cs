// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.TabOrientation that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinTabs
{
	public enum TabOrientation
	{
		BottomLeft = 0,
		BottomRight = 1,
		LeftTop = 2,
		LeftBottom = 3,
		RightTop = 4,
		RightBottom = 5,
		TopLeft = 6,
	}
}
