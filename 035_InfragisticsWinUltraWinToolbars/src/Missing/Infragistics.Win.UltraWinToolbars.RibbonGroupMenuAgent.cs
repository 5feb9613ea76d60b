// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupMenuAgent : global::Infragistics.Win.UltraWinToolbars.RibbonMenuAgentBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonItem ItemWithFocus { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem GroupLayout { get; set; }
		public virtual global::System.Windows.Forms.Control DockArea { get; set; }
		internal static global::Infragistics.Win.UltraWinToolbars.RibbonItem GetRelatedRibbonItem(global::Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup, global::Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem layoutItem, global::Infragistics.Win.UltraWinToolbars.RibbonItem focusedRibbonItem, global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemDirection ribbonLayoutItemDir, bool p4, bool p5) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonItem); }
		public virtual bool ContainsTool(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  return default(bool); }
	}
}
