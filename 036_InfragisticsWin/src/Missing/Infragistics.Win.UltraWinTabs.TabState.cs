// Missing piece written from its callers: the enum Infragistics.Win.UltraWinTabs.TabState with the
// values they name.
namespace Infragistics.Win.UltraWinTabs
{
	[System.Flags]
	public enum TabState
	{
		Selected = 1,
		FocusTabItem = 2,
		Hottrack = 4,
		Hot = 8,
		Normal = 16,
		Disabled = 32,
	}
}
