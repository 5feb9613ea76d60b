// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinTabs.TabScrollButtons that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrollButtons
	{
		public static global::Infragistics.Win.UltraWinTabs.TabScrollButtons Default { get; set; }
	}
}
