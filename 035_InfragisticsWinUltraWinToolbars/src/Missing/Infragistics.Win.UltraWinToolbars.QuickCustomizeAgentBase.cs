namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeAgentBase : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbar BumpedToolsToolbar { get; set; }
	}
}
