// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonContainerLayoutItem
	{
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonItem GetFirstActivatableItem(bool p0) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonItem); }
		public virtual int GetKeyTipToolRowNumber(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  return default(int); }
		public virtual void CalculateItemPositions() {  }
	}
}
