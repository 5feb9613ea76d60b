// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.TabScrolledEventHandler that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinTabs
{
	public delegate void TabScrolledEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabScrolledEventArgs e);
}
