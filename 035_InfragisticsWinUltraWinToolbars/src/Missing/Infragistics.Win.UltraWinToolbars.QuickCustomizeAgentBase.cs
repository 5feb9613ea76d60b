// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickCustomizeAgentBase that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeAgentBase : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbar BumpedToolsToolbar { get; set; }
	}
}
