// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase that they use and the part's own files do not
// hold.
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
