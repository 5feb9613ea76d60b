// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbar that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbar
	{
		public virtual void Dispose() {  }
		public event global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChanged;
		public virtual bool Inherited { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase QuickCustomizeTool { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarToolsCollection Tools { get; set; }
		public virtual int CalcHeight(bool p0) {  return default(int); }
		public virtual int Width { get; set; }
		public virtual void AdjustToolWidths(int ribbonContainerExtent) {  }
		public virtual bool VisibleResolved { get; set; }
		public virtual int MinimumWidth { get; set; }
		public virtual bool ToolsHaveBeenBumped { get; set; }
		public virtual global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler { get; set; }
		public virtual void VerifyCanBeModified() {  }
		public virtual void NotifyPropChange(object location) {  }
		public virtual void HookupTools() {  }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
		public virtual bool ShouldSerializeAccessibleDescription() {  return default(bool); }
		public virtual bool ShouldSerializeAccessibleName() {  return default(bool); }
		public virtual bool ShouldSerializeTag() {  return default(bool); }
		public virtual bool ShouldSerializeKey() {  return default(bool); }
		public virtual string AccessibleName { get; set; }
		public virtual bool IsBumpedToolsToolbar { get; set; }
		public virtual object MainRootToolbar { get; set; }
	}
}
