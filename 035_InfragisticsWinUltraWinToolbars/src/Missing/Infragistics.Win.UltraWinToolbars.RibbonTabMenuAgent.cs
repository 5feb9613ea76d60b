// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabMenuAgent that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabMenuAgent : global::Infragistics.Win.UltraWinToolbars.RibbonMenuAgentBase
	{
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonItem ItemWithFocus { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon Ribbon { get; set; }
		public virtual bool IsOpen { get; set; }
		public RibbonTabMenuAgent(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual void DropDown(global::System.Windows.Forms.Control container, global::System.Drawing.Point anchor, global::System.Drawing.Rectangle r, object assignBySystem, bool p4, bool p5, bool p6, bool p7, global::Infragistics.Win.SplitMonitorAction pendingDropDownSplitMonitorAction) {  }
		public virtual bool IsOpening { get; set; }
		public virtual bool ContainsTool(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  return default(bool); }
		public virtual global::System.Windows.Forms.Control DockArea { get; set; }
	}
}
