namespace Infragistics.Win.UltraWinTabs
{
	public partial interface ITabProvider
	{
		object GetTabItemState(global::Infragistics.Win.UltraWinTabs.ITabItem tab);
		int VisibleTabsCount { get; set; }
		int MinTabWidth { get; set; }
	}
}
