namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsDockArea : System.Windows.Forms.Control, global::Infragistics.Win.IUltraControlElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement mainUIElement;
		public global::Infragistics.Win.ControlUIElementBase MainUIElement
		{
			get
			{
				if ( this.mainUIElement == null )
					this.mainUIElement = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement( this, false );
				return this.mainUIElement;
			}
		}
		public virtual bool IsRibbonVisibleInDockArea { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.DockedPosition DockedPosition { get; set; }
		public virtual dynamic DockRows { get; set; }
		public virtual bool OnlyShowToolbarListForTools { get; set; }
		public virtual object OwningMenuAgent { get; set; }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get; set; }
		public virtual bool ContainsResizingArea { get; set; }
		public virtual bool IsOutermostDockArea { get; set; }
		public virtual bool IsMdiParentMenuBarInDockArea { get; set; }
		public virtual bool DisplayDesignerButtons { get; set; }
		public virtual bool IgnoreNextMouseClick { get; set; }
		public virtual void AccessibilityNotifyClientsInternal(global::System.Windows.Forms.AccessibleEvents accEvent, int childID) {  }
		public virtual global::System.Windows.Forms.AccessibleObject NavigateToolbar(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar p0, global::System.Windows.Forms.AccessibleNavigation navdir) {  return default(global::System.Windows.Forms.AccessibleObject); }
		public virtual void RefreshDockAreaSize() {  }
		public virtual void MakeRoomJustClickedTool(global::Infragistics.Win.UltraWinToolbars.ToolBase ClonedFromTool) {  }
		public virtual void DirtyChildElements() {  }
	}
}
