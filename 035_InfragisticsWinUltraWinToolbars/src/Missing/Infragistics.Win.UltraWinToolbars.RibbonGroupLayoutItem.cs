namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonContainerLayoutItem
	{
		public virtual int GetKeyTipToolRowNumber(global::Infragistics.Win.UltraWinToolbars.ToolBase p0) {  return default(int); }
		public virtual void CalculateItemPositions() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemBase FindToolLayoutItem(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemBase); }
	}
}
