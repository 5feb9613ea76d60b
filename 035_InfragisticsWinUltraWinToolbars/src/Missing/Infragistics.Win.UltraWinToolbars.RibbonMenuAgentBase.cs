namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonMenuAgentBase : global::Infragistics.Win.UltraWinToolbars.MenuAgentBase
	{
	}
}
