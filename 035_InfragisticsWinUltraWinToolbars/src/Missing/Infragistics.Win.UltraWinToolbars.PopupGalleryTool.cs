// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupGalleryTool that they use and the part's own files do not hold,
// and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class PopupGalleryTool
	{
		public virtual bool IsSameLogicalTool(object galleryTool) {  return default(bool); }
		public virtual bool IsActiveTool { get; set; }
		public virtual bool IsOpen { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual void DropDown(bool delay) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase.ToolSharedProps SharedProps { get; set; }
		public event global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChanged;
		public virtual bool OwnerIsRibbonGroup { get; set; }
		public virtual string Key { get; set; }
		public virtual void InitializeMenuAgent(global::Infragistics.Win.UltraWinToolbars.PopupGalleryAgent menuAgent) {  }
		public virtual bool HasInstanceProps { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.InstanceProps InstanceProps { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup OwningRibbonGroup { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManagerInControl { get; set; }
		public virtual bool IsRootTool { get; set; }
		public virtual object PrimaryCollection { get; set; }
		public virtual void DirtyMetrics() {  }
		public virtual bool IsVertical { get; set; }
		public virtual void VerifyCanBeModified() {  }
		public virtual bool IsSerializing { get; set; }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
		public virtual void RefreshDropDownContents() {  }
		private global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool.GalleryToolExtraSharedProps GetExtraSharedProps(object extraSharedPropsCount) {  return default(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool.GalleryToolExtraSharedProps); }
		private void SetExtraSharedProps(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool.GalleryToolExtraSharedProps extraSharedProps, object extraSharedPropsCount) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools { get; set; }
		public virtual void CallNotifyPropChange(object items, global::Infragistics.Shared.PropChangeInfo propChange) {  }
		public virtual void CallNotifyPropChange(object activationActionDelay) {  }
		partial class DropDownFilterBarAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject AccessibleObject { get; set; }
		}
		partial class GalleryToolExtraSharedProps
		{
		}
	}
}
