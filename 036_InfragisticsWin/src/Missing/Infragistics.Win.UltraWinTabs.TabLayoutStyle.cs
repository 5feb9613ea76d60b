// Missing piece written from its callers: the enum Infragistics.Win.UltraWinTabs.TabLayoutStyle with the
// values they name.
namespace Infragistics.Win.UltraWinTabs
{
	public enum TabLayoutStyle
	{
		SingleRowSizeToFit = 0,
	}
}
