// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabItemToolbar that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemToolbar : global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase
	{
		public virtual void HookupTools() {  }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public RibbonTabItemToolbar(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual void CloseOpenSubmenuTools(object p0) {  }
		public virtual global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
		public virtual int Width { get; set; }
		public virtual int Height { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetNextTool(global::Infragistics.Win.UltraWinToolbars.ToolBase startingTool, bool p1, bool p2) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetPreviousTool(global::Infragistics.Win.UltraWinToolbars.ToolBase startingTool, bool p1, bool p2) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
	}
}
