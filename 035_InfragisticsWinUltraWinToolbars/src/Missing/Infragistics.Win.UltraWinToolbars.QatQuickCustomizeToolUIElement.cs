// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QatQuickCustomizeToolUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatQuickCustomizeToolUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase PrimaryContext { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual void InitiateTransition(object defaultTransitionSettings, object @default) {  }
		internal virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.QatQuickCustomizeTool p0) {  }
	}
}
