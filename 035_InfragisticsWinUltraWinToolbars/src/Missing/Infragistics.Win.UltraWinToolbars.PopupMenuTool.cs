// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupMenuTool that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupMenuTool : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		internal protected virtual bool AllowPopupStyle(global::Infragistics.Win.UltraWinToolbars.PopupStyle popupStyle) {  return default(bool); }
		internal virtual bool CalculateDropDownInfo(out global::System.Windows.Forms.Control dropDownOwner, out global::System.Drawing.Point dropDownPoint, out global::System.Drawing.Rectangle rectInScreenCoordinates, out global::Infragistics.Win.DropDownPosition dropDownPosition, out bool rightAligned) { dropDownOwner = default(global::System.Windows.Forms.Control); dropDownPoint = default(global::System.Drawing.Point); rectInScreenCoordinates = default(global::System.Drawing.Rectangle); dropDownPosition = default(global::Infragistics.Win.DropDownPosition); rightAligned = default(bool); return default(bool); }
		internal virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase CreateMenuAgent() {  return default(global::Infragistics.Win.UltraWinToolbars.MenuAgentBase); }
		protected virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolSize DefaultPreferredSizeOnRibbon { get { return default(global::Infragistics.Win.UltraWinToolbars.RibbonToolSize); } }
		internal virtual global::Infragistics.Win.SplitMonitorAction DefaultSplitMonitorAction { get { return default(global::Infragistics.Win.SplitMonitorAction); } }
		internal virtual global::Infragistics.Win.AppStyling.UIRole MenuUIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		protected virtual void OnObjectPropChanged(global::Infragistics.Shared.PropChangeInfo propChange) {  }
		internal virtual void OnToolbarsManagerInitialized() {  }
		internal virtual void PopulateMenuItems(global::Infragistics.Win.UltraWinToolbars.MenuAgentBase menuAgent, global::Infragistics.Win.UltraWinToolbars.MenuItemBase[] oldMenuItems) {  }
		protected internal virtual global::Infragistics.Win.UltraWinToolbars.ToolBase.ToolSizeInfo PreferredRibbonToolSizeInfo { get { return default(global::Infragistics.Win.UltraWinToolbars.ToolBase.ToolSizeInfo); } }
		internal protected virtual global::Infragistics.Win.UltraWinToolbars.PopupStyle ResolvePopupStyle(global::Infragistics.Win.UltraWinToolbars.PopupStyle popupStyle) {  return default(global::Infragistics.Win.UltraWinToolbars.PopupStyle); }
		public virtual void OnSetUnderlyingTool(global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool) {  }
		public virtual bool HasToolsCollectionBeenCreated { get; set; }
		public virtual void HookupToolsSharedProps() {  }
		public virtual bool DisplayDropDownArrowSegmented { get; set; }
		public PopupMenuTool(string key) : base( key ) {  }
		public PopupMenuTool(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {  }
		public virtual bool AllowTearaway { get; set; }
		private global::Infragistics.Win.UltraWinToolbars.ToolsCollection tools;
		/// <summary>The tool instances on the menu.</summary>
		public global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools
		{
			get
			{
				if ( this.tools == null )
					this.tools = new global::Infragistics.Win.UltraWinToolbars.ToolsCollection( this );
				return this.tools;
			}
		}
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase MenuAgent { get; set; }
		public virtual bool IsMdiChildMenu { get; set; }
		public virtual bool IsMenuAgentCreated { get; set; }
		public virtual bool IsOpen { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuSettingsResolved SettingsResolved { get { if ( this.settingsResolved == null ) this.settingsResolved = new global::Infragistics.Win.UltraWinToolbars.MenuSettingsResolved( this ); return this.settingsResolved; } }
		private global::Infragistics.Win.UltraWinToolbars.MenuSettingsResolved settingsResolved;
		protected PopupMenuTool() { }
		public virtual void BringIntoView(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  }
	}
}
