// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolBase that they use and the part's own files do not hold, and the
// types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class ToolBase
	{
		protected internal virtual global::System.Windows.Forms.AccessibleStates AccessibleState { get { return default(global::System.Windows.Forms.AccessibleStates); } }
		protected internal virtual bool CanSetDisplayStyle { get { return default(bool); } }
		protected internal virtual bool IsVisibleOnRibbonGroup { get { return default(bool); } }
		protected internal virtual int AccessibleChildCount { get { return default(int); } }
		public virtual bool CanActivate { get { return default(bool); } }
		protected internal virtual bool CanSetToolWidth { get { return default(bool); } }
		public virtual global::System.Windows.Forms.Control Control { get { return default(global::System.Windows.Forms.Control); } set { } }
		protected internal virtual string DefaultCaption { get { return default(string); } }
		protected internal virtual bool DefaultAllowMultipleInstances { get { return default(bool); } }
		protected internal virtual global::System.Drawing.Color DefaultBackColor { get { return default(global::System.Drawing.Color); } }
		protected internal virtual global::System.Drawing.Color DefaultForeColor { get { return default(global::System.Drawing.Color); } }
		protected internal virtual global::System.Drawing.Image DefaultImage { get { return default(global::System.Drawing.Image); } }
		protected internal virtual bool DefaultInstanceDisplaysImageOnMenus { get { return default(bool); } }
		protected internal virtual bool DefaultInstanceDisplaysImageOnToolbars { get { return default(bool); } }
		protected internal virtual bool DefaultInstanceDisplaysTextOnMenus { get { return default(bool); } }
		protected internal virtual bool DefaultInstanceDisplaysTextOnToolbars { get { return default(bool); } }
		protected internal virtual bool DefaultIsFirstInGroup { get { return default(bool); } }
		protected internal virtual global::Infragistics.Win.HAlign DefaultTextHAlign { get { return default(global::Infragistics.Win.HAlign); } }
		internal virtual string DefaultToolTipText { get { return default(string); } }
		protected internal virtual global::Infragistics.Win.EmbeddableEditorBase Editor { get { return default(global::Infragistics.Win.EmbeddableEditorBase); } }
		protected internal virtual global::System.Type EditType { get { return default(global::System.Type); } }
		protected internal virtual object EditValue { get { return default(object); } set { } }
		protected internal virtual void InternalSetToolWithContainedControl(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
		public virtual bool IsControlContainer { get { return default(bool); } }
		protected internal virtual bool IsContainedControlShared { get { return default(bool); } }
		protected internal virtual bool IsEditValueNullable { get { return default(bool); } }
		protected internal virtual bool IsPressed { get { return default(bool); } }
		protected internal virtual bool IsVisibleOnMenus { get { return default(bool); } }
		protected internal virtual bool IsVisibleOnToolbars { get { return default(bool); } }
		protected internal virtual bool IsVisibleOnVerticalToolbars { get { return default(bool); } }
		public virtual bool ShouldDisplayToolTip { get { return default(bool); } }
		public virtual bool InstanceDisplaysText { get; set; }
		public virtual bool InstanceDisplaysImage { get; set; }
		public virtual bool IsVertical { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolBase.ToolSizeInfo CurrentToolSizeInfo { get; set; }
		public virtual global::Infragistics.Win.TextPlacement CaptionPlacement { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase OwningToolbarInternal { get; set; }
		public virtual bool IsToolInEditMode { get; set; }
		public virtual bool OwnerIsToolbarInternal { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupToolBase PopupTool { get; set; }
		public virtual int AccessibleChildCountInternal { get; set; }
		public virtual bool OwnerIsMenuInternal { get; set; }
		public virtual global::System.Windows.Forms.AccessibleRole DefaultAccessibleRoleInternal { get; set; }
		public virtual string DefaultActionInternal { get; set; }
		public virtual bool IsMdiMergeTool { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolTypeID UnderlyingToolTypeID { get; set; }
		public virtual bool IsLargeRibbonTool { get; set; }
		public virtual void SetToolWithContainedControl(bool p0, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockArea) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase UnderlyingToolRaw { get; set; }
		internal virtual bool RequiresOffice2007Support { get { return false; } }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolBase.LargeRibbonButtonTextInfoCache LargeRibbonButtonTextInfo { get; set; }
		internal virtual object OwnerInternal { get; set; }
		protected virtual int ExtraSharedPropsCount { get { return 0; } }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolSize PreferredSizeOnRibbonResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonToolSize MinimumSizeOnRibbonResolved { get; set; }
		public virtual bool CanAddToQuickAccessToolbar { get; set; }
		public virtual bool IsSpecialTool { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.SettingsBase OwnerSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManagerInControl { get; set; }
		public virtual global::Infragistics.Win.AppStyling.UIRole OwnerUIRoleInternal { get; set; }
		public virtual object ParentCollectionOwner { get; set; }
		public virtual string KeyboardShortcut { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupMenuTool OwningMenuInternal { get; set; }
		protected internal virtual string AccessibleValue { get { return null; } set { } }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ToolWithCustomizeSettings { get; set; }
		public virtual bool IsToolWithCustomizeSettings { get; set; }
		public virtual bool UseLargeImagesOnMenuResolved { get; set; }
		public virtual bool UseLargeImagesOnToolbarResolved { get; set; }
		public virtual bool UseVerticalInsertionBar { get; set; }
		public virtual object IsTextRotated { get; set; }
		public virtual int SpringWidth { get; set; }
		public virtual int OwnerOccurrence { get; set; }
		public virtual string KeyTipResolvedInternal { get; set; }
		protected ToolBase() { }
		public virtual bool IsOpen { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase MenuAgent { get; set; }
		public partial class ToolSharedProps
		{
			private global::System.ComponentModel.EventHandlerList events;
			public virtual global::System.ComponentModel.EventHandlerList Events
			{
				get
				{
					if ( this.events == null )
						this.events = new global::System.ComponentModel.EventHandlerList();
					return this.events;
				}
			}
			public virtual global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool RootTool { get; set; }
			public virtual global::System.Collections.ArrayList ToolInstances { get; set; }
			public virtual bool HasEvents { get; set; }
		}
		partial class ToolAccessibleObject
		{
			public virtual global::System.Windows.Forms.AccessibleObject AccessibleObject { get; set; }
		}
	}
}
