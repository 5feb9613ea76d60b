// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.TabState that the part's own
// files call and the component family's absent base would supply.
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
