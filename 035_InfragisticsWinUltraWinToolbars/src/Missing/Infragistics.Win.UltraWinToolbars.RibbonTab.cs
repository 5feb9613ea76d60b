// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTab that they use and the part's own files do not hold, and
// the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTab : global::Infragistics.Shared.KeyedSubObjectBase, global::Infragistics.Win.UltraWinTabs.ITabItem
	{
		public virtual bool HasGroupSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupSettings GroupSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ContextualTabGroup ContextualTabGroup { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon Ribbon { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonItem GetFirstActivatableItem(bool p0) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonItem); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual bool HasSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonTabSettings Settings { get; set; }
		public static void AdjustAppearancePropertiesForTabOrientation(object tabOrientationResolved, global::System.Drawing.Color color1, global::System.Drawing.Color color2, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual void GetGroupsThatMatchMnemonic(char charCode, global::System.Collections.ArrayList groupsForThisMnemonic) {  }
		public virtual bool IsMnemonic(char charCode) {  return default(bool); }
		public virtual void GetToolsThatMatchMnemonic(char charCode, global::System.Collections.ArrayList toolsForThisMnemonic) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupCollection Groups { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonTabPageLayoutItem Layout { get; set; }
		public virtual int ScrollPosition { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup GetPreviousRibbonGroup(object p0, bool p1) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonGroup); }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup GetNextRibbonGroup(object p0, bool p1) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonGroup); }
		public RibbonTab(string p0) {  }
		public virtual string Caption { get; set; }
		public virtual bool VisibleResolved { get; set; }
		public virtual bool IsDefaultNonSelectedHotTrackedAppearance { get; set; }
		public virtual int Index { get; set; }
		public virtual int ContextualTabGroupIndex { get; set; }
		public static global::Infragistics.Win.AppearanceData ResolveTabFontAppearance(object selected, global::Infragistics.Win.UltraWinToolbars.RibbonTabSettings tabSetting, global::Infragistics.Win.AppStyling.UIRole uir, global::Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo) {  return default(global::Infragistics.Win.AppearanceData); }
		global::System.Windows.Forms.AccessibleObject global::Infragistics.Win.UltraWinTabs.ITabItem.AccessibilityObject { get { return default(global::System.Windows.Forms.AccessibleObject); } set { } }
		bool global::Infragistics.Win.UltraWinTabs.ITabItem.HotTrack { get { return default(bool); } set { } }
		bool global::Infragistics.Win.UltraWinTabs.ITabItem.Visible { get { return default(bool); } set { } }
		public virtual void HookupAllSubObjects() {  }
		public virtual void InvalidateGroupLayouts(bool invalidateItems) {  }
		public virtual bool Inherited { get; set; }
		public virtual void OnCustomizeModeBegin() {  }
		public virtual void OnCustomizeModeEnd() {  }
		public virtual void CloseAllOpenSubmenus() {  }
		public virtual void DirtyAllMetrics() {  }
		internal virtual global::Infragistics.Win.UltraWinToolbars.RibbonItem ProcessArrowKey(global::System.Windows.Forms.Keys keyCode, global::Infragistics.Win.UltraWinToolbars.RibbonItem itemWithFocus) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonItem); }
		internal virtual void SetNestedItemWithFocus(global::Infragistics.Win.UltraWinToolbars.RibbonItem newItemWithFocus, bool bringIntoView) {  }
		public enum AppearanceResolutionPhase
		{
			Active = 0,
			Final = 1,
			HotTrack = 2,
			HotTrackSelected = 3,
			Selected = 4,
			Tab = 5,
		}
	}
}
