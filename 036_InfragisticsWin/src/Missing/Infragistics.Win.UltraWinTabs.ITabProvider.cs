// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinTabs.ITabProvider that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinTabs
{
	public partial interface ITabProvider
	{
		global::Infragistics.Win.UltraWinTabs.TabState GetTabItemState(global::Infragistics.Win.UltraWinTabs.ITabItem tab);
		int VisibleTabsCount { get; }
		int MinTabWidth { get; }
	}
}
