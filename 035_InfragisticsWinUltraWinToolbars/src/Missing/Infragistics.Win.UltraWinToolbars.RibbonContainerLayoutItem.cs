// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonContainerLayoutItem that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonContainerLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemBase
	{
		public static bool RectangleIntersectsWith(global::System.Drawing.Rectangle rect, global::System.Drawing.Rectangle intersectRect, global::System.Windows.Forms.Orientation horizontal) {  return default(bool); }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem FindClosestToolLayoutItem(object p0, global::System.Drawing.Rectangle searchBelowRect, global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemDirection above, bool p3) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem); }
		public virtual bool IsCollapsed { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem FindToolLayoutItem(global::Infragistics.Win.UltraWinToolbars.ToolBase lastTool) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem); }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem GetNextToolLayoutItem(global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem currentLayoutItem, bool p1, bool p2) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem); }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem GetPrevToolLayoutItem(global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem currentLayoutItem, bool p1, bool p2) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem); }
		public virtual void CalculateItemPositions() {  }
	}
}
