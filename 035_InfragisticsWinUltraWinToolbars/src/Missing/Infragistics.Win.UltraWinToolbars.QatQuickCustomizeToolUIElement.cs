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
