// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.ITabProvider that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinTabs
{
	public partial interface ITabProvider
	{
		global::Infragistics.Win.UltraWinTabs.TabState GetTabItemState(global::Infragistics.Win.UltraWinTabs.ITabItem tab);
		int VisibleTabsCount { get; }
		int MinTabWidth { get; }
	}
}
