using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinTabs;



namespace Infragistics.Win.UltraWinToolbars
{
    #region Ribbon

    public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{
		#region Properties

		/// <summary>
		/// Returns true if the TabAreaAppearance should be serialized.
		/// </summary>
		protected bool ShouldSerializeTabAreaAppearance()
		{
			// This uses the appearance slot at index 1. Index 0 is used by every
			// RibbonAreaAppearance member, and PropertyIds.RibbonAreaAppearance is the first entry
			// of AppearanceManagerPropIds.
			return this.AppearanceManager.ShouldSerializeAppearance( 1 );
		}

		/// <summary>
		/// Resets the TabAreaAppearance object.
		/// </summary>
		public void ResetTabAreaAppearance()
		{
			this.AppearanceManager.ResetAppearance( 1 );
		}
		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [LocalizedDescription("LD_Ribbon_P_RibbonAreaAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase RibbonAreaAppearance
		{
			get
			{
				return this.AppearanceManager.GetAppearance( 0 );
			}
			set
			{
				this.AppearanceManager.SetAppearance( 0, value );
			}
		}
		
        /// <summary>
        /// Returns true if a RibbonAreaAppearance object has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public bool HasRibbonAreaAppearance
		{
			get 
			{
				return this.AppearanceManager.HasAppearance( 0 );
			}
		}

		/// <summary>
		/// Returns true if the <see cref="RibbonAreaAppearance"/> should be serialized.
		/// </summary>
		protected bool ShouldSerializeRibbonAreaAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( 0 );
		}

		/// <summary>
		/// Resets the RibbonAreaAppearance object.
		/// </summary>
		public void ResetRibbonAreaAppearance()
		{
			this.AppearanceManager.ResetAppearance( 0 );
		}

		/// <summary>
		/// Returns/sets the selected tab of the ribbon.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public RibbonTab SelectedTab
		{
			get
			{
				return this.selectedTab;
			}
			set
			{
				// Null is allowed and clears the selection. A tab owned by another ribbon is
				// rejected before any state changes.
				if ( null != value && value.Ribbon != this )
					throw new ArgumentException( SR.GetString( "RibbonTab_TabMemberOfDifferentRibbon" ) );

				// Assigning the current tab again does nothing.
				if ( value != this.SelectedTab )
					this.SetSelectedTab( value, false );
			}
		}
		
		/// <summary>
		/// Returns the collection of tabs in the ribbon.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Ribbon_P_Tabs")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RibbonTabCollection Tabs
		{
			get
			{
				// The collection is created once and its change handler is attached only at that
				// point, so changes inside it reach this ribbon.
				if ( null == this.tabs )
				{
					this.tabs = new RibbonTabCollection(this);
					this.tabs.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				
				return this.tabs;
			}
		}

		/// <summary>
		/// Returns true if associated Tabs collection is not empty. It is usually
		/// not empty if Tabs were added either programatically or at design-time
		/// using the tab designer.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeTabs()
		{
			// The field is read directly so that asking about serialization does not create an
			// empty collection.
			return null != this.tabs && this.tabs.Count > 0;
		}

		/// <summary>
		/// Resets the associated Tabs collection.
		/// </summary>
		public void ResetTabs()
		{
			if ( this.IsDesignMode && this.hasInheritedTabs )
			{
				// This runs only in design mode with inherited tabs, and it expects the tabs
				// collection to exist. Only tabs that are not inherited are removed. The loop
				// walks backwards so each RemoveAt shifts only indices that were already visited.
				for ( int i = this.tabs.Count - 1; i >= 0; i-- )
				{
					if ( !this.tabs[i].Inherited )
						this.tabs.RemoveAt( i );
				}
				return;
			}
			
			if ( null != this.tabs )
				this.tabs.Clear();
		}

		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Ribbon_P_TabSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonTabSettings TabSettings
		{
			get
			{
				if ( null == this.tabSettings )
				{
					this.tabSettings = new RibbonTabSettings( this );
					// The handler is attached once, when the settings object is created.
					this.tabSettings.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				return this.tabSettings;
			}
		}

		/// <summary>
		/// Returns true if the object has a TabSettings object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasTabSettings
		{
			get { return null != this.tabSettings; }
		}
		public bool ShouldSerializeTabSettings()
		{
			// This reads the field, so no settings object is created just to answer.
			return null != this.tabSettings && this.tabSettings.ShouldSerialize();
		}
		public void ResetTabSettings()
		{
			if ( null != this.tabSettings)
			this.tabSettings.Reset();
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.toolbarsManager; }
		}

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Ribbon_P_Visible")]
		[DefaultValue(false)]
		public bool Visible 
		{
			get 
			{
				return this.visible;
			}
			set
			{
				if ( value != this.visible )
				{
					// The value is captured before the change so it can be compared after the
					// visible flag and metrics are updated. When there is no toolbars manager,
					// both readings are false.
					bool initialEnforceOffice2007ResolutionValue = this.toolbarsManager != null ? this.toolbarsManager.EnforceOffice2007Resolution : false;

					// A merged or MDI-parented manager rejects any change to Visible, including
					// hiding the ribbon.
					if ( null != this.toolbarsManager && ( this.toolbarsManager.HasMdiParentManagerBeenSet
						|| this.toolbarsManager.HasBeenMergedAtLeastOnce ) )
					{
						throw new InvalidOperationException( SR.GetString( "RibbonNotSupportedWhenMerging" ) );
					}

					// Don't allow showing ribbon in a container is the DockWithinContainer is not a
					// toplevel form or is not at design-time.
					// 
					if ( value && null != this.toolbarsManager 
						&& this.toolbarsManager.Office2007UICompatibility && null != this.toolbarsManager.DockWithinContainer )
					{
						Form dockWithinForm = this.toolbarsManager.DockWithinContainer as Form;
						if ( null == dockWithinForm || ( !this.IsDesignMode && !dockWithinForm.TopLevel ) )
							throw new InvalidOperationException( SR.GetString( "RibbonCannotBeShownInContainer" ) );
					}

					// While the manager is initializing, the view-style check is skipped, so
					// Visible can be set to true in any order relative to the style properties.
					if ( value && null != this.toolbarsManager 
						&& ! this.toolbarsManager.Initializing && ! this.toolbarsManager.SupportsOffice2007ViewStyle )
						throw new InvalidOperationException( SR.GetString( "LE_Exception_2" ) );

					// The field is set before the metrics are dirtied and before the manager and
					// listeners are told, so they all read the new value.
					this.visible = value;
					this.Metrics.Dirty( RibbonMetricsFlags.RibbonVisibility );

					bool newEnforceOffice2007ResolutionValue = this.toolbarsManager != null ? this.toolbarsManager.EnforceOffice2007Resolution : false;
					// The two readings can only differ when a toolbars manager exists, so this
					// call cannot run on a null manager.
					if ( newEnforceOffice2007ResolutionValue != initialEnforceOffice2007ResolutionValue )
						this.toolbarsManager.OnEnforceOffice2007ResolutionChanged( );

					if ( null != this.toolbarsManager )
						this.toolbarsManager.OnRibbonVisibleChanged();

					this.NotifyPropChange( PropertyIds.Visible );
				}
			}
		}

		internal bool VisibleResolved
		{
			get
			{
				// If a ribbon is in an MDI parent form, any visibility conditions based on the 
				// DockWithinContainer are rendered moot since the MDI parent and child are separate 
				// managers and the resolution of being in an MDI parent only takes into account 
				// the MDI parent, not the child.
				if (this.visible && this.toolbarsManager != null && !this.toolbarsManager.HasMdiParentManagerBeenSet)
				{
					// The result starts from the style support. When resolution is enforced, it
					// can only be turned off from there, never on.
					bool result = this.toolbarsManager.SupportsOffice2007ViewStyle;

					if ( this.toolbarsManager.EnforceOffice2007Resolution )
					{
						Form dockWithinForm = this.toolbarsManager.DockWithinContainer as Form;
						// No need to display the Ribbon if it's not a toplevel form and it's not
						// being dragged onto the form
						if (dockWithinForm == null ||
							(!dockWithinForm.TopLevel && 
							!this.toolbarsManager.IsDesignMode && 
							(dockWithinForm.Site == null || !dockWithinForm.Site.DesignMode) ) )
						result = false;
					}

					return result;
				}

				return false;
			}	
		}
		
		#endregion //Properties

		#region Internal Properties

		private AppearancesManager AppearanceManager
		{
			get
			{
				if ( null == this.appearances )
					this.CreateAppearancesManager();

				return this.appearances;
			}
		}
		private Enum[] AppearanceManagerPropIds
		{
			get 
			{
				// A new array is built on every call.
				return new Enum[] { PropertyIds.RibbonAreaAppearance, PropertyIds.TabAreaAppearance,
					PropertyIds.CaptionAreaAppearance, PropertyIds.CaptionAreaActiveAppearance };
			}
		}

		private bool Initializing
		{
			get
			{
				// A ribbon with no toolbars manager counts as initializing.
				return this.toolbarsManager == null || this.toolbarsManager.Initializing;
			}
		}

		private bool IsOnInactiveMdiChild
		{
			get
			{
				Form form = this.ToolbarsManager != null ? this.ToolbarsManager.DockWithinContainer as Form : null;
				// This is true only for an MDI child whose parent currently has a different active
				// child.
				return null != form && form.IsMdiChild && null != form.MdiParent && form.MdiParent.ActiveMdiChild != form;
			}
		}

		private bool NeedsTabLineIndent
		{
			get
			{
				return ! this.IsMinimized;
			}
		}

		internal UltraToolbarsDockArea RibbonContainer
		{
			get
			{
				return null == this.toolbarsManager ? null : this.toolbarsManager.GetValidDockArea( DockedPosition.Top );
			}
		}
		private Size ContainingFormSize
		{
			get
			{
				Control container = this.toolbarsManager.DockWithinContainer;

				// With no container, the size is unbounded on both axes. This reads the manager
				// without a null check, so a toolbars manager must exist.
				return null == container ? new Size( int.MaxValue, int.MaxValue ) : container.Size;
			}
		}

		internal bool AreTransitionsEnabled
		{
			get
			{
				return null != this.toolbarsManager 
					&& ( ToolbarTransitionAreas.None != ( this.toolbarsManager.TransitionAreasResolved & ToolbarTransitionAreas.Ribbon ) );
			}
		}

		/// <summary>
		/// Returns true if the ribbon can be expanded.
		/// </summary>
		internal bool CanExpandRibbon
		{
			get 
			{
				return true;
			}
		}


		/// <summary>
		/// Returns true if the ribbon's MinimizeTrack size can be toggled.
		/// </summary>
		internal bool CanToggleMinimizedState
		{
			get 
			{
				return true;
			}
		}



		/// <summary>
		/// Returns the current group area scroll position or 0 if there is no _selectedTab
		/// </summary>
		internal int CurrentGroupAreaScrollPosition
		{
			get
			{
				// With no selected tab, the scroll position is 0.
				if ( null == this.SelectedTab )
					return 0;

				return this.SelectedTab.ScrollPosition;
			}
		}


		/// <summary>
		/// Returns true if the associated ultra toolbars manager is in the customization mode,
		/// otherwise false.
		/// </summary>
		internal bool Customizing
		{
			get
			{
				return this.toolbarsManager != null && this.toolbarsManager.Customizing;
			}
		}

		/// <summary>
		/// Returns a special tab that's shown at the end of the tabs.
		/// It is a bit of a hack and used only at design-time (when the 
		/// ribbon is in the customizing mode).
		/// </summary>
		internal RibbonTab DesignerAddTab
		{
			get
			{
				if ( null != this.toolbarsManager && this.toolbarsManager.IsDesignMode
						&& this.toolbarsManager.Customizing)
				{
					// The tab is created once and then reused. Outside design-time customizing,
					// this returns null and creates nothing.
					if (null == this.designerAddTab)
					{
						this.designerAddTab = new RibbonTab("AddTab");
						this.designerAddTab.Caption = string.Empty;
						((IKeyedSubObject)this.designerAddTab).OnAddedToCollection(this.Tabs);

					}

					return this.designerAddTab;
				}

				return null;
			}
		}

		/// <summary>
		/// Returns true if the caption area should be drawn as active.
		/// </summary>
		internal bool DrawCaptionAsActive
		{
			get 
			{	
				return null != this.toolbarsManager && this.toolbarsManager.DrawCaptionAsActive;
			}
		}

		/// <summary>
		/// Returns true if the tab menu agent has been created.
		/// </summary>
		internal bool HasTabMenuAgent
		{
			get { return null != this.tabMenuAgent; }
		}

		/// <summary>
		/// Always returns the small image list from the toolbars manager.
		/// </summary>
		internal ImageList ImageList
		{
			// This reads the manager without a null check, so a toolbars manager must exist.
			get { return this.ToolbarsManager.ImageListSmall; }
		}

		internal Size ImageSize
		{
			get { return this.ToolbarsManager.ImageSizeSmall; }
		}

		/// <summary>
		/// Returns true if the Caption area is visible.
		/// </summary>
		internal bool IsCaptionAreaVisible
		{
			get 
			{ 	
				if ( null == this.toolbarsManager )	// Control is being disposed
					return false;

				if ( this.VisibleResolved )
				{
					// A resolved-visible ribbon that has contextual groups, an application menu or
					// a QAT above it always shows the caption, even on a tabbed MDI child.
					if ( this.ContextualTabGroups.Count > 0
						|| this.IsApplicationMenuVisible
						|| this.IsQatAboveRibbon )
						return true;
				}

				// Hide the caption if the ribbon is on a tabbed mdi child.
				//
				if ( this.toolbarsManager.IsTabbedMdiChild )
					return false;

				// If the ribbon is on a rounded form, it has to be displayed in the top area
				// even if the ribbon is not visible because if we didn't do that, the whole
				// caption area would be hidden and the form title bar and system menu buttons
				// would not be visible.
				// 
				if ( this.toolbarsManager.IsFormRounded )
				{	
					Form form = this.toolbarsManager.DockWithinContainer as Form;
					// On a rounded form, the caption is hidden only for a maximized MDI child. A
					// non-Form container still shows it.
					return null == form || ! form.IsMdiChild || FormWindowState.Maximized != form.WindowState;
				}

				return false;
			}	
		}

		internal bool IsDesignMode
		{
			get 
			{			
				if ( null != this.toolbarsManager )
					return this.toolbarsManager.IsDesignMode;
				return false;
			}
		}
		

		/// <summary>
		/// Returns true if the Application Menu button should be visible.
		/// </summary>
		internal bool IsApplicationMenuVisible
		{
			get
			{
				return this.ApplicationMenu.VisibleResolved;
			}
		}

		/// <summary>
		/// Returns true if the tab area should be visible
		/// </summary>
		internal bool IsTabAreaVisible
		{
			get 
			{
				return this.VisibleResolved && ! this.Metrics.HideRibbonArea;
			}
		}

		internal bool IsTabItemToolbarVisible
		{
			get
			{
				// Only show the tab item toolbar if the ribbon is on a mdi container form
				// and there is an active maximized mdi child.
				// 
				Form form = this.toolbarsManager != null ? this.toolbarsManager.DockWithinContainer as Form : null;
				// The ribbon must be resolved visible with its area shown, and the container must
				// be an MDI container whose active child is maximized.
				return this.IsTabAreaVisible && null != form && form.IsMdiContainer
					&& form.ActiveMdiChild != null && form.ActiveMdiChild.WindowState == FormWindowState.Maximized;
			}
		}

		internal bool IsTabPageVisibleInTabArea
		{
			get
			{
				return this.VisibleResolved 
					&& ! this.IsMinimized 
					&& this.Tabs.VisibleTabsCount > 0 
					&& ! this.Metrics.HideRibbonArea;
			}
		}

		internal bool IsTabPopupOpen
		{
			get { return null != this.tabMenuAgent && this.tabMenuAgent.IsOpen; }
		}

		internal bool IsQatAboveRibbon
		{
			get
			{
				return this.QuickAccessToolbar.VisibleResolved 
					&& ( QuickAccessToolbarLocation.AboveRibbon == this.QuickAccessToolbar.Location );
			}
		}

		internal bool IsQatBelowRibbon
		{
			get
			{
				return this.QuickAccessToolbar.VisibleResolved 
					&& ( QuickAccessToolbarLocation.BelowRibbon == this.QuickAccessToolbar.Location );
			}
		}


		/// <summary>
		/// Returns true if the tab page is in view.
		/// </summary>
		internal bool IsTabPageInView
		{
			// A minimized ribbon still has its tab page in view while the tab popup is open.
			get { return this.VisibleResolved && ( ! this.IsMinimized || this.IsTabPopupOpen ); }
		}

		/// <summary>
		/// Returns the tool or group that has the keyboard focus.
		/// </summary>
		internal RibbonItem ItemWithFocus
		{
			get { return this.itemWithFocus; }
		}

		internal KeyTipManager KeyTipManager
		{
			get
			{
				if ( null == this.keyTipManager )
					this.keyTipManager = new KeyTipManager( this, this.ToolbarsManager );

				return this.keyTipManager;
			}
		}
		internal bool HasKeyTipManager
		{
			get { return null != this.keyTipManager; }
		}

		internal RibbonMetrics Metrics
		{
			get
			{
				if ( null == this.metrics )
					this.metrics = new RibbonMetrics( this );

				return this.metrics;
			}
		}

		internal MicrosoftColorTable MSColors
		{
			get
			{
				switch ( this.ToolbarsManager.StyleResolved )
				{
					case ToolbarStyle.Office2003:
						return Office2003ColorTable.Colors;
					case ToolbarStyle.VisualStudio2005:
						return VisualStudio2005ColorTable.Colors;
					default:
						// Only these two styles have a color table. Every other style returns
						// null, and callers must handle that.
						return null;
				}
			}
		}

		internal int RibbonContainerExtent
		{
			get
			{
				int extent = 0;
				Control ribbonContainer = this.RibbonContainer;

				if ( null != ribbonContainer )
				{
					extent = ribbonContainer.Width;
					// Rounded form borders on both sides are excluded. An 800-pixel dock area with
					// a 4-pixel border gives 792. With no dock area, the extent is 0.
					extent -= this.ToolbarsManager.RoundedFormBorderWidth * 2;
				}

				return extent;
			}
		}

		#region SingleEvenHandlers

		// Hookup the scroll handlers just once.
		// 
		internal RibbonPagerAreaUIElement.ScrollPositionCallback ScrollPositionChangedCallback
		{
			get
			{
				if ( null == this.scrollPositionChangedCallback )
					this.scrollPositionChangedCallback = new RibbonPagerAreaUIElement.ScrollPositionCallback( this.OnGroupAreaScrollPositionChanged );

				return this.scrollPositionChangedCallback;
			}
		}

		#endregion //SingleEvenHandlers

		internal RibbonTabItemToolbar TabItemToolbar
		{
			get
			{
				// Create this lazily because most ribbons won't use the tab item toolbar in the
				// tab area.
				// 
				if ( null == this.tabItemToolbar )
				{
					this.tabItemToolbar = new RibbonTabItemToolbar( this );
					// The handler is attached once, when the toolbar is created.
					this.tabItemToolbar.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.tabItemToolbar;
			}
		}

		internal FormCaptionButtons TabItemAreaButtons
		{
			get
			{
				Form form = this.ToolbarsManager.DockWithinContainer as Form;
				FormCaptionButtons buttons = FormCaptionButtons.None;
				if ( null != form && form.IsMdiContainer )
				{
					Form childForm = form.ActiveMdiChild;
					if ( null != childForm && FormWindowState.Maximized == childForm.WindowState )
					{
						if ( childForm.ControlBox )
							buttons |= FormCaptionButtons.Close;
						// The maximize box maps to Restore because this only runs when the child
						// is already maximized.
						if ( childForm.MaximizeBox )
							buttons |= FormCaptionButtons.Restore;
						if ( childForm.MinimizeBox )
							buttons |= FormCaptionButtons.Minimize;
					}
				}

				return buttons;
			}
		}

		#region SingleEvenHandlers

		internal RibbonPagerAreaUIElement.ScrollPositionCallback TabItemAreaScrolledCallback
		{
			get
			{
				// Hookup the scroll handlers just once.
				// 
				if ( null == this.tabItemAreaScrolledCallback )
					this.tabItemAreaScrolledCallback = new RibbonPagerAreaUIElement.ScrollPositionCallback( this.OnTabItemAreaScrollPositionChanged );

				return this.tabItemAreaScrolledCallback;
			}
		}

		#endregion //SingleEvenHandlers

		internal int TabItemElementHorizontalInsetLeft
		{
			get
			{
				int inset;
				// The left inset is the application menu button width when that button is shown.
				// Otherwise it is the expanded tab item inset.
				if ( this.IsApplicationMenuVisible )
					inset = RibbonMetrics.ApplicationMenuButtonSize.Width;
				else
					inset = this.Metrics.TabItemAreaHorizontalInsetExpanded;

				return inset;
			}
		}

		internal int TabItemElementHorizontalInsetRight
		{
			get
			{
				int inset;
				// The right inset reserves room for the tab item toolbar only while it is visible.
				if ( this.IsTabItemToolbarVisible )
					inset = this.Metrics.TabItemToolbarWidth;
				else
					inset = this.Metrics.TabItemAreaHorizontalInsetExpanded;

				return inset;
			}
		}

		internal TabManager TabManager
		{
			get
			{
				if ( null == this.tabManager )
				{
					this.tabManager = new RibbonTabManager( this );

					// The selected tab is pushed into the new manager before the Changing/Changed
					// handlers below are attached, so this initial assignment never runs
					// OnSelectedTabItemChanging or OnSelectedTabItemChanged. A minimized ribbon
					// leaves the manager with no selected tab item.
					if ( this.selectedTab != null 
						&& !this.isMinimized )
						this.tabManager.SelectedTabItem = this.selectedTab;

					this.tabManager.SelectedTabItemChanging	+= new TabManager.SelectedTabItemChangingEventHandler( this.OnSelectedTabItemChanging );
					this.tabManager.SelectedTabItemChanged	+= new TabManager.SelectedTabItemChangedEventHandler( this.OnSelectedTabItemChanged );
					this.tabManager.TabScrolling			+= new TabScrollingEventHandler( this.OnTabScrolling );
					this.tabManager.TabScrolled				+= new TabScrolledEventHandler( this.OnTabScrolled );
				}

				return this.tabManager;
			}
		}

		internal RibbonTabMenuAgent TabMenuAgent
		{
			get
			{
				if ( null == this.tabMenuAgent )
					this.tabMenuAgent = new RibbonTabMenuAgent( this );

				return this.tabMenuAgent;
			}
		}

		internal ITabProvider TabProvider
		{
			get
			{
				if ( null == this.tabProvider )
					this.tabProvider = new RibbonTabProvider( this );

				return this.tabProvider;
			}
		}

		internal UIElement UIElement
		{
			get { return this.GetRibbonElement( typeof( RibbonAreaUIElement ) ); }
		}

		internal UIRole UIRole
		{
			get
			{
				return StyleUtils.GetRole( ToolbarsManager, StyleUtils.Role.Ribbon );
			}
		}
		#endregion //Internal Properties	

		#region Public Methods

		/// <summary>
		/// Drops down the ribbon when the <see cref="Ribbon"/> is in the minimized mode.
		/// Throws InvalidOperationException if the ribbon is not minimized.
		/// </summary>
		public void DropDown( )
		{
			// Dropping down is only valid for a minimized ribbon that is actually shown. The
			// resolved visibility is checked, not the Visible property.
			if ( ! this.IsMinimized || ! this.VisibleResolved )
				throw new InvalidOperationException( "InvalidRibbonDropdownState" );
			
			UltraToolbarsDockArea dockArea		 = this.RibbonContainer;
			Control               container      = dockArea;
			UIElement             uiElement      = null != container ? ((IUltraControlElement)container).MainUIElement.GetDescendant( typeof( RibbonTabAreaUIElement ) ) : null;
		
			if (uiElement != null)
			{
				Rectangle r = container.RectangleToScreen( uiElement.Rect );

				// The dropped down tab menu's width shouldn't have a 1 pixel border area on the
				// left and right sides, that needs to be part of the menu itself.
				//
				r.X += 1;
				// The rectangle is narrowed by one pixel on each side. A tab area at screen X 10
				// and 500 wide becomes X 11 and 498 wide. The anchor sits on the last pixel row of
				// the area.
				r.Width -= 2;

				Point anchor = new Point( r.X, r.Bottom -1 );

				// For the nav area fly-in effect to work correctly, we need to force the element
				// to get the latest UIElement areas.
				//
				uiElement.DirtyChildElements( true );
				
				this.TabMenuAgent.DropDown( container, anchor, r, 
					DropDownPosition.AssignBySystem, false, false, false, true, 
					this.pendingDropDownSplitMonitorAction );
			}
		}

		/// <summary>
		/// Returns the <see cref="RibbonTab"/> at the specified client point.
		/// </summary>
		/// <param name="point">The point in the client coordinates of the RibbonToolbarsDockArea.</param>
		/// <returns>Tab at the specified client point or null if none.</returns>
		public RibbonTab TabFromPoint( Point point )
		{
			RibbonTab tab = null;

			Control container = this.RibbonContainer;
			IUltraControlElement controlElement = container as IUltraControlElement;
			// The point is already in the client coordinates of the dock area. Without a created handle or
			// a main element, the result is null.
			if ( null != container && container.IsHandleCreated && null != controlElement.MainUIElement )
			{
				Point pt = point;
				UIElement element = controlElement.MainUIElement.ElementFromPoint( pt );

				if ( null != element )
					tab = element.GetContext( typeof( ITabItem ), true ) as RibbonTab;
			}

			return tab;
		}
		

		/// <summary>
		/// Returns the <see cref="RibbonGroup"/> at the specified point in absolute coordinates.
		/// </summary>
		/// <param name="point">The point in absolute coordinates.</param>
		/// <returns>A RibbonGroup at the specified point or null if none.</returns>
		public RibbonGroup GroupFromPoint( Point point )
		{
			RibbonGroup group = null;

			if ( null != this.ToolbarsManager )
			{
				UIElement element = this.ToolbarsManager.UIElementFromPoint( point );
				if ( null != element )
				{
					RibbonGroupUIElement groupElem = element.GetAncestor( typeof( RibbonGroupUIElement ) ) as RibbonGroupUIElement;

					if ( null != groupElem )
						group = groupElem.Group;
				}
			}

			return group;
		}

		/// <summary>
		/// Returns true if any of the non-default object properties should be serialized.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize()
		{
			// Only when every listed property is at its default do the appearances and then the
			// application menu button image decide. Fields are read directly so no sub-object gets
			// created.
			if (null == this.caption &&
				UIElementBorderStyle.Default == this.groupBorderStyle &&
				!this.ShouldSerializeContextualTabGroups() &&
				!this.ShouldSerializeTag() &&
				!this.ShouldSerializeApplicationMenu() && 
				!this.ShouldSerializeGroupSettings() &&				
				!this.ShouldSerializeIsMinimized() &&
				!this.ShouldSerializeQuickAccessToolbar( ) && 
				!this.ShouldSerializeTabs()	&& 
				!this.visible &&
				!this.ShouldSerializeTabSettings() && 
				-1 == this.AutoCollapseThresholdHorizontal && 
				-1 == this.AutoCollapseThresholdVertical)
				{
					// With default appearances, the result depends only on whether an application
					// menu button image is set.
					if (null == this.appearances || !this.appearances.ShouldSerialize() )
						return null != this.applicationMenuButtonImage;
				}

			return true;
		}

		/// <summary>
		/// Resets all Ribbon properties to their default values.
		/// </summary>
		public void Reset()
		{
			this.Caption         = null;
			this.ResetContextualTabGroups();
			this.ResetTag();
			this.ResetApplicationMenu();
			this.ResetGroupSettings();
			this.ResetIsMinimized();
			this.ResetQuickAccessToolbar( );
			this.ResetTabs();
			// This goes through the Visible setter, so the metrics and the manager are notified.
			// If the ribbon is already hidden, the setter does nothing.
			this.Visible = false;
			this.ResetTabSettings();

			this.GroupBorderStyle			= UIElementBorderStyle.Default;

			this.AutoCollapseThresholdHorizontal = -1;
			this.AutoCollapseThresholdVertical = -1;

			this.ApplicationMenuButtonImage = null;

			if ( null != this.appearances )
				this.appearances.Reset();
		}

		#endregion //Public Methods

		#region Internal Methods


		internal Infragistics.Win.UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle style )
		{
			return this.CalculateBorderWidths( style, Border3DSide.All );
		}

		internal Infragistics.Win.UIElementBorderWidths CalculateBorderWidths( UIElementBorderStyle style, Border3DSide sides )
		{
			if ( null != this.ToolbarsManager )
				return this.ToolbarsManager.CalculateBorderWidths( style, sides );
			else	
				return DrawUtility.CalculateBorderWidths( style, sides );
		}


		internal Size CalculateGroupCaptionSize( RibbonGroup group )
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = (AppearancePropFlags)0x1FFFFFFFFFL;

			this.ResolveGroupCaptionAppearance( group, ref appData, ref flags );

			ContentAlignment contentAlign = AppearanceData.ContentAlignmentFromHVAlign( appData.ImageHAlign, appData.ImageVAlign );
			
			// With no group, a fixed sample text is measured, so the result gives a generic
			// caption size rather than the size of one group's caption.
			string text = group != null ? group.Caption : "Wj";

			Size textSize = ImageAndTextUIElement.CalculateTextSize( text, System.Drawing.Text.HotkeyPrefix.None, false, RibbonContainer, ref appData );


			Size imageSize = this.ImageSize;

			Size size = ImageAndTextUIElement.CalculateImageAndTextSize( imageSize, textSize, Size.Empty, Size.Empty, Size.Empty, false, UIElementBorderStyle.None, 0, contentAlign );

			// add space for the launcher button
			// 
			Size launcherButtonSize = this.Metrics.DialogBoxLauncherSize;
			if ( null == group || group.IsDialogBoxLauncherVisible )
			{
				// Two pixels are added beyond the launcher width. Text and image of 60x13 with a
				// 15x14 launcher gives 77x14. The launcher space is also added when group is null.
				size.Width += launcherButtonSize.Width + 2;
				size.Height = Math.Max( size.Height, launcherButtonSize.Height );
			}

			return size;
		}

		/// <summary>
		/// Returns true if hot tracking is allowed at that moment.
		/// </summary>
		/// <returns></returns>
		internal bool CanHotTrack( RibbonGroup group )
		{
			UltraToolbarsManager ultra = this.ToolbarsManager;
			if ( null == ultra || ultra.IsDesignMode )
				return false;

			// While a popup is open, hot tracking is allowed only under the tab drop-down, or
			// under this group's own drop-down.
			if ( null != ultra.CurrentPopupControl )
			{
				if ( ultra.CurrentPopupControl.MenuAgent is RibbonTabMenuAgent )
					return true;

				// Allow hot tracking if a group has dropped down.
				else if ( ultra.CurrentPopupControl.MenuAgent is RibbonGroupMenuAgent
					&& ultra.CurrentPopupControl.MenuAgent.Group == group )
					return true;

				return false;
			}

			return true;
		}



		/// <summary>
		/// Clears the item that has the keyboard focus and also makes sure that any
		/// key tips are removed from display
		/// </summary>
		internal void ClearItemWithFocus( )
		{
			this.SetItemWithFocus( null );

			// HasKeyTipManager is tested first so that clearing focus never creates a key tip
			// manager.
			if ( this.HasKeyTipManager && this.KeyTipManager.IsActive )
				this.KeyTipManager.HideKeyTips( );
		}



		/// <summary>
		/// Closes all open submenus - ie. RibbonGroups that have dropped down.
		/// </summary>
		internal void CloseAllOpenSubmenus()
		{
			for (int i = 0; i < this.Tabs.Count; i++)
				this.Tabs[i].CloseAllOpenSubmenus();
		}

		/// <summary>
		/// Closes all currently open popups which includes the Ribbon Tab popup, the Application Menu popup and
		/// any submenu popups from the Qat and tabitem toolbar
		/// </summary>
		internal void CloseAllPopups()
		{
			// The tab popup is closed first. The other menus are closed only if they have already
			// been created.
			if ( this.IsTabPopupOpen )
				this.TabMenuAgent.CloseDropDown( false );

			if ( null != this.applicationMenu )
				this.applicationMenu.CloseDropDown();

			if ( null != this.quickAccessToolbar )
				this.quickAccessToolbar.CloseOpenSubmenuTools( null );

			if ( null != this.tabItemToolbar )
				this.tabItemToolbar.CloseOpenSubmenuTools( null );

			this.CloseAllOpenSubmenus();
		}

		internal void DirtyAllMetrics()
		{
			DirtyTabManager( TabManagerChangeType.AllMetrics | TabManagerChangeType.Font );

			this.Metrics.Dirty( RibbonMetricsFlags.AllMetrics );

			for (int i = 0; i < this.Tabs.Count; i++ )
				this.Tabs[i].DirtyAllMetrics();			
		}

		internal void DirtyCaptionArea()
		{
			this.Metrics.Dirty( RibbonMetricsFlags.QatTopAreaWidthAvailable );
		}

		internal void DirtyRibbonCaptionElement( )
		{
			UIElement caption = this.GetRibbonElement( typeof( RibbonCaptionAreaUIElement ) );

			if ( null != caption )
				caption.DirtyChildElements( true );
		}

		internal void DisplayFormCaptionToolTip( SystemButtonId id )
		{
			if ( null == this.ToolbarsManager || ToolTipDisplayStyle.None == this.ToolbarsManager.ToolTipDisplayStyle )
				return;

			Form form = null != this.ToolbarsManager ? this.ToolbarsManager.DockWithinContainer as Form : null;
			if ( null == form || ! form.IsHandleCreated )
				return;

			string tooltipText = null;

			try
			{
				// The tooltip text comes from the form's system menu entry for this button id.
				// Text longer than the 100-character buffer is truncated. Any failure is
				// swallowed, and then no tooltip is shown.
				IntPtr hMenu = NativeWindowMethods.GetSystemMenuApi( form.Handle, false );
				if ( IntPtr.Zero != hMenu )
				{
					StringBuilder buff = new StringBuilder( 100 );
					int numChars = NativeWindowMethods.GetMenuString( hMenu, (uint)id, buff, buff.Capacity, 0 );
					if ( numChars > 0 )
					{
						tooltipText = buff.ToString( 0, numChars );
						// remove everything after the \t, if any.
						//
						int indexOfTab = tooltipText.IndexOf( '\t' );
						// Everything from the first tab character on is dropped, so
						// "&Close\tAlt+F4" becomes "&Close" and then "Close" after the mnemonics
						// are stripped.
						if ( indexOfTab >= 0 )
							tooltipText = tooltipText.Substring( 0, indexOfTab );

						// remove the mnemonics.
						// We can't just call tooltipText.Replace( "&", "" ) because it can contain
						// things like escape sequences for ampersands i.e. "&&", "\\&" etc.
						//
						tooltipText = Utilities.StripMnemonics( tooltipText );
					}
				}
			}
			catch ( Exception ) { }

			if ( null != tooltipText )
				this.toolbarsManager.DisplayToolTip( tooltipText );
		}




		/// <summary>
		/// Gets the <see cref="RibbonLayoutItemDirection"/> object from the specified keyCode.
		/// </summary>
		/// <param name="keyCode"></param>
		/// <returns></returns>
		static internal RibbonLayoutItemDirection GetDirection( Keys keyCode )
		{
			// Any key other than the four arrows yields -1, which is not a named direction.
			// Callers must check for it.
			RibbonLayoutItemDirection dir = (RibbonLayoutItemDirection)(-1);

			// Don't reverse right and left based on RightToLeft setting. This is because we already
			// do that resolution in RibbonLayout.
			// 
			switch ( keyCode )
			{
				case Keys.Left:
					dir = RibbonLayoutItemDirection.Left;
					break;					

				case Keys.Right:
					dir = RibbonLayoutItemDirection.Right;
					break;
					
				case Keys.Up:
					dir = RibbonLayoutItemDirection.Above;
					break;					

				case Keys.Down:
					dir = RibbonLayoutItemDirection.Below;
					break;
			}

			return dir;
		}




		/// <summary>
		/// Returns the main ribbon element
		/// </summary>
		internal UIElement GetRibbonElement( System.Type elementType )
		{
			return this.GetRibbonElement( elementType, null );
		}

		/// <summary>
		/// Returns the Ribbon element of the specified type that uses the specified context.
		/// </summary>
		/// <param name="elementType"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		internal UIElement GetRibbonElement( System.Type elementType, object context )
		{
			IUltraControlElement ribbon = this.RibbonContainer;
			ControlUIElementBase mainElement = null != ribbon ? ribbon.MainUIElement : null;

			// This returns null until the top dock area exists and has a main element.
			if (mainElement == null)
				return null;

			// A null context searches by element type alone.
			if (context != null)
				return mainElement.GetDescendant(elementType, context);
			else
				return mainElement.GetDescendant(elementType);
		}






		internal Infragistics.Win.UIElementBorderWidths GetGroupBorderWidths()
		{
			UIElementBorderStyle borderStyle = this.GroupBorderStyleResolved;
			UIElementBorderWidths borders = this.CalculateBorderWidths( borderStyle );
			// The rounded etched style in non-flat mode gets one extra pixel on the left and two
			// on the right. With base widths of 2, that gives left 3 and right 4. Every other case
			// gets one pixel on each side, giving 3 and 3.
			if (borderStyle == UIElementBorderStyle.Rounded1Etched && this.ToolbarsManager != null && !this.ToolbarsManager.UseFlatModeResolved)
			{
				borders.Left  += 1;
				borders.Right += 2;
			} 
			else 
			{
				// Put 1 pixel inset around the border.
				// 
				borders.Left++;
				borders.Right++;
			}
			return borders;
		}

		/// <summary>
		/// Draws a tab like a tab in Visual Studio.
		/// </summary>
		/// <param name="drawParams"></param>
		/// <param name="tab"></param>
		/// <param name="baseColor"></param>
		internal void DrawVS2005Tab( ref UIElementDrawParams drawParams, Color baseColor, ITabItem tab )
		{
			RibbonTabManager ribbonTabManager = this.TabManager as RibbonTabManager;
			if ( null != ribbonTabManager )
				ribbonTabManager.DrawVS2005Tab( ref drawParams, baseColor, tab );
		}

		#region BringIntoView

		internal void BringIntoView( RibbonGroup group )
		{
			this.BringIntoView( group, true );
		}

		internal void BringIntoView( ToolBase tool )
		{
			this.BringIntoView( tool, true );
		}

		internal void BringIntoView( RibbonTab tab )
		{
			this.BringIntoView( tab, true );
		}

		#endregion //BringIntoView

		#endregion //Internal Methods
	}

	#endregion // Ribbon

}
