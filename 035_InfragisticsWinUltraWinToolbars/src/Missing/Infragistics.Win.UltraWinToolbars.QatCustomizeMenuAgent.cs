namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatCustomizeMenuAgent : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
	}
}
