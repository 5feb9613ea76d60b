// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonContainerLayoutItem
	{
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonItem GetFirstActivatableItem(bool p0) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonItem); }
		public virtual int GetKeyTipToolRowNumber(global::Infragistics.Win.UltraWinToolbars.ToolBase p0) {  return default(int); }
		public virtual void CalculateItemPositions() {  }
	}
}
