// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroup that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroup : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get; set; }
		public virtual bool IsHotTrackResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonTab Tab { get; set; }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRoleCollapsed { get; set; }
		public virtual bool IsGroupPopupOpen { get; set; }
		public virtual bool IsGroupPopupOpening { get; set; }
		public virtual object OwningPopupTool { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetRootPopupTool() {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbar UnderlyingGroup { get; set; }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRoleCaption { get; set; }
		public virtual bool HasSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupSettings Settings { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject DialogBoxLauncherAccessiblilityObject { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject RibbonGroupButtonAccessiblilityObject { get; set; }
		public virtual void InvalidateDialogBoxLauncher() {  }
		public virtual void InvalidateElements() {  }
		public virtual void SetDialogBoxLauncherForceMouseOver(bool p0) {  }
		public virtual void SetDropDownButtonForceMouseOver(bool p0) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent GroupMenuAgent { get; set; }
		public virtual void BringIntoView() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual object GetPopupGroupKey() {  return default(object); }
		public virtual void HookUpDeserializedPopupGroup(global::Infragistics.Win.UltraWinToolbars.PopupRibbonGroupTool groupTool) {  }
		public virtual void DropDown() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem Layout { get; set; }
		public virtual bool IsDialogBoxLauncherActivatable { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem GetCurrentToolLayout(bool p0) {  return default(global::Infragistics.Win.UltraWinToolbars.RibbonGroupLayoutItem); }
		public virtual int GetKeyTipCenterLine(object p0) {  return default(int); }
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon Ribbon { get; set; }
		public virtual void CloseAllOpenSubmenus(object p0, bool p1) {  }
		public virtual string Caption { get; set; }
		public virtual bool IsDialogBoxLauncherVisible { get; set; }
		public virtual bool CanHotTrack { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject RibbonGroupAccessiblilityObject { get; set; }
		internal virtual void SetNestedItemWithFocus(global::Infragistics.Win.UltraWinToolbars.RibbonItem newItemWithFocus, bool bringIntoView) {  }
		public virtual bool Visible { get; set; }
		public virtual global::Infragistics.Win.UIElement DropDownButtonUIElement { get; set; }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
	}
}
