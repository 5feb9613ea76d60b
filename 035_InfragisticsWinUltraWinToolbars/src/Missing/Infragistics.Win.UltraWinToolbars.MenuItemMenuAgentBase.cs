// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuItemMenuAgentBase : global::Infragistics.Win.UltraWinToolbars.MenuAgentBase
	{
		protected internal virtual bool CanResize { get { return default(bool); } }
		protected internal virtual global::System.Windows.Forms.ImageList GetImageList(object context) {  return default(global::System.Windows.Forms.ImageList); }
		protected internal virtual global::Infragistics.Win.UltraWinToolbars.PopupControlBase GetPopupControl() {  return default(global::Infragistics.Win.UltraWinToolbars.PopupControlBase); }
		protected internal virtual bool HideNonRecentlyUsedItems { get { return default(bool); } }
		protected internal virtual bool IsMenuAnimationActive { get { return default(bool); } }
		protected internal virtual bool OkToDropDown { get { return default(bool); } }
		protected internal virtual void OnPopupClosed(object sender, global::System.EventArgs e) {  }
		protected internal virtual bool ProcessNavigationKey(global::System.Windows.Forms.Keys keyCode) {  return default(bool); }
		protected internal virtual void ResolveMenuAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, object context) {  }
		protected internal virtual bool ShouldShowAddRemoveCheckColumn(object context) {  return default(bool); }
		protected internal virtual bool ShouldShowImages(object context) {  return default(bool); }
		protected virtual bool ShowSupplementalDropShadows { get { return default(bool); } }
		public MenuItemMenuAgentBase(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager) {  }
		protected MenuItemMenuAgentBase() { }
	}
}
