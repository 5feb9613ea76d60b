// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QuickCustomizeAgentBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeAgentBase : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbar BumpedToolsToolbar { get; set; }
	}
}
