namespace Infragistics.Win.UltraWinTabs
{
	public delegate void TabScrollingEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabScrollingEventArgs e);
}
