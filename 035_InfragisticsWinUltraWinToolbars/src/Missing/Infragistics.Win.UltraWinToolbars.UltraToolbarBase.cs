// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarBase that they use and the part's own files do not hold,
// and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarBase : global::Infragistics.Shared.KeyedSubObjectBase
	{
		internal virtual global::System.Windows.Forms.AccessibleObject AccessibleParent { get { return default(global::System.Windows.Forms.AccessibleObject); } }
		internal virtual void AccessibilityNotifyClientsInternal(global::System.Windows.Forms.AccessibleEvents accEvent, int childID) {  }
		internal virtual bool AllowCustomizeResolved { get { return default(bool); } }
		internal virtual bool AreTransitionsEnabled { get { return default(bool); } }
		internal virtual bool BumpToolsWhenCustomizing { get { return default(bool); } }
		internal virtual bool CanBeDragged { get { return default(bool); } }
		internal virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase Clone() {  return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase); }
		internal virtual void CloseOpenSubmenuTools(global::Infragistics.Win.UltraWinToolbars.ToolBase excludeTool, bool delay) {  }
		internal void CloseOpenSubmenuTools(global::Infragistics.Win.UltraWinToolbars.ToolBase excludeTool) { this.CloseOpenSubmenuTools( excludeTool, false ); }
		internal virtual global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase CreateQuickCustomizeTool() {  return default(global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase); }
		internal virtual global::System.Collections.IComparer DefaultToolComparer { get { return default(global::System.Collections.IComparer); } }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolBase[] ExtraTools { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase[]); } }
		internal virtual bool FillEntireRowResolved { get { return default(bool); } }
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {  }
		internal virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase[] GetToolbarPickerRootToolbars() {  return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase[]); }
		internal virtual void InitializeFrom(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase toolbar) {  }
		protected virtual bool IsVisible { get { return default(bool); } }
		internal virtual global::System.Windows.Forms.AccessibleObject Navigate(global::System.Windows.Forms.AccessibleNavigation navdir) {  return default(global::System.Windows.Forms.AccessibleObject); }
		internal virtual void OnBeforeToolRemovedFromCollection(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection) {  }
		internal virtual void OnToolAddedToCollection(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection) {  }
		internal virtual int PaddingTopResolved { get { return default(int); } }
		internal virtual int PaddingBottomResolved { get { return default(int); } }
		internal virtual int PaddingLeftResolved { get { return default(int); } }
		internal virtual int PaddingRightResolved { get { return default(int); } }
		internal virtual int QuickCustomizeToolMinHeight { get { return default(int); } }
		public virtual void Reset() {  }
		internal virtual void ResolveDefaultAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		internal virtual bool RestrictToolToToolbarWidth { get { return default(bool); } }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolbarSettingsBase SettingsInternal { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolbarSettingsBase); } }
		internal virtual bool ShowQuickCustomizeTool { get { return default(bool); } }
		internal virtual bool ShowToolTipsResolved { get { return default(bool); } }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
		{
			get
			{
				global::Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection toolbars = this.PrimaryCollection as global::Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection;
				return toolbars != null ? toolbars.ToolbarsManager : null;
			}
		}
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolDisplayStyle ToolDisplayStyleResolved { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolDisplayStyle); } }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolbarType ToolbarType { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolbarType); } }
		internal virtual int ToolSpacingResolved { get { return default(int); } }
		internal virtual global::System.Type UIElementType { get { return default(global::System.Type); } }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		internal virtual bool UseLargeImagesResolved { get { return default(bool); } }
		internal virtual bool VisibleResolvedInternal { get { return default(bool); } }
		internal virtual void Initialize(object owner) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.QuickCustomizeTool QuickCustomizeTool { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar OwningTaskPaneToolbar { get; set; }
		public virtual bool VisibleResolved { get; set; }
		public virtual bool ToolsHaveBeenBumped { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase TearawayToolOwnerInternal { get; set; }
		public virtual bool ShowFloatingWindowCaption { get; set; }
		public virtual bool IsBumpedToolsToolbar { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase MainRootToolbar { get; set; }
		public UltraToolbarBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {  }
		protected UltraToolbarBase() { }
		protected UltraToolbarBase(string key) : base( key ) { }
		public partial class ToolbarToolRow
		{
			public virtual int GetToolOffset(global::Infragistics.Win.UltraWinToolbars.ToolBase qatTool) {  return default(int); }
			public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetToolAtOffset(int tabItemToolOffset, bool p1) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		}
		public partial class ToolbarAccessibleObject
		{
			public virtual string Name { get { return default(string); } set { } }
			public virtual global::System.Windows.Forms.AccessibleObject Parent { get { return default(global::System.Windows.Forms.AccessibleObject); } }
			public ToolbarAccessibleObject(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar quickAccessToolbar) {  }
		}
		public partial class ToolAreaInformation
		{
			public static global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase.ToolAreaInformation FromToolbar(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase TabItemToolbar, global::System.Drawing.Rectangle tabItemToolbarRect) {  return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase.ToolAreaInformation); }
			public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase.ToolbarMetrics ToolbarMetrics { get; set; }
		}
		public virtual bool AutoDropDownMode { get; set; }
		public virtual void CancelPendingSubmenuDropDowns() {  }
		public virtual bool IsMainMenuBarInternal { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase[] RootToolbars { get { return new global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase[] { this }; } }
		public virtual bool IsFloating { get; set; }
		public virtual bool IsVertical { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
	}
}
