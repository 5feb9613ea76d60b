namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbar : global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase
	{
		public virtual object TearawayToolOwner { get; set; }
		public virtual void RemoveRootPopupGroupTool(bool p0) {  }
		public virtual void CloseOpenSubmenuTools(object p0) {  }
		public virtual bool VisibleResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetRootPopupTool() {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
	}
}
