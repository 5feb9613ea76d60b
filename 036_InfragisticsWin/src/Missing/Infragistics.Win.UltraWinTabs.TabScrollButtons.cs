namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrollButtons
	{
		public static global::Infragistics.Win.UltraWinTabs.TabScrollButtons Default { get; set; }
	}
}
