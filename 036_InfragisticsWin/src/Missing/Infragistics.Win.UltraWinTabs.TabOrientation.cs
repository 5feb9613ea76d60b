// Missing piece written from its callers: the enum Infragistics.Win.UltraWinTabs.TabOrientation with the
// values they name.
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
