using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using System.Security.Permissions;
using System.Runtime;

using Infragistics.Win;
using Infragistics.Shared;
using System.Configuration;
using static Infragistics.Win.UltraWinToolbars.Ribbon;
using Infragistics.Win.Globalization;
using Infragistics.Win.Internal;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// UltraToolbarManager component is used as a container for all the tools and toolbars in your application.
	/// </summary>
	public partial class UltraToolbarsManager : 
		UltraComponentControlManagerBase,
		IUltraLicensedComponent, 
		ISupportInitialize, 
		IToolsCollectionOwner, 
		IExtenderProvider,
        IMessageFilter, IImageListProvider, IPopupItemProvider, IToolbarsManager,
        System.Configuration.IPersistComponentSettings
	{
		#region Properties

		#region DockAreaVerticalAppearance

		/// <summary>
		/// Returns or sets the appearance object used to actual appearance attributes of the areas where the control may be docked vertically.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraToolbarsManager_P_DockAreaVerticalAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase DockAreaVerticalAppearance
		{
			get
			{
				// The holder is created lazily on first read and subscribed once, so later changes
				// to the appearance's sub-properties reach SubObjectPropChangeHandler.
				if ( this.dockAreaVerticalAppearanceHolder == null )
				{
					// hook up the holder
					this.dockAreaVerticalAppearanceHolder = new AppearanceHolder();
					this.dockAreaVerticalAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// initialize the collection
				this.dockAreaVerticalAppearanceHolder.Collection = this.Appearances;

				return this.dockAreaVerticalAppearanceHolder.Appearance;
			}

			set
			{
				// The value is assigned when no holder or appearance exists yet, even if it equals
				// the current Appearance. Otherwise an identical value is skipped with no
				// notification.
				if ( this.dockAreaVerticalAppearanceHolder == null || !this.dockAreaVerticalAppearanceHolder.HasAppearance || value!= this.dockAreaVerticalAppearanceHolder.Appearance )
				{
					// hook up the holder
					if ( this.dockAreaVerticalAppearanceHolder == null )
					{
						this.dockAreaVerticalAppearanceHolder = new AppearanceHolder();
						this.dockAreaVerticalAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// initialize the collection
					this.dockAreaVerticalAppearanceHolder.Collection = this.Appearances;

					this.dockAreaVerticalAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.DockAreaVerticalAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated for the dock area of the control where the control may be docked vertically
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasDockAreaVerticalAppearance
		{
			get
			{
				return this.dockAreaVerticalAppearanceHolder != null && this.dockAreaVerticalAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Serialization
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDockAreaVerticalAppearance()
		{
			// HasDockAreaVerticalAppearance is checked first, so the holder is never null when
			// ShouldSerialize is called.
			return ( this.HasDockAreaVerticalAppearance && this.dockAreaVerticalAppearanceHolder.ShouldSerialize() );
		}

		/// <summary>
		/// Resets DockAreaVerticalAppearance
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDockAreaVerticalAppearance()
		{
			// Reset does nothing and sends no notification when no appearance was ever allocated.
			if ( this.HasDockAreaVerticalAppearance )
			{
				this.dockAreaVerticalAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.DockAreaVerticalAppearance );
			}
		}

		#endregion DockAreaVerticalAppearance

		#region DockWithinContainer
		/// <summary>
		/// Returns or sets the form that this UltraToolbarsManager will dock within.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraToolbarsManager_P_DockWithinContainer")]
		[TypeConverter(typeof(Design.DockWithinContainerConverter))]
		public Control DockWithinContainer
		{
			get
			{
				return this.dockWithinContainer;
			}

			set
			{
				if ( value != this.dockWithinContainer )
				{
					// Once the container has been set from an ancestor form it can no longer be
					// changed here, so any different value, including null, throws.
					if ( this.containerSetOnAncestorForm )
						throw new NotSupportedException( SR.GetString("LE_V2_Exception_112") );

					if ( value != null )
					{
						try
						{
							// An already managed container is silently ignored in design mode,
							// leaving the current container in place. At run time the same failure
							// is rethrown to the caller.
							this.VerifyNotAlreadyManaged( value );
						}
						catch
						{
							if ( this.DesignMode )
								return;

							throw;
						}

                        // When the Office 2007 resolution is enforced, the toolbars manager must
                        // dock within a top level form.
                        // 
                        if ( this.EnforceOffice2007Resolution )
                        {
                            // The value must be a Form. Outside design mode it must also be top
                            // level. In design mode a non-top-level form is accepted, since the
                            // designer may host it.
                            Form parentForm = value as Form;
                            if ( null == parentForm || ( !IsDesignMode && !parentForm.TopLevel ) )
                                throw new InvalidOperationException( SR.GetString( "DockWithinContainerNotTopLevelForm" ) );
                        }
					}

					// The old container is torn down before the new one is set up, so its form
					// events, docking areas and registration never stay attached to two containers
					// at once.
					if ( null != this.dockWithinContainer )
					{
						// Edit mode is left only at run time, before the docking areas that may
						// hold the editor are destroyed.
						if ( !this.DesignMode )
							this.ForceExitEditMode();
						this.UnhookFormEvents();
						this.DestroyDockingAreas();
						this.UnregisterDockWithinContainer();

						// forceStandardDisplayStyle is raised only for this call, so the old form
						// gets its standard border back. The finally block restores the flag even
						// if the sync throws, so the new form is still styled by the current
						// setting.
						if ( this.IsFormRounded )
						{
							// Clear the border style for the previous dock within
							// container before setting the new form.
							bool oldForceStyle = this.forceStandardDisplayStyle;
							this.forceStandardDisplayStyle = true;
							try
							{
								this.SynchronizeFormBorderStyle( false );
							}
							finally
							{
								this.forceStandardDisplayStyle = oldForceStyle;
							}
						}

						// The field is cleared only after teardown, because the calls above still
						// work against the old container.
						this.dockWithinContainer = null;
					}
					else if ( !this.initializing )
						this.DestroyDockingAreas();

					// Call helper method for initializing the container
					this.InitializeDockWithinContainer( value );

					// Only do the following if the manager is fully
					// initialized
					if ( this.Initialized && value != null )
					{
						// Verify that one of the controls anchored to the form
						// is set to fill
						this.CheckForFillControl( value );

						// Create the docking areas
						this.CreateDockingAreas( value );

						// Call helper to initialize docked toolbars
						this.InitializeDockAreaToolbars();
					}

					// Call helper method to determine if the toolbarsmanager needs
					// to set the mdi client control's subclasser
					//
					this.CheckIfMdiClientSubclasserNeeded( this.FindForm() );

                    // The ribbon caches layout that depends on the container, so it is marked
                    // dirty instead of being rebuilt here.
                    if (null != this.ribbon)
                        this.ribbon.Metrics.Dirty(RibbonMetricsFlags.DockWithinContainer);
                    
                    // This runs after the field changes, so the border style follows the new form,
                    // or is cleared when the value is null.
                    this.SynchronizeFormBorderStyle( false );

					// Install the hook if the handle of the control has not been created yet.
					//
					if ( null != value )
					{
						// The hook is installed only while the new control has no handle yet.
						// Clearing the container always removes it.
						if ( !value.IsHandleCreated )
							this.InstallHook( );
					}
					else this.RemoveHook( );

					this.NotifyPropChange( PropertyIds.DockWithinContainer );

					// The message filter lives only while a container is set, so a manager without
					// a form does not take part in message filtering.
					if ( null != value )
						this.AddMessageFilter( );
					else this.RemoveMessageFilter( );
				}
			}
		}

		/// <summary>
		/// Returns true if the DockWithinContainer should be persisted in code gen.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDockWithinContainer()
		{
			return this.dockWithinContainer != null;
		}

		/// <summary>
		/// Use this method to reset the DockWithinContainer to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDockWithinContainer()
		{
			// This goes through the setter, so clearing performs the full teardown and raises the
			// change notification.
			if ( this.dockWithinContainer != null )
				this.DockWithinContainer = null;
		}
		#endregion //DockWithContainer

        #region DockWithinContainerBaseType
        /// <summary>
        /// Returns or sets the value used to set the base type for the DockWithinContainer property.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this property is not set, the form assigned to the <see cref="DockWithinContainer"/> will be assigned to the base type argument of <see cref="System.ComponentModel.Design.IDesignerHost">IDesignerHost.CreateComponent(Type baseType)</see>.  If this property is set, the value of this property will be instead passed to the CreateComponent method.</p>
        /// </remarks>
		[Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public Type DockWithinContainerBaseType
        {
            get{ return this.dockWithinContainerBaseType; }
            set{ this.dockWithinContainerBaseType = value; }
        }

        /// <summary>
        /// Returns true if the DockWithinContainerBaseType should be persisted in code gen.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeDockWithinContainerBaseType()
        {
            // A base type is persisted only if it derives from Form. Any other type stays in
            // memory but is left out of generated code.
            return ( this.dockWithinContainerBaseType != null && typeof(System.Windows.Forms.Form).IsAssignableFrom( this.dockWithinContainerBaseType ) );
        }
        #endregion // DockWithinContainerBaseType

		#region EventManager
		/// <summary>
		/// Returns the <see cref="Infragistics.Win.UltraWinToolbars.ToolbarsEventManager"/>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ToolbarsEventManager EventManager
		{
			get 
			{
				// The event manager is created on first use and then reused for the life of this
				// manager.
				if ( this.eventManager == null )
					this.eventManager = new ToolbarsEventManager( this );

				return this.eventManager; 
			}
		}
		#endregion //EventManager

		#region FormDisplayStyle
		/// <summary>
		/// Returns or sets the <see cref="Infragistics.Win.UltraWinToolbars.FormDisplayStyle"/> for the <see cref="DockWithinContainer"/>.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_MouseHookEventArgs_P_FormDisplayStyle")]
		public FormDisplayStyle FormDisplayStyle
		{
			get
			{
				return this.formDisplayStyle;
			}
			set
			{
				if ( value != this.formDisplayStyle )
				{
					this.formDisplayStyle			= value;

					// Dirty the Ribbon Captions
                    if (null != this.ribbon)
                    {
                        this.ribbon.Metrics.Dirty(RibbonMetricsFlags.RibbonContainerResized);
                        // Captions are dirtied only when either caption is unset, since only then
                        // can the display style affect the shown caption text.
                        if (ribbon.Caption == null || ribbon.CaptionInactive == null)
                            this.ribbon.Metrics.Dirty(RibbonMetricsFlags.RibbonCaptionChanged);
                    }

					// The cached resolved style is cleared so that it is resolved again with the
					// new display style.
					this.cachedResolvedStyle		= ToolbarStyle.Default;
					this.SynchronizeFormBorderStyle( false );
					this.NotifyPropChange( PropertyIds.FormDisplayStyle );
				}
			}
		}

		/// <summary>
		/// Returns true of the Style should be persisted in generated code.
		/// </summary>
		public bool ShouldSerializeFormDisplayStyle()
		{
			return this.formDisplayStyle != FormDisplayStyle.Default;
		}

		/// <summary>
		/// Resets <see cref="FormDisplayStyle"/> to its default value
		/// </summary>
		public void ResetFormDisplayStyle()
		{
			this.formDisplayStyle = FormDisplayStyle.Default;
		}
		#endregion //FormDisplayStyle

		#region FloatingToolbarFadeDelay

		/// <summary>
		/// Returns or sets the number of milliseconds that a floating toolbar's buttons will "stay around" before fading away once the mouse has moved outside of the floating toolbar.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraToolbarsManager_P_FloatingToolbarFadeDelay")]
		public int FloatingToolbarFadeDelay 
		{
			get 
			{
				return this.floatingToolbarFadeDelay;
			}
			set 
			{ 
				if ( value != this.floatingToolbarFadeDelay )
				{
					// If negative, throw an exception.
					//
					if ( value < 0 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_V2_Exception_97"), SR.GetString("LE_V2_Exception_98") );

					this.floatingToolbarFadeDelay = value;
					this.NotifyPropChange( PropertyIds.FloatingToolbarFadeDelay );

					// Instantiate the fade timer if the delay is being set at run-times.
					//
					this.CheckFloatingToolbarFadeTimerState( );
				}
			}
		}

		/// <summary>
		/// Returns true of the FloatingToolbarFadeDelay should be persisted in generated code.
		/// </summary>
		protected internal bool ShouldSerializeFloatingToolbarFadeDelay()
		{
			return this.floatingToolbarFadeDelay != 0;
		}

		/// <summary>
		/// Resets <see cref="FloatingToolbarFadeDelay"/> to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetFloatingToolbarFadeDelay()
		{
			// This goes through the setter, so the fade timer state is rechecked on reset.
			this.FloatingToolbarFadeDelay = 0;
		}
		#endregion //FloatingToolbarFadeDelay

		#region HideToolbars

		/// <summary>
		/// Returns or sets a boolean that determines if the toolbars are hidden in design time.
		/// </summary>
		/// <value>
		/// The default value is <b>false</b> and the toolbars are visible in design time.
		/// </value>
		[LocalizedDescription("LD_UltraToolbarsManager_P_HideToolbars")]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable ( false )]
		public bool HideToolbars
		{
			get 
			{ 
				return this.hideToolbars; 
			}
			set
			{
				// Changes are accepted only in design mode. At run time an assignment is ignored
				// without error.
				if ( value != this.hideToolbars && this.DesignMode )
				{
					this.hideToolbars = value;
					this.EvaluateToolbarVisibility();

					// The designer is told the component changed so that the new value is saved.
					// Without a change service, only visibility is updated.
					System.ComponentModel.Design.IComponentChangeService ccs = 
						this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;

					if (ccs != null)
						ccs.OnComponentChanged(this, null, null, null);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="HideToolbars"/> property should be serialized in code gen.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeHideToolbars()
		{
			return this.hideToolbars;
		}
        
		/// <summary>
		/// Resets the <see cref="HideToolbars"/> property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetHideToolbars()
		{
			this.hideToolbars = false;
		}
		#endregion // HideToolbars

		#region HorizontalToolbarGrabHandleAppearance

		/// <summary>
		/// Returns or sets the appearance object used to actual appearance attributes of the grab handle of horizontally docked toolbars.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraToolbarsManager_P_HorizontalToolbarGrabHandleAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase HorizontalToolbarGrabHandleAppearance
		{
			get
			{
				if ( this.horizontalToolbarGrabHandleAppearanceHolder == null )
				{
					// hook up the holder
					this.horizontalToolbarGrabHandleAppearanceHolder = new AppearanceHolder();
					this.horizontalToolbarGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// initialize the collection
				this.horizontalToolbarGrabHandleAppearanceHolder.Collection = this.Appearances;

				return this.horizontalToolbarGrabHandleAppearanceHolder.Appearance;
			}

			set
			{
				// This follows the same rule as the vertical dock area: the value is always
				// assigned when no appearance exists yet, and an identical value is skipped
				// otherwise.
				if ( this.horizontalToolbarGrabHandleAppearanceHolder == null || !this.horizontalToolbarGrabHandleAppearanceHolder.HasAppearance || value!= this.horizontalToolbarGrabHandleAppearanceHolder.Appearance )
				{
					// hook up the holder
					if ( this.horizontalToolbarGrabHandleAppearanceHolder == null )
					{
						this.horizontalToolbarGrabHandleAppearanceHolder = new AppearanceHolder();
						this.horizontalToolbarGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// initialize the collection
					this.horizontalToolbarGrabHandleAppearanceHolder.Collection = this.Appearances;

					this.horizontalToolbarGrabHandleAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.HorizontalToolbarGrabHandleAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an appearance has been allocated for the grab handle of horizontally docked toolbars.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasHorizontalToolbarGrabHandleAppearance
		{
			get
			{
				return this.horizontalToolbarGrabHandleAppearanceHolder != null && this.horizontalToolbarGrabHandleAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Serialization
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeHorizontalToolbarGrabHandleAppearance()
		{
			return ( this.HasHorizontalToolbarGrabHandleAppearance && this.horizontalToolbarGrabHandleAppearanceHolder.ShouldSerialize() );
		}

		/// <summary>
		/// Resets HorizontalToolbarGrabHandleAppearance
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetHorizontalToolbarGrabHandleAppearance()
		{
			if ( this.HasHorizontalToolbarGrabHandleAppearance )
			{
				this.horizontalToolbarGrabHandleAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.HorizontalToolbarGrabHandleAppearance );
			}
		}
		#endregion //HorizontalToolbarGrabHandleAppearance

		#region HorizontalToolbarGrabHandleWidth

		/// <summary>
		/// Returns or sets the width of the grab handle for horizontally docked toolbars
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_P_HorizontalToolbarGrabHandleWidth")]
		[LocalizedCategory("LC_Appearance")]
		public int HorizontalToolbarGrabHandleWidth
		{
			get
			{
				return this.horizontalToolbarGrabHandleWidth;
			}
			set
			{
				if ( value != this.horizontalToolbarGrabHandleWidth )
				{
					// Zero is accepted and means unset. The resolved width then comes from the
					// style cache.
					if ( value < 0 )
						throw new ArgumentOutOfRangeException( "HorizontalToolbarGrabHandleWidth can not be negative" );

					this.horizontalToolbarGrabHandleWidth = value;
					this.NotifyPropChange( PropertyIds.HorizontalToolbarGrabHandleWidth );
				}
			}
		}

		/// <summary>
		/// Serialization
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeHorizontalToolbarGrabHandleWidth()
		{
			return this.horizontalToolbarGrabHandleWidth != 0;
		}

		/// <summary>
		/// Resets the HorizontalToolbarGrabHandleWidth
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetHorizontalToolbarGrabHandleWidth()
		{
			this.HorizontalToolbarGrabHandleWidth = 0;
		}

		/// <summary>
		/// Resolved HorizontalToolbarGrabHandleWidth
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int HorizontalToolbarGrabHandleWidthResolved
		{
			get
			{
				object returnValue;  

				// The value is read from the style cache. On a miss it is stored with 0 as the
				// unset value and 3 as the fallback, so the cached result is reused until the
				// cache is cleared.
				if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.HorizontalToolbarGrabHandleWidth, out returnValue))
                    returnValue = StyleUtils.CachePropertyValue( this, 
                        StyleUtils.CustomProperty.HorizontalToolbarGrabHandleWidth, 
                        this.horizontalToolbarGrabHandleWidth, 0, 3 );

				return (int)returnValue;
			}
		}
		#endregion //HorizontalToolbarGrabHandleWidth

		#region ImageList(/Small/Large)

		/// <summary>
		/// Returns or sets the <see cref="ImageList"/> that contains images that can be diplayed on small toolbar buttons.
		/// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_P_ImageListSmall")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public ImageList ImageListSmall
		{
			get
			{
				return this.imageListSmall;
			}

			set
			{
				if ( value != this.imageListSmall )
				{
					this.imageListSmall = value;
					this.NotifyPropChange( PropertyIds.ImageListSmall );
				}
			}
		}

		/// <summary>
		/// Returns true if a property should be serialized in code gen.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImageListSmall()
		{
			return this.imageListSmall != null;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetImageListSmall()
		{
			this.imageListSmall = null;
		}

		/// <summary>
		/// Returns or sets the <see cref="ImageList"/> that contains images that can be diplayed on large toolbar buttons and menu items.
		/// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_P_ImageListLarge")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public ImageList ImageListLarge
		{
			get
			{
				return this.imageListLarge;
			}

			set
			{
				if ( value != this.imageListLarge )
				{
					this.imageListLarge = value;
					this.NotifyPropChange( PropertyIds.ImageListLarge );
				}
			}
		}

		/// <summary>
		/// Returns true if a property should be serialized in code gen.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImageListLarge()
		{
			return this.imageListLarge != null;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetImageListLarge()
		{
			this.imageListLarge = null;
		}

		/// <summary>
		/// Resolved ImageList based on the <see cref="UseLargeImagesOnMenu"/> property
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ImageList ImageListMenuResolved
		{
			get
			{
                // The large-image choice comes from the resolved menu setting, not from
                // UseLargeImagesOnMenu directly.
                return this.GetImageList( this.UseLargeImagesOnMenuResolved );
			}
		}

		/// <summary>
		/// Resolved ImageList based on the <see cref="UseLargeImagesOnToolbar"/> property
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ImageList ImageListToolbarResolved
		{
			get
			{
                return this.GetImageList( this.UseLargeImagesOnToolbarResolved );
			}
		}
		#endregion //ImageList(/Small/Large)

		#region ImageSize(Large/Small)

		/// <summary>
		/// Returns or sets a <see cref="System.Drawing.Size"/> that determines the size of large images that can be diplayed on toolbar buttons and menu items.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraToolbarsManager_P_ImageSizeLarge")]
		public System.Drawing.Size ImageSizeLarge
		{
			get { return this.imageSizeLarge; }

			set
			{
				if ( value != this.imageSizeLarge )
				{
					this.imageSizeLarge = value;
					this.NotifyPropChange( PropertyIds.ImageSizeLarge );
				}
			}
		}

		/// <summary>
		/// Returns true if the ImageSizeLarge property should be serialized in code gen.
		/// </summary>
		protected internal bool ShouldSerializeImageSizeLarge()
		{
			// The default is 32x32. Any other size, such as 24x24, is serialized.
			return this.imageSizeLarge != new System.Drawing.Size( 32, 32 );
		}

		/// <summary>
		/// Resets the ImageSizeLarge property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetImageSizeLarge()
		{
			// This uses the setter, so a reset raises a change notification when the size actually
			// differs.
			this.ImageSizeLarge = new System.Drawing.Size( 32, 32 );
		}

		/// <summary>
		/// Returns or sets a <see cref="System.Drawing.Size"/> that determines the size of small images that can be diplayed on toolbar buttons.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraToolbarsManager_P_ImageSizeSmall")]
		public System.Drawing.Size ImageSizeSmall
		{
			get { return this.imageSizeSmall; }

			set
			{
				if ( value != this.imageSizeSmall )
				{
					this.imageSizeSmall = value;
					this.NotifyPropChange( PropertyIds.ImageSizeSmall );
				}
			}
		}

		/// <summary>
		/// Returns true if the ImageSizeSmall property should be serialized in code gen.
		/// </summary>
		protected internal bool ShouldSerializeImageSizeSmall()
		{
			// The default is 16x16. Any other size is serialized.
			return this.imageSizeSmall != new System.Drawing.Size( 16, 16 );
		}

		/// <summary>
		/// Resets the ImageSizeSmall property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetImageSizeSmall()
		{
			this.ImageSizeSmall = new System.Drawing.Size( 16, 16 );
		}

		/// <summary>
		/// Resolved image size for images on menus.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public System.Drawing.Size ImageSizeMenuResolved
		{
			get
			{
				// A merged MDI child takes its image size from the parent manager, so merged tools
				// match the parent's sizes. Otherwise the large or small size is picked by
				// UseLargeImagesOnMenu.
				if ( this.MdiParentManagerInternal != null && this.IsMdiMerged )
					return this.MdiParentManagerInternal.ImageSizeMenuResolved;
				else if ( this.UseLargeImagesOnMenu )
					return this.ImageSizeLarge;
				return this.ImageSizeSmall;
			}
		}

		/// <summary>
		/// Resolved image size for images on toolbars.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public System.Drawing.Size ImageSizeToolbarResolved
		{
			get
			{
				// The same rule applies to toolbars, keyed on UseLargeImagesOnToolbar.
				if ( this.MdiParentManagerInternal != null && this.IsMdiMerged )
					return this.MdiParentManagerInternal.ImageSizeToolbarResolved;
				else if ( this.UseLargeImagesOnToolbar )
					return this.ImageSizeLarge;
				return this.ImageSizeSmall;
			}
		}
		#endregion //ImageSize(Large/Small)

		#region ImageTransparentColor

        /// <summary>
        /// Returns or sets the color that should be made transparent in an image displayed in a tool.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolbarsManager_P_ImageTransparentColor")]
        public Color ImageTransparentColor
        {
            get { return this.imageTransparentColor; }

            set
            {
                if (value != this.imageTransparentColor)
                {
                    this.imageTransparentColor = value;
                    this.NotifyPropChange( PropertyIds.ImageTransparentColor );
                }
            }
        }

        /// <summary>
        /// Returns true if the ImageTransparentColor property should be serialized in code gen.
        /// </summary>
        protected internal bool ShouldSerializeImageTransparentColor()
        {
            return !this.imageTransparentColor.IsEmpty;
        }

        /// <summary>
        /// Resets the ImageTransparentColor property to its default value.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetImageTransparentColor()
        {
            this.ImageTransparentColor = Color.Empty;
        }
		#region ImageTransparentColorResolved

		internal Color ImageTransparentColorResolved
		{
			get
			{
				object resolvedVal;

				// This follows the same cached pattern as the grab handle width. Color.Empty
				// counts as unset, and defaultImageTransparentColor is the fallback.
				if ( ! StyleUtils.GetCachedPropertyVal( this, StyleUtils.CustomProperty.ImageTransparentColor, out resolvedVal ) )
					resolvedVal = StyleUtils.CachePropertyValue( 
						this,
						StyleUtils.CustomProperty.ImageTransparentColor,
						this.ImageTransparentColor, Color.Empty,
						UltraToolbarsManager.defaultImageTransparentColor );
									
				return (Color)resolvedVal;
			}
		}

		#endregion // ImageTransparentColorResolved

		#endregion
        
        #region LockToolbars
		/// <summary>
		/// When true all toolbars that are not already locked are locked in place.
		/// </summary>
		[LocalizedDescription("LD_UltraToolbarsManager_P_LockToolbars")]
		[LocalizedCategory("LC_Behavior")]
		public bool LockToolbars
		{
			get 
			{ 
				return this.lockToolbars; 
			}
			set
			{
				if ( value != this.lockToolbars )
				{
					this.lockToolbars = value;
					this.NotifyPropChange( PropertyIds.LockToolbars );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="LockToolbars"/> property should be serialized in code gen.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeLockToolbars()
		{
			return this.lockToolbars;
		}

		/// <summary>
		/// Resets the <see cref="LockToolbars"/> property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetLockToolbars()
		{
			this.LockToolbars = false;
		}
		#endregion // LockToolbars

        #region MdiMergeable
        /// <summary>
        /// Returns or sets whether the <see cref="UltraToolbarsManager"/> will merge its toolbar, menu, and tool settings into an ancester <see cref="UltraToolbarsManager"/> of an mdi form.
        /// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_P_MdiMergeable")]
        [LocalizedCategory("LC_Behavior")]
        public bool MdiMergeable
        {
            get{ return this.mdiMergeable; }

            set
            {
                // Throw an exception if the toolbars manager has been mdi merged already
                // since it could result in leaving stuff around that isn't cleaned
                // up if this is allowed.
                // 
				if ( value != this.mdiMergeable )
				{
                    // The flag can change freely until the manager is initialized. After a merge
                    // has happened once, changing it throws, because the merged state would not be
                    // undone.
                    if ( this.Initialized && this.hasBeenMergedAtLeastOnce )
                        throw new InvalidOperationException( SR.GetString("LER_Exception_14") );

					this.mdiMergeable = value;
					this.NotifyPropChange( PropertyIds.MdiMergeable );
				}
            }
        }

        /// <summary>
        /// Returns true if the <see cref="MdiMergeable"/> property should be serialized in code gen.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeMdiMergeable()
        {
            // The default is true, so the value is written to generated code only when it is
            // false.
            return !this.mdiMergeable;
        }

        /// <summary>
        /// Resets the <see cref="MdiMergeable"/> property to its default value.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMdiMergeable()
        {
            this.MdiMergeable = true;
        }

        /// <summary>
        /// Internal resolved property return true if mdiMergeable=true and the ribbon is not visible
        /// </summary>
        internal bool MdiMergeableResolved
        {
            get 
            {
                // A visible ribbon overrides MdiMergeable, so merging is off while the ribbon is
                // shown even when the flag is true.
                return this.mdiMergeable &&
					// MDI merging is disabled while the Ribbon is visible.
					(null == this.ribbon || !this.ribbon.Visible);
            }
        }
		#endregion //MdiMergeable

		#region MdiParentManager
        
		/// <summary>
        /// Returns or sets the parent ultra toolbar manager component of an mdi child <see cref="UltraToolbarsManager"/>.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraToolbarsManager MdiParentManager
		{
			get
			{
				// Reading the parent manager demands UIPermission for all windows, and a failed
				// demand throws a SecurityException. Setting it makes no demand.
				UIPermission permission = new UIPermission( UIPermissionWindow.AllWindows );
				permission.Demand();
				return this.MdiParentManagerInternal;
			}
			set
			{
				this.MdiParentManagerInternal = value;
			}
		}

        /// <summary>
        /// Internal property to get or set the MdiParentManager
        /// </summary>
        internal UltraToolbarsManager MdiParentManagerInternal
        {
            get { return mdiParentManager; }
            set 
            {
                if ( this.mdiParentManager != value )
                {
                    // The checks run before any state changes, so a rejected assignment leaves
                    // both the old and new parents untouched. Only a manager that is not itself
                    // mergeable may be given a parent explicitly.
                    if ( value == this )
                        throw new InvalidOperationException( SR.GetString("LE_V2_Exception_119") );
                    if ( this.mdiMergeable )
                        throw new InvalidOperationException( SR.GetString( "LE_V2_Exception_118" ) );

                    // MDI Merging is not supported with the Ribbon
                    if (null != this.ribbon && this.ribbon.Visible)
                        throw new InvalidOperationException(SR.GetString("RibbonMergingNotSupported"));

                    // Merging is refused while either this manager's ribbon or the new parent's
                    // ribbon is visible.
                    if (null != value && null != value.ribbon && value.ribbon.Visible)
                        throw new InvalidOperationException(SR.GetString("RibbonMergingNotSupported"));

					if ( this.mdiParentManager != null )
					{
                        // A mergeable old parent cannot be detached this way and throws. Otherwise
                        // the old parent's active child link is cleared before the new parent's is
                        // set, so no parent keeps pointing at this manager.
                        if (this.mdiParentManager.MdiMergeable)
							throw new InvalidOperationException( SR.GetString( "LE_V2_Exception_118" ) );

                        this.mdiParentManager.ActiveMdiChildManager = null;
					}

					this.mdiParentManager = value;

					// A null value only detaches. The new parent records this manager as its
					// active MDI child.
					if ( value != null )
						value.ActiveMdiChildManager = this;
                }
            }
        }
		#endregion //MdiParentManager

		#region MenuAnimationStyle
		/// <summary>
		/// Returns or sets the style animation effect that should be applied when opening menus.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can use this property to define the type of visual effect that will occur when menus open. The default setting is to have no animated visual effect.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraToolbarsManager_P_MenuAnimationStyle")]
		public MenuAnimationStyle MenuAnimationStyle
		{
			get
			{
				return this.menuAnimationStyle;
			}
			set
			{
				if ( value != this.menuAnimationStyle )
				{
					// Values are checked against the defined enum members, so a cast integer that
					// matches no member throws.
					if ( ! Enum.IsDefined( typeof( MenuAnimationStyle ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( SR.GetString("LE_V2_Exception_99") );

					this.menuAnimationStyle = value;
					this.NotifyPropChange( PropertyIds.MenuAnimationStyle );
				}
			}
		}

		/// <summary>
		/// Returns true of the MenuAnimationStyle should be persisted in code gen.
		/// </summary>
		protected internal bool ShouldSerializeMenuAnimationStyle()
		{
			return this.menuAnimationStyle != MenuAnimationStyle.None;
		}
        
		/// <summary>
		/// Resets <see cref="MenuAnimationStyle"/> to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMenuAnimationStyle()
		{
			this.MenuAnimationStyle = MenuAnimationStyle.None;
		}
		#endregion //MenuAnimationStyle

		#region MenuSettings

		/// <summary>
		/// Provides access to settings that control the display and behavior of menus.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns a <see cref="MenuSettings"/> object that controls the display and behavior of menus and menu items owned by this ultratoolbar manager.</p>
		/// </remarks>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraToolbarsManager_P_MenuSettings")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public MenuSettings MenuSettings
		{
			get
			{
				if ( this.menuSettings == null )
				{
					this.menuSettings = new MenuSettings( this );
					this.menuSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.menuSettings;
			}
		}

		/// <summary>
		/// Returns true if the default value is not true.
		/// </summary>
		/// <returns>True if the value is not the default value.</returns>
		protected bool ShouldSerializeMenuSettings()
		{
			// The property getter is used here, so reading the serialization state creates the
			// settings object if needed. menuSettings is therefore non-null on the right-hand
			// side.
			return this.MenuSettings.ShouldSerialize() || this.menuSettings.ForceSerialization;
		}
        
		/// <summary>
		/// Resets <see cref="MenuSettings"/> to its default value. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMenuSettings()
		{
			// When the settings were never created, there is nothing to reset, and no object is
			// created.
			if ( this.menuSettings != null )
			{
				this.menuSettings.Reset();
			}
		}
		#endregion MenuSettings

		#region MergedTools

		/// <summary>
		/// Returns the collection of merged tools.
		/// </summary>
        [LocalizedDescription("LD_UltraToolbarsManager_P_MergedTools")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Browsable( false )]
		public MergedToolsCollection MergedTools
		{
			get
			{
				if ( null == this.mergedTools )
				{
					this.mergedTools = new MergedToolsCollection( this );
					this.mergedTools.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
        
				return this.mergedTools;
			}
		}

		/// <summary>
		/// Returns true of any merged tool properties should be persisted in generated code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMergedTools()
		{
			// An empty collection or one never created is not serialized.
			if ( this.mergedTools != null &&
				this.mergedTools.Count > 0 )
				return true;

			return false;
		}

		/// <summary>
		/// Resets MergedTools to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetMergedTools()
		{
			if ( this.mergedTools != null )
			{
				// The handler is unhooked before the collection is dropped, so a detached
				// collection cannot call back into this manager. The next read creates a fresh
				// collection.
				this.mergedTools.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.mergedTools = null;
			}
		}
        #endregion MergedTools
		#endregion //Properties

	}
}
