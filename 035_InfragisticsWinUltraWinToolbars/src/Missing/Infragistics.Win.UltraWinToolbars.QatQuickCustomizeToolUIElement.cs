// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatQuickCustomizeToolUIElement that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatQuickCustomizeToolUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase PrimaryContext { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual void InitiateTransition(object defaultTransitionSettings, object @default) {  }
		internal virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.QatQuickCustomizeTool qatQuickCustomizeTool) {  }
	}
}
