namespace Infragistics.Win.UltraWinTabs
{
	public partial interface ITabProvider
	{
		global::Infragistics.Win.UltraWinTabs.TabState GetTabItemState(global::Infragistics.Win.UltraWinTabs.ITabItem tab);
		int VisibleTabsCount { get; }
		int MinTabWidth { get; }
	}
}
