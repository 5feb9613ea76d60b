// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatQuickCustomizeMenuAgent that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatQuickCustomizeMenuAgent : global::Infragistics.Win.UltraWinToolbars.QuickCustomizeAgentBase
	{
		internal QatQuickCustomizeMenuAgent(global::Infragistics.Win.UltraWinToolbars.QatQuickCustomizeTool qatQuickCustomizeTool) {  }
	}
}
