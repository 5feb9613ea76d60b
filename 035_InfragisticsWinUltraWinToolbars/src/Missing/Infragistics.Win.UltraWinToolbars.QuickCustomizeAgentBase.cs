namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeAgentBase : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
		public virtual dynamic BumpedToolsToolbar { get; set; }
	}
}
