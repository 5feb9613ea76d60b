namespace Infragistics.Win.UltraWinTabs
{
	public delegate void TabScrolledEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabScrolledEventArgs e);
}
