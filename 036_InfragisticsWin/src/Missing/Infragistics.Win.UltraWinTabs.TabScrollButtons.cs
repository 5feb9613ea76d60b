// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.TabScrollButtons that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrollButtons
	{
		public static global::Infragistics.Win.UltraWinTabs.TabScrollButtons Default { get; set; }
	}
}
