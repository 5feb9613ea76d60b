// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatQuickCustomizeTool that they use and the part's own files do not
// hold, and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatQuickCustomizeTool
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase OwningToolbarInternal { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase Toolbar { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManagerInControl { get; set; }
		internal virtual int DEFAULT_BORDER_WIDTH { get; set; }
		internal virtual void InitializeFrom(global::Infragistics.Win.UltraWinToolbars.QatQuickCustomizeTool qatQuickCustomizeTool, bool cloneNewInstance) {  }
		public virtual bool IsOpen { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase MenuAgent { get; set; }
		partial class QatQuickCustomizeToolAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject AccessibleObject { get; set; }
			public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		}
	}
}
