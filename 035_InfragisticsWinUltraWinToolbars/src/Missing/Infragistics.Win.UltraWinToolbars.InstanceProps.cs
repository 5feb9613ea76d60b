// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.InstanceProps that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class InstanceProps : global::Infragistics.Shared.SubObjectBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual bool ShouldSerializeButtonGroup() {  return default(bool); }
		public virtual global::Infragistics.Win.DefaultableBoolean Visible { get; set; }
		public virtual bool ShouldSerializeVisible() {  return default(bool); }
		public virtual string KeyTip { get; set; }
		public virtual bool ShouldSerializeMaxWidth() {  return default(bool); }
		public virtual int MaxWidth { get; set; }
		public virtual bool ShouldSerializeMinWidth() {  return default(bool); }
		public virtual int MinWidth { get; set; }
		public virtual bool RecentlyUsed { get; set; }
		public virtual bool ShouldSerializeSpring() {  return default(bool); }
		public virtual global::Infragistics.Win.DefaultableBoolean Spring { get; set; }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.InstanceProps Clone(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  return default(global::Infragistics.Win.UltraWinToolbars.InstanceProps); }
		public virtual void InitializeFrom(global::Infragistics.Win.UltraWinToolbars.InstanceProps instanceProps) {  }
		public virtual void Reset() {  }
		public virtual bool ShouldSerializeWidth() {  return default(bool); }
		public virtual int Width { get; set; }
		public virtual bool ShouldSerializeCaption() {  return default(bool); }
		public virtual string Caption { get; set; }
		public virtual bool ShouldSerializeDisplayStyle() {  return default(bool); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolDisplayStyle DisplayStyle { get; set; }
		public InstanceProps(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) { this.Tool = toolBase; }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual bool IsFirstInGroup { get; set; }
		internal virtual void MergeAppearance(global::Infragistics.Win.UltraWinToolbars.ToolBase.AppearanceResolutionPhase phase, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool largeImages, bool onMenu, bool onToolbarItem, bool onRibbonGroup) {  }
	}
}
