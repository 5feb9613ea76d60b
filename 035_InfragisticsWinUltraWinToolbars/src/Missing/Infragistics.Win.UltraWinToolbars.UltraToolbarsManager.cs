// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarsManager that they use and the part's own files do not
// hold, and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class UltraToolbarsManager
	{
		global::Infragistics.Shared.UltraLicense global::Infragistics.Shared.IUltraLicensedComponent.License { get { return default(global::Infragistics.Shared.UltraLicense); } }
		void global::System.ComponentModel.ISupportInitialize.BeginInit() { this.initializing = true; }
		void global::System.ComponentModel.ISupportInitialize.EndInit() { this.initializing = false; this.OnToolbarsLayoutChanged(); }
		bool global::System.ComponentModel.IExtenderProvider.CanExtend(object extendee) {  return default(bool); }
		public static global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager FromContainer(global::System.Windows.Forms.Control parent) {  return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager); }
		/// <summary>Creates the manager.</summary>
		public UltraToolbarsManager() {  }
		/// <summary>Creates the manager and adds it to the container.</summary>
		public UltraToolbarsManager(global::System.ComponentModel.IContainer container) : this() { container.Add( this ); }
		private global::Infragistics.Win.UltraWinToolbars.ToolsCollection tools;
		/// <summary>The root tools: one per key, holding the shared properties of every instance.</summary>
		public global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools
		{
			get
			{
				if ( this.tools == null )
					this.tools = new global::Infragistics.Win.UltraWinToolbars.ToolsCollection( this );
				return this.tools;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection toolbars;
		/// <summary>The toolbars.</summary>
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection Toolbars
		{
			get
			{
				if ( this.toolbars == null )
					this.toolbars = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection( this );
				return this.toolbars;
			}
		}
		private global::System.Collections.ArrayList registeredDockAreas = new global::System.Collections.ArrayList();
		/// <summary>Registers a dock area that shows this manager's toolbars.</summary>
		internal void RegisterDockArea(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockArea)
		{
			if ( !this.registeredDockAreas.Contains( dockArea ) )
				this.registeredDockAreas.Add( dockArea );
		}
		internal void UnregisterDockArea(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockArea) { this.registeredDockAreas.Remove( dockArea ); }
		/// <summary>Lets the dock areas show the current toolbars and tools again.</summary>
		internal void OnToolbarsLayoutChanged()
		{
			foreach ( global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockArea in this.registeredDockAreas.ToArray() )
				dockArea.RebuildToolbars();
		}
		public static object NoneLiteral { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolbarStyle StyleResolved { get; set; }
		public virtual bool Customizing { get; set; }
		public virtual bool contextMenuShiftF10KeyPending { get; set; }
		public virtual void ClearRibbonItemWithFocus() {  }
		public virtual bool IsDesignMode { get; set; }
		public virtual bool IsCustomizeOptionEnabled(global::Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions option) {  return ( this.RuntimeCustomizationOptions & option ) != 0; }
		public virtual global::Infragistics.Win.UltraWinToolbars.DockAreaInfo DockAreaElementFromScreenPoint(global::System.Drawing.Point screenPoint) {  return default(global::Infragistics.Win.UltraWinToolbars.DockAreaInfo); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ToolFromPoint(global::System.Drawing.Point screenPoint) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		public virtual void ProcessPreMouseDown(ref global::System.Windows.Forms.Message msg) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ActiveTool { get; set; }
		public virtual bool HasRibbon { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon Ribbon { get; set; }
		public virtual bool EnforceOffice2007Resolution { get; set; }
		public virtual void HideToolTip() {  }
		public virtual bool altKeyPending { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarBeingDragged { get; set; }
		public virtual void OnDragToolbarMove() {  }
		public virtual bool AreKeyTipsShown { get; set; }
		public virtual bool ProcessEscapeKey(bool p0) {  return default(bool); }
		public virtual bool IsFormActiveInternal { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupControlBase CurrentPopupControl { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.PopupManager PopupManager
		{
			get
			{
				if ( this.popupManager == null )
					this.popupManager = new global::Infragistics.Win.UltraWinToolbars.PopupManager( this );
				return this.popupManager;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.PopupManager popupManager;
		public virtual object ToolOwnerWithCapture { get; set; }
		internal global::Infragistics.Win.UltraWinToolbars.ToolBase toolBeingEdited;
		public virtual bool TryProcessShortcut(int p0, global::System.Windows.Forms.Keys navModKeys) {  return default(bool); }
		public virtual bool ProcessNavigationKey(global::System.Windows.Forms.Keys keys, bool p1) {  return default(bool); }
		internal virtual bool hideKeyTipsOnF10KeyUp { get; set; }
		public virtual bool ToggleFirstMenuItemFocus() {  return default(bool); }
		public virtual bool ShouldKeyMessageBeEaten() {  return default(bool); }
		/// <summary>The tool whose editor is in edit mode, or null.</summary>
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ToolBeingEdited { get { return this.toolBeingEdited; } set { this.toolBeingEdited = value; } }
		public virtual bool ProcessMnemonic(char ch) {  return default(bool); }
		internal virtual object ObjectWithFocus { get; set; }
		public virtual object ToolbarBeingDragged { get; set; }
		public virtual object ToolBeingResized { get; set; }
		public virtual object ToolBeingDragged { get; set; }
		public virtual global::System.Windows.Forms.Control dockWithinContainer { get; set; }
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		internal virtual object HookSyncObject { get; set; }
		public virtual global::System.IntPtr hookHandle { get; set; }
		public virtual global::Infragistics.Win.NativeWindowMethods.HookProc hookCallBack { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.FormDisplayStyle FormDisplayStyleResolved { get; set; }
		public virtual void CheckIfFormSubclasserNeeded() {  }
		public virtual global::Infragistics.Win.SaveSettingsFormat saveSettingsFormat { get; set; }
		internal PersistedToolbarSettings Settings
		{
			get
			{
				if ( this.settings == null )
					this.settings = new PersistedToolbarSettings( this, this.SettingsKey );
				return this.settings;
			}
		}
		private PersistedToolbarSettings settings;
		internal global::Infragistics.Win.UltraWinToolbars.ToolbarSettings ToolbarSettings
		{
			get
			{
				if ( this.toolbarSettings == null )
					this.toolbarSettings = new global::Infragistics.Win.UltraWinToolbars.ToolbarSettings();
				return this.toolbarSettings;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.ToolbarSettings toolbarSettings;
		/// <summary>
		/// The toolbar layout saved in the user's application settings (binary or XML).
		/// </summary>
		internal class PersistedToolbarSettings : global::System.Configuration.ApplicationSettingsBase
		{
			public PersistedToolbarSettings(global::System.ComponentModel.IComponent owner, string settingsKey) : base( owner, settingsKey ) { }
			[global::System.Configuration.UserScopedSetting]
			public byte[] BinaryData { get { return (byte[])this["BinaryData"]; } set { this["BinaryData"] = value; } }
			[global::System.Configuration.UserScopedSetting]
			public string XmlData { get { return (string)this["XmlData"]; } set { this["XmlData"] = value; } }
		}
		public virtual void LoadFromBinary(global::System.IO.MemoryStream stream) {  }
		public virtual void LoadFromXml(global::System.IO.MemoryStream stream) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.SystemMenuTool CaptionSystemMenu { get { return this.captionSystemMenu; } }
		internal virtual global::Infragistics.Win.UltraWinToolbars.SystemMenuTool captionSystemMenu { get; set; }
		internal virtual bool isCaptionSystemMenuDirty { get; set; }
		internal virtual bool PreventMdiParentPaintProcessing { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.WmPaintEvents MdiParentInvalidationFlags { get; set; }
		/// <summary>Notes a paint message of the MDI parent after which it must be invalidated.</summary>
		internal void UpdateMdiParentInvalidationFlags(global::Infragistics.Win.UltraWinToolbars.WmPaintEvents paintEvent) { this.MdiParentInvalidationFlags |= paintEvent; }
		internal virtual bool updatingFormRegion { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.FormDisplayStyle currentFormDisplayStyle { get; set; }
		internal virtual int LastNCHitTestCode { get; set; }
		internal virtual bool IsApplicationActive { get; set; }
		internal virtual bool isInResize { get; set; }
		internal virtual void RefreshEnteredElementsOnDockAreas() {  }
		public virtual void SaveAsBinary(global::System.IO.MemoryStream stream, bool p1) {  }
		public virtual void SaveAsXml(global::System.IO.MemoryStream stream, bool p1) {  }
		public virtual bool saveSettings { get; set; }
		public virtual string settingsKey { get; set; }
		public virtual global::Infragistics.Win.AppearanceHolder dockAreaVerticalAppearanceHolder { get; set; }
		public virtual global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler { get; set; }
		public virtual global::Infragistics.Win.AppearancesCollection Appearances { get; set; }
		public virtual void NotifyPropChange(object dockAreaVerticalAppearance) {  }
		public virtual void InternalSetActiveTool(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, bool p1, object isToolInEditMode, bool p3) {  }
		public virtual void NotifyAccessibilityFocusChange() {  }
		public virtual bool Initialized { get; set; }
		public virtual void UpdateFormRegion() {  }
		public virtual global::System.Drawing.Image GetCustomizeBumped2007Bitmap(object toolbar) {  return default(global::System.Drawing.Image); }
		public virtual global::System.Drawing.Image GetCustomize2007Bitmap(object toolbar) {  return default(global::System.Drawing.Image); }
		public static object DefaultTransitionSettings { get; set; }
		public virtual bool containerSetOnAncestorForm { get; set; }
		public virtual void VerifyNotAlreadyManaged(global::System.Windows.Forms.Control @value) {  }
		public virtual bool DesignMode { get; set; }
		public virtual void UnhookFormEvents() {  }
		public virtual void DestroyDockingAreas() {  }
		public virtual void UnregisterDockWithinContainer() {  }
		public virtual bool IsFormRounded { get; set; }
		public virtual bool forceStandardDisplayStyle { get; set; }
		public virtual void SynchronizeFormBorderStyle(bool p0) {  }
		public virtual bool initializing { get; set; }
		public virtual void InitializeDockWithinContainer(global::System.Windows.Forms.Control @value)
		{
			this.dockWithinContainer = @value;
			if ( @value == null )
				return;
			foreach ( global::System.Windows.Forms.Control child in @value.Controls )
			{
				global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockArea = child as global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea;
				if ( dockArea != null && dockArea.ToolbarsManager == this )
					this.RegisterDockArea( dockArea );
			}
		}
		public virtual void CheckForFillControl(global::System.Windows.Forms.Control @value) {  }
		public virtual void CreateDockingAreas(global::System.Windows.Forms.Control @value) {  }
		public virtual void InitializeDockAreaToolbars() {  }
		public virtual void CheckIfMdiClientSubclasserNeeded(global::System.Windows.Forms.Form form) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon { get; set; }
		public virtual void AddMessageFilter() {  }
		public virtual void RemoveMessageFilter() {  }
		public virtual global::System.Type dockWithinContainerBaseType { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolbarFormBorderStyle CurrentToolbarFormBorderStyle { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.FormDisplayStyle formDisplayStyle { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolbarStyle cachedResolvedStyle { get; set; }
		internal virtual global::Infragistics.Win.MicrosoftColorTable MSColors
		{
			get
			{
				switch ( this.StyleResolved )
				{
					case global::Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003:
						return global::Infragistics.Win.Office2003ColorTable.Colors;
					case global::Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005:
						return global::Infragistics.Win.VisualStudio2005ColorTable.Colors;
					default:
						return null;
				}
			}
		}
		public virtual global::System.Windows.Forms.FormWindowState CurrentFormWindowState { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.Design.IToolbarCustomizer CustomizeDialog { get; set; }
		public virtual void ResolveDockAreaAppearance(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual void OnDrawToolResizeRect(global::System.Windows.Forms.Control control, ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		public virtual int floatingToolbarFadeDelay { get; set; }
		public virtual void CheckFloatingToolbarFadeTimerState() {  }
		public virtual bool hideToolbars { get; set; }
		public virtual void EvaluateToolbarVisibility() {  }
		public virtual object GetService(global::System.Type p0) {  return default(object); }
		public virtual bool IsToolbarBeingDragged(global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarBeingDragged) {  return default(bool); }
		public virtual void OnDragToolbarEnd() {  }
		public virtual void OnDragToolEnd() {  }
		public virtual void OnResizeToolEnd() {  }
		internal virtual global::Infragistics.Win.UltraWinToolbars.DropdownCloseupManager DropdownCloseupManager
		{
			get
			{
				if ( this.dropdownCloseupManager == null )
					this.dropdownCloseupManager = new global::Infragistics.Win.UltraWinToolbars.DropdownCloseupManager();
				return this.dropdownCloseupManager;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.DropdownCloseupManager dropdownCloseupManager;
		public virtual global::Infragistics.Win.AppearanceHolder horizontalToolbarGrabHandleAppearanceHolder { get; set; }
		public virtual global::System.Drawing.Color DefaultBackColor { get; set; }
		public static global::System.Drawing.Color LightenColor(object defaultBackColor) {  return default(global::System.Drawing.Color); }
		public virtual int horizontalToolbarGrabHandleWidth { get; set; }
		public virtual global::System.Windows.Forms.ImageList imageListSmall { get; set; }
		public virtual global::System.Windows.Forms.ImageList imageListLarge { get; set; }
		public virtual object UseLargeImagesOnMenuResolved { get; set; }
		public virtual global::System.Windows.Forms.ImageList GetImageList(object useLargeImagesOnMenuResolved) {  return default(global::System.Windows.Forms.ImageList); }
		public virtual object UseLargeImagesOnToolbarResolved { get; set; }
		public virtual global::System.Drawing.Size imageSizeLarge { get; set; }
		public virtual global::System.Windows.Forms.Cursor CustomizeToolResizeCursorNS { get; set; }
		public virtual global::System.Windows.Forms.Cursor CustomizeToolResizeCursorEW { get; set; }
		public virtual global::System.Drawing.Size imageSizeSmall { get; set; }
		public virtual bool IsMdiMerged { get; set; }
		public virtual bool UseLargeImagesOnMenu { get; set; }
		public virtual global::System.Drawing.Color imageTransparentColor { get; set; }
		public static object defaultImageTransparentColor { get; set; }
		public virtual bool lockToolbars { get; set; }
		public virtual bool mdiMergeable { get; set; }
		public virtual bool hasBeenMergedAtLeastOnce { get; set; }
		public virtual void InternalSetActiveTool(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, bool p1, bool p2) {  }
		public virtual bool AllowToolbarCaptureRelease { get; set; }
		public virtual bool ImmediateToolTipDisplayMode { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mdiParentManager { get; set; }
		public virtual bool Enabled { get; set; }
		public virtual void ShowToolbarListPopup(global::System.Drawing.Point point, global::Infragistics.Win.UltraWinToolbars.ToolBase toolBeingDragged, global::System.Windows.Forms.Control control) {  }
		internal static bool PointInToolResizeArea(global::Infragistics.Win.UltraWinToolbars.ToolResizeEdges toolResizeEdges, global::System.Drawing.Rectangle rect, global::System.Drawing.Point point) {  return default(bool); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ActiveMdiChildManager { get; set; }
		public virtual global::Infragistics.Win.MenuAnimationStyle menuAnimationStyle { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuSettings menuSettings { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MergedToolsCollection mergedTools { get; set; }
		public virtual bool IsInResize { get; set; }
		public virtual bool IsUpdating { get; set; }
		public virtual bool ShouldScaleImage(global::System.Drawing.Size size, global::System.Drawing.Size sizeResolved) {  return default(bool); }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolbarsManagerMetrics Metrics
		{
			get
			{
				if ( this.metrics == null )
					this.metrics = new global::Infragistics.Win.UltraWinToolbars.ToolbarsManagerMetrics();
				return this.metrics;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.ToolbarsManagerMetrics metrics;
		public virtual bool OwnerIsPopup(object owner) {  return default(bool); }
		public virtual void CloseAllOpenToolbarSubmenus() {  }
		public virtual void NotifyAccessibilityClients(global::System.Windows.Forms.AccessibleEvents eventId) {  }
		public virtual global::Infragistics.Win.Pager.UltraPagerContentControl GetToolbarPagerControl(global::Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar toolbar) {  return default(global::Infragistics.Win.Pager.UltraPagerContentControl); }
		public virtual global::System.Collections.Hashtable ToolbarPagerControlList
		{
			get
			{
				if ( this.toolbarPagerControlList == null )
					this.toolbarPagerControlList = new global::System.Collections.Hashtable();
				return this.toolbarPagerControlList;
			}
		}
		private global::System.Collections.Hashtable toolbarPagerControlList;
		public virtual bool ShowSystemMenu(bool p0) {  return default(bool); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase ToolBeingCustomized { get; set; }
		public virtual void DirtyChildElements() {  }
		public virtual global::Infragistics.Win.AppStyling.ComponentRole ComponentRole { get; set; }
		public virtual bool ShowToolTipsResolved { get; set; }
		public virtual global::Infragistics.Win.UIElement GetUIElement(global::System.Type p0, object owningToolbarInternal) {  return default(global::Infragistics.Win.UIElement); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea[] dockAreas
		{
			get
			{
				if ( this.dockAreasArray == null )
					this.dockAreasArray = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea[ 5 ];
				return this.dockAreasArray;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea[] dockAreasArray;
		public virtual bool IsDisposed { get; set; }
		public virtual global::Infragistics.Win.ToolTipDisplayStyle ToolTipDisplayStyle { get; set; }
		public virtual bool ShowShortcutsInToolTips { get; set; }
		internal virtual global::Infragistics.Win.ToolTip ToolTip
		{
			get
			{
				if ( this.toolTip == null )
					this.toolTip = new global::Infragistics.Win.ToolTip();
				return this.toolTip;
			}
		}
		private global::Infragistics.Win.ToolTip toolTip;
		public virtual bool RightAlignedMenusResolved { get; set; }
		public virtual bool Initializing { get; set; }
		public virtual void AddToolbarsToDockArea(object dockedPosition) {  }
		public virtual global::System.Collections.ArrayList cachedDockAreas { get; set; }
		public virtual object toolBeingDragged { get; set; }
		public virtual object toolDragPointInfo { get; set; }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolDragPointInfo ToolDragPointInfo { get { return this.toolDragPointInfo as global::Infragistics.Win.UltraWinToolbars.ToolDragPointInfo; } }
		public virtual bool HasMdiParentManagerBeenSet { get; set; }
		public virtual bool HasBeenMergedAtLeastOnce { get; set; }
		public virtual bool Office2007UICompatibility { get; set; }
		public virtual bool SupportsOffice2007ViewStyle { get; set; }
		public virtual void OnEnforceOffice2007ResolutionChanged() {  }
		public virtual void OnRibbonVisibleChanged() {  }
		public virtual bool ShouldDisplayInsertionPoint(global::Infragistics.Win.UltraWinToolbars.ToolBase associatedTool, global::Infragistics.Win.UIElement element) {  return default(bool); }
		public virtual object toolBeingResized { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea GetValidDockArea(object top) {  return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea); }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolbarTransitionAreas TransitionAreasResolved { get; set; }
		public virtual int ToolLayoutVersion { get; set; }
		public virtual bool DrawCaptionAsActive { get; set; }
		public virtual bool IsTabbedMdiChild { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.Design.IToolbarCustomizer customizeDialog { get; set; }
		public virtual bool customizing { get; set; }
		public virtual void RefreshStatusBar() {  }
		public virtual global::System.Collections.ArrayList FloatingWindows { get { return this.floatingWindows; } }
		private global::System.Collections.ArrayList floatingWindows = new global::System.Collections.ArrayList();
		public virtual void NotifyCustomizeModeChange() {  }
		public virtual object toolOwnerWithCapture { get; set; }
		private void OnActivationChanged(object sender, global::System.EventArgs e) {  }
		public event global::Infragistics.Win.MouseHookEventHandler MouseHook;
		private void OnMouseHookMessageReceived(object sender, global::System.EventArgs e) {  }
		public virtual int RoundedFormBorderWidth { get; set; }
		public virtual bool customizeDialogHasCapture { get; set; }
		public virtual void SetCustomizeDialogCapture(bool p0) {  }
		public virtual object toolBeingCustomized { get; set; }
		public virtual object menuItemBeingCustomized { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea[] GetDockAreas() {  return this.dockAreas; }
		public virtual global::System.Drawing.Size NewToolbarButtonSize { get; set; }
		public virtual global::System.Drawing.Size ShowRibbonButtonSize { get; set; }
		public virtual global::System.Drawing.Size ToggleOffice2007CompatibilityButtonSize { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase activeTool { get; set; }
		public virtual bool IsEditorOnActiveForm(object editor) {  return default(bool); }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase ToolbarWithCapture { get; set; }
		public virtual bool editorWantedLastKeyDown { get; set; }
		internal virtual void OnEditor_KeyDown(global::Infragistics.Win.EmbeddableEditorBase editor, global::System.Windows.Forms.KeyEventArgs e) {  }
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.EditorOwner editorOwner
		{
			get
			{
				if ( this.editorOwnerInstance == null )
					this.editorOwnerInstance = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.EditorOwner( this );
				return this.editorOwnerInstance;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.EditorOwner editorOwnerInstance;
		internal virtual void OnEditor_KeyPress(object editor, global::System.Windows.Forms.KeyPressEventArgs e) {  }
		public virtual global::Infragistics.Win.UIElement UIElementFromPoint(global::System.Drawing.Point point) {  return default(global::Infragistics.Win.UIElement); }
		internal virtual void OnEditor_KeyUp(global::Infragistics.Win.EmbeddableEditorBase editor, global::System.Windows.Forms.KeyEventArgs e) {  }
		internal virtual global::System.Drawing.Image GetCachedBitmap(global::Infragistics.Win.UltraWinToolbars.CachedBitmapIndex ribbonGroupDialogBoxLauncher) {  return default(global::System.Drawing.Image); }
		internal virtual global::Infragistics.Win.UltraWinToolbars.ToolResizeEdges ElementEdgeContainingPoint(global::Infragistics.Win.UIElement element, global::System.Drawing.Point point) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolResizeEdges); }
		public virtual global::Infragistics.Win.UIElementBorderWidths CalculateBorderWidths(global::Infragistics.Win.UIElementBorderStyle style, global::System.Windows.Forms.Border3DSide sides) {  return default(global::Infragistics.Win.UIElementBorderWidths); }
		public virtual bool UseFlatModeResolved { get; set; }
		private static void RegisterToolType(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager.ToolProvider toolProvider, object BUTTON_TOOLID, string p2, string p3, bool p4) {  }
		public virtual global::System.Windows.Forms.AccessibleObject CreateAccessibilityInstance(object p0) {  return default(global::System.Windows.Forms.AccessibleObject); }
		public virtual bool IsNonOffice2000Style { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea GetToolbarDockArea(object owningToolbarInternal) {  return default(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea); }
		public virtual bool LeftButtonDownOnMenuItem { get; set; }
		public virtual global::System.Drawing.Size MeasureString(ref global::Infragistics.Win.AppearanceData defaultToolAppearanceData, object p1, string p2, bool p3, global::System.Drawing.Text.HotkeyPrefix hotkeyPrefix) {  return default(global::System.Drawing.Size); }
		public virtual global::System.Drawing.Size MeasureString(ref global::Infragistics.Win.AppearanceData appearance, global::System.Drawing.Font font, string stringToMeasure, object isVertical, global::System.Drawing.Text.HotkeyPrefix hotkeyPrefix, global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  return default(global::System.Drawing.Size); }
		public virtual bool ThemesActive { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject GetFocusedAccessibleObject() {  return default(global::System.Windows.Forms.AccessibleObject); }
		public virtual void ResolvePopupItemAppearance(object p0, global::Infragistics.Win.AppStyling.UIRole role, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool drawAsActive, global::Infragistics.Win.UltraWinToolbars.MenuItemBase menuItem) {  }
		public virtual void ResolveToolbarAppearance(object owningToolbarInternal, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual bool CanCustomizerAffectRibbon { get; set; }
		public virtual void BeginUpdate() {  }
		public virtual void EndUpdate() {  }
		public virtual object ToolWithFocus { get; set; }
		public virtual bool UsePageIndicatorGlyphs { get; set; }
		public virtual object DockedAppearance { get; set; }
		public virtual bool DrawInsertionPointAtFarEnd { get; set; }
		public virtual bool IsSharedToolEditor(global::Infragistics.Win.EmbeddableEditorBase editor) {  return default(bool); }
		public virtual void HookEditorEvents(global::Infragistics.Win.EmbeddableEditorBase editor) {  }
		public virtual void UnhookEditorEvents(global::Infragistics.Win.EmbeddableEditorBase editor) {  }
		public virtual bool IsInBeforeExitEditMode { get; set; }
		public virtual bool IsForceExitRequested { get; set; }
		public virtual bool IsToolExitingEditMode { get; set; }
		public virtual void HideToolTip(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  }
		public virtual global::System.Drawing.Imaging.ColorMap[] GetTransparentColorMapTable(object image, bool isOnToolbar) {  return default(global::System.Drawing.Imaging.ColorMap[]); }
		public virtual bool AlwaysShowMenusExpandedResolved { get; set; }
		public virtual global::System.Drawing.Color DefaultForeColor { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.FloatingToolbarWindowBase GetFloatingWindow(global::Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar) {  return default(global::Infragistics.Win.UltraWinToolbars.FloatingToolbarWindowBase); }
		public virtual bool IsToolbarListMenuAgentOpen { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject GetSelectedAccessibleObject() {  return default(global::System.Windows.Forms.AccessibleObject); }
		bool global::Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner.AllowDuplicateKeysInCollection(global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection) {  return default(bool); }
		bool global::Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner.CloneToolsWhenAddedToCollection(global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection) {  return default(bool); }
		bool global::Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner.CanAddTool(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection) {  return default(bool); }
		void global::Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner.OnToolRemovedFromCollection(global::Infragistics.Win.UltraWinToolbars.ToolBase tool, global::Infragistics.Win.UltraWinToolbars.ToolsCollectionBase toolsCollection) {  }
		public virtual string QatCustomizeHeader { get; set; }
		public virtual string QatQuickCustomizeToolTipBumped { get; set; }
		public virtual string QatQuickCustomizeToolTip { get; set; }
		public virtual global::System.Drawing.Image GetArrowBitmap(object down, object arrowSize) {  return default(global::System.Drawing.Image); }
		public virtual object RibbonGroupWithCapture { get; set; }
		public virtual void ResolvePopupAppearance(object p0, global::Infragistics.Win.AppStyling.UIRole uIRole, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.MdiParentMainMenuBar MdiParentMainMenuBar { get; set; }
		partial class EditorOwner
		{
			/// <summary>The tool in edit mode raises ToolKeyDown.</summary>
			internal void RaiseKeyDown(global::System.Windows.Forms.KeyEventArgs e)
			{
				global::Infragistics.Win.UltraWinToolbars.ToolBase tool = this.toolbarsManager.ActiveTool;
				if ( tool != null )
					tool.OnToolKeyDown( new global::Infragistics.Win.UltraWinToolbars.ToolKeyEventArgs( tool, e ) );
			}
			/// <summary>The tool in edit mode raises ToolKeyPress.</summary>
			internal void RaiseKeyPress(global::System.Windows.Forms.KeyPressEventArgs e)
			{
				global::Infragistics.Win.UltraWinToolbars.ToolBase tool = this.toolbarsManager.ActiveTool;
				if ( tool != null )
					tool.OnToolKeyPress( new global::Infragistics.Win.UltraWinToolbars.ToolKeyPressEventArgs( tool, e ) );
			}
			/// <summary>The tool in edit mode raises ToolKeyUp.</summary>
			internal void RaiseKeyUp(global::System.Windows.Forms.KeyEventArgs e)
			{
				global::Infragistics.Win.UltraWinToolbars.ToolBase tool = this.toolbarsManager.ActiveTool;
				if ( tool != null )
					tool.OnToolKeyUp( new global::Infragistics.Win.UltraWinToolbars.ToolKeyEventArgs( tool, e ) );
			}
			public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetTool(object ownerContext) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		}
		partial class ToolProvider
		{
			internal virtual object BUTTON_TOOLID { get; set; }
			internal virtual object COMBOBOX_TOOLID { get; set; }
			internal virtual object CONTROLCONTAINER_TOOLID { get; set; }
			internal virtual object FONTLIST_TOOLID { get; set; }
			internal virtual object LABEL_TOOLID { get; set; }
			internal virtual object LIST_TOOLID { get; set; }
			internal virtual object MDIWINDOWLIST_TOOLID { get; set; }
			internal virtual object POPUPCOLORLIST_TOOLID { get; set; }
			internal virtual object POPUPCONTROLCONTAINER_TOOLID { get; set; }
			internal virtual object POPUPMENU_TOOLID { get; set; }
			internal virtual object STATEBUTTON_TOOLID { get; set; }
			internal virtual object TEXTBOX_TOOLID { get; set; }
			internal virtual object TASKPANE_TOOLID { get; set; }
			internal virtual object PROGRESSBAR_TOOLID { get; set; }
			internal virtual object MASKEDEDIT_TOOLID { get; set; }
			internal virtual object POPUPGALLERY_TOOLID { get; set; }
		}
		partial class FormSubClasser
		{
			public virtual bool active { get; set; }
			public virtual bool correctFormSizeInNCCalcSize { get; set; }
			public virtual bool correctFormSizeInWindowPosChanging { get; set; }
			public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager { get; set; }
			public virtual int correctFormSizeInWindowPosChangingCount { get; set; }
			public virtual int performAutoScaleBaseSizeCheckCount { get; set; }
			public virtual global::System.Windows.Forms.Form form { get; set; }
			public virtual bool assignHandleNeeded { get; set; }
		}
	}
}
