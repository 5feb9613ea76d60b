// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.TabScrollingEventHandler that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinTabs
{
	public delegate void TabScrollingEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabScrollingEventArgs e);
}
