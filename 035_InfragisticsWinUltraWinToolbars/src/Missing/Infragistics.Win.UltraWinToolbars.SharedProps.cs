// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.SharedProps that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SharedProps : global::Infragistics.Shared.SubObjectBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolsCollection ToolInstances { get { return this.toolInstances; } }
		private global::Infragistics.Win.UltraWinToolbars.ToolsCollection toolInstances = new global::Infragistics.Win.UltraWinToolbars.ToolsCollection();
		private bool visible = true;
		/// <summary>Whether the tool shows; a change is told to the tool's listeners (its dock area items).</summary>
		public virtual bool Visible
		{
			get { return this.visible; }
			set { if ( this.visible != value ) { this.visible = value; this.NotifyPropChange( global::Infragistics.Win.UltraWinToolbars.PropertyIds.Visible ); } }
		}
		public virtual bool ShouldSerializeVisible() {  return default(bool); }
		public virtual object GetExtraSharedProps(int extraSharedPropsIndex, object extraSharedPropsCount) {  return default(object); }
		private global::System.ComponentModel.EventHandlerList events;
		/// <summary>The handlers of the tool events, shared by every instance of the tool.</summary>
		public global::System.ComponentModel.EventHandlerList Events
		{
			get
			{
				if ( this.events == null )
					this.events = new global::System.ComponentModel.EventHandlerList();
				return this.events;
			}
		}
		public virtual string ShortcutString { get; set; }
		public virtual bool HasEvents { get { return this.events != null; } }
		public virtual string KeyTip { get; set; }
		public virtual bool ShouldSerializeMaxWidth() {  return default(bool); }
		public virtual int MaxWidth { get; set; }
		public virtual bool ShouldSerializeMinWidth() {  return default(bool); }
		public virtual int MinWidth { get; set; }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
		public virtual bool IsShortcutCustomized { get; set; }
		public virtual global::System.Windows.Forms.Shortcut CustomizedShortcut { get; set; }
		public virtual global::System.Windows.Forms.Shortcut Shortcut { get; set; }
		public virtual bool Spring { get; set; }
		public virtual string ToolTipTextFormatted { get; set; }
		public virtual bool ShouldSerializeToolTipText() {  return default(bool); }
		public virtual string ToolTipText { get; set; }
		public virtual string ToolTipTitle { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase RootTool { get; set; }
		public virtual string Category { get; set; }
		public virtual void BumpMetricsVersion() {  }
		public virtual global::Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue FormattedDescriptionOnMenu { get; set; }
		private bool enabled = true;
		/// <summary>Whether the tool can be used; a change is told to the tool's listeners.</summary>
		public virtual bool Enabled
		{
			get { return this.enabled; }
			set { if ( this.enabled != value ) { this.enabled = value; this.NotifyPropChange( global::Infragistics.Win.UltraWinToolbars.PropertyIds.Enabled ); } }
		}
		public virtual string AccessibleDescription { get; set; }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.SharedProps Clone(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  return default(global::Infragistics.Win.UltraWinToolbars.SharedProps); }
		public virtual void InitializeFrom(global::Infragistics.Win.UltraWinToolbars.SharedProps sharedProps) {  }
		public virtual string AccessibleName { get; set; }
		public virtual bool ShouldSerializeWidth() {  return default(bool); }
		public virtual int Width { get; set; }
		public virtual int Priority { get; set; }
		public virtual bool ShouldSerializeAccessibleRole() {  return default(bool); }
		public virtual global::System.Windows.Forms.AccessibleRole AccessibleRole { get; set; }
		public virtual bool AllowMultipleInstances { get; set; }
		public virtual bool ShouldSerializeCaption() {  return default(bool); }
		private string caption;
		/// <summary>The text of the tool; a change is told to the tool's listeners.</summary>
		public virtual string Caption
		{
			get { return this.caption; }
			set { if ( this.caption != value ) { this.caption = value; this.NotifyPropChange( global::Infragistics.Win.UltraWinToolbars.PropertyIds.Caption ); } }
		}
		public virtual bool ShouldSerializeCustomizerCaption() {  return default(bool); }
		public virtual string CustomizerCaption { get; set; }
		public virtual string CustomizerDescription { get; set; }
		public virtual bool ShouldSerializeDisplayStyle() {  return default(bool); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolDisplayStyle DisplayStyle { get; set; }
		public virtual void SetExtraSharedProps(object extraSharedProps, int extraSharedPropsIndex, object extraSharedPropsCount) {  }
		internal virtual void MergeAppearance(global::Infragistics.Win.UltraWinToolbars.ToolBase.AppearanceResolutionPhase phase, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool largeImages, bool onMenu, bool onToolbarItem, bool onRibbonGroup) {  }
	}
}
