namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatQuickCustomizeMenuAgent : global::Infragistics.Win.UltraWinToolbars.QuickCustomizeAgentBase
	{
		internal QatQuickCustomizeMenuAgent(global::Infragistics.Win.UltraWinToolbars.QatQuickCustomizeTool p0) {  }
	}
}
