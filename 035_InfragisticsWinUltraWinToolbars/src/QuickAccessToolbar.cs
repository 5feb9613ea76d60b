/*
 * Implements the Quick Access Toolbar that a Ribbon owns: a toolbar whose layout, padding, tool
 * display and tooltips come from a lazily created settings object and its resolved counterpart,
 * and whose placement above or below the ribbon decides whether it fills its row and shows its
 * quick customize tool inline. A second tools collection holds the tools offered in the
 * right-click customize menu. That collection is persisted only as an array of tool keys. After
 * deserialization or designer loading, those keys wait in a field until LoadContextMenuTools
 * matches them against the toolbars manager's tools. Tool additions and removals dirty the
 * ribbon's QAT size metrics, and accessibility navigation is handed to the ribbon and its
 * container.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;



namespace Infragistics.Win.UltraWinToolbars
{
	using System.Globalization;

	/// <summary>
	/// The Quick Access Toolbar for the Ribbon control.
	/// </summary>
	[Serializable()]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public partial class QuickAccessToolbar : UltraToolbarBase, IDeserializationCallback, IToolsCollectionOwner
	{
		#region Constants

		/// <summary>
		/// Defaults that the serialization, ShouldSerialize and Reset members compare against, so
		/// only non-default values are written.
		/// </summary>
		private const QuickAccessToolbarLocation        DefaultLocation = QuickAccessToolbarLocation.AboveRibbon;
		private const bool                              DefaultVisible  = true;

		#endregion // Constants

		#region Private Member Vars

		/// <summary>
		/// Owning ribbon, set by the constructor or by Initialize. ToolbarsManager, accessibility
		/// and visibility resolution all reach through it.
		/// </summary>
		private Ribbon                                  ribbon          = null;
        private QuickAccessToolbarLocation              location        = DefaultLocation;
        /// <summary>
        /// Created on first read of Settings. Once hooked, its change notifications are re-raised
        /// as PropertyIds.Settings.
        /// </summary>
        private QuickAccessToolbarSettings              settings        = null;
        private QuickAccessToolbarSettingsResolved      settingsResolved= null;
        /// <summary>
        /// Cached customize menu tool for the toolbar that tools were bumped to. It is replaced
        /// when a different toolbar asks for it.
        /// </summary>
        private QatCustomizeMenuTool                    qatCustomizeMenuTool = null;
        private ToolsCollection                         contextMenuTools = null;
        /// <summary>
        /// Keys read from serialized data or set by the editor, kept until LoadContextMenuTools
        /// turns them into tools and sets this back to null.
        /// </summary>
        private string[]                                contextMenuToolKeys = null;
        private bool                                    visible = DefaultVisible;

		#endregion // Private Member Vars

		#region Constructor

		/// <summary>
		/// Runtime constructor. Only the ribbon is recorded; the settings and the context menu
		/// collection are created on demand.
		/// </summary>
		internal QuickAccessToolbar( Ribbon ribbon )
		{
			this.ribbon = ribbon;
		}


        #endregion // Constructor

        #region Protected Constructor used for deserialization.
		/// <summary>
		/// Internal constructor used for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		///<exclude/>
        protected QuickAccessToolbar( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            // Each entry is matched by name, and unknown names are skipped. Settings are not
            // hooked for change notifications here; that happens in
            // IDeserializationCallback.OnDeserialization. Context menu keys stay raw until
            // LoadContextMenuTools resolves them.
            foreach ( SerializationEntry entry in info )
            {
                switch ( entry.Name )
                {
                    case "Settings":
                        this.settings = (QuickAccessToolbarSettings)Utils.DeserializeProperty( entry, typeof( QuickAccessToolbarSettings ), this.settings );
                        break;
                    case "Location":
                        this.location = (QuickAccessToolbarLocation)Utils.DeserializeProperty( entry, typeof( QuickAccessToolbarLocation ), this.location );
                        break;
                    case "Visible":
                        this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
                        break;
                    case "ContextMenuToolKeys":
                        this.contextMenuToolKeys = (string[])Utils.DeserializeProperty( entry, typeof( string[] ), null );
                        break;
                }
            }
        }
		#endregion // Protected Constructor used for deserialization.

		#region AccessibleParent

		internal override AccessibleObject AccessibleParent
		{
			get
			{
				// Accessibility events and parenting for the QAT go to the ribbon's container dock
				// area rather than to a toolbar of its own.
				return this.Ribbon.RibbonContainer.AccessibilityObject;
			}
		}
		#endregion //AccessibleParent

		#region AccessibilityNotifyClientsInternal
		
		internal override void AccessibilityNotifyClientsInternal( AccessibleEvents accEvent, int childID)
		{
			UltraToolbarsDockArea dockArea = this.Ribbon.RibbonContainer;
			
			if (dockArea != null)
			{
				dockArea.AccessibilityNotifyClientsInternal( accEvent, childID );
			}
		}		
		#endregion //AccessibilityNotifyClientsInternal
		
		#region AllowCustomizeResolved

		internal override bool AllowCustomizeResolved
		{
			get
			{
				// Whether the user can customize this toolbar depends on the manager's
				// ribbon-customization rule, not on a per-toolbar setting.
				return this.ToolbarsManager.CanCustomizerAffectRibbon;
			}
		}

		#endregion // AllowCustomizeResolved

		#region AreTransitionsEnabled

		internal override bool AreTransitionsEnabled
		{
			get
			{
				// Returns false while ToolbarsManager is null, which includes the time the
				// ribbon's manager is initializing. Otherwise it tests the TabbedMdiMenu bit of
				// the resolved transition areas.
				return null != this.ToolbarsManager && 0 != ( this.ToolbarsManager.TransitionAreasResolved & ToolbarTransitionAreas.TabbedMdiMenu );
			}
		}

		#endregion //AreTransitionsEnabled

		#region BumpToolsWhenCustomizing
		internal override bool BumpToolsWhenCustomizing
		{
			get { return true; }
		}
		#endregion BumpToolsWhenCustomizing

		#region CanBeDragged

		internal override bool CanBeDragged { get { return false; } }

		#endregion // CanBeDragged

		#region Clone

		internal override UltraToolbarBase Clone( )
		{
			// The QAT belongs to exactly one ribbon, so copying is refused outright.
			// InitializeFrom is the way to copy its settings into an existing instance.
			throw new NotSupportedException( "The Quick Access Toolbar can not be cloned." );
		}
		#endregion // Clone

        #region CloseOpenSubmenuTools

        internal override void CloseOpenSubmenuTools( ToolBase excludeTool, bool delay )
        {
            // The customize menu tool lives outside the Tools collection, so the base pass would
            // not reach it. Its dropdown is closed here first, unless it is the excluded tool or
            // its menu agent was never created.
            if ( null != this.qatCustomizeMenuTool && excludeTool != this.qatCustomizeMenuTool )
            {
                if ( this.qatCustomizeMenuTool.IsMenuAgentCreated )
                    this.qatCustomizeMenuTool.CloseDropDown( delay );
            }

            base.CloseOpenSubmenuTools( excludeTool, delay );
        }

        #endregion //CloseOpenSubmenuTools

		#region CreateQuickCustomizeTool

		internal override QuickCustomizeToolBase CreateQuickCustomizeTool( )
		{
			return new QatQuickCustomizeTool( this );
		}

		#endregion // CreateQuickCustomizeTool

		#region DefaultToolComparer

		internal override System.Collections.IComparer DefaultToolComparer
		{
			get
			{
				return ToolBase.ToolIndexComparer.Instance;
			}
		}

		#endregion // DefaultToolComparer
		
		#region ExtraTools

		internal override ToolBase[] ExtraTools
		{
			get
			{
                // Yields an array of length 0 or 1: the new-tool placeholder of Tools, when one
                // exists.
                int count = 0;
                if (this.Tools.NewToolPlaceHolder != null)
                {
                    count++;
                }
			
				ToolBase[] tools = new ToolBase[ count ];
			
				int index = 0;
                if (this.Tools.NewToolPlaceHolder != null)
                {
                    tools[index++] = this.Tools.NewToolPlaceHolder;
                }
			
				return tools;
			}
		}

		#endregion // ExtraTools

		#region FillEntireRowResolved

		internal override bool FillEntireRowResolved
		{
			get
			{
				// Below the ribbon the QAT stretches across its own row. Above the ribbon it sizes
				// to its tools.
				return this.Location == QuickAccessToolbarLocation.BelowRibbon;
			}
		}

		#endregion // FillEntireRowResolved

		#region GetObjectData
		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
        protected override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // Only non-default values are written. Context menu tools go out as their key array,
            // which the deserialization constructor reads back into contextMenuToolKeys.
            if ( this.ShouldSerializeSettings( ) )
                Utils.SerializeProperty( info, "Settings", this.settings );

            if ( this.visible != DefaultVisible )
                Utils.SerializeProperty( info, "Visible", this.visible );

            if ( this.ShouldSerializeLocation( ) )
                Utils.SerializeProperty( info, "Location", this.location );

            if ( this.ShouldSerializeContextMenuToolKeys( ) )
                Utils.SerializeProperty( info, "ContextMenuToolKeys", this.ContextMenuToolKeys );

            base.GetObjectData( info, context );
        }
		#endregion // GetObjectData

		#region GetToolbarPickerRootToolbars

		internal override UltraToolbarBase[] GetToolbarPickerRootToolbars( )
		{
			return new UltraToolbarBase[] { this };
		}
		#endregion // GetToolbarPickerRootToolbars

		#region IToolsCollectionOwner implmentation

		/// <summary>
		/// Neither collection owned here accepts two tools with the same key.
		/// </summary>
		bool IToolsCollectionOwner.AllowDuplicateKeysInCollection( ToolsCollectionBase toolsCollection )
		{
			return false;
		}

		bool IToolsCollectionOwner.CloneToolsWhenAddedToCollection( ToolsCollectionBase toolsCollection )
		{
			// Only tools added to the main Tools collection are cloned. ContextMenuTools entries
			// are added without cloning.
			return toolsCollection == this.Tools;
		}

		bool IToolsCollectionOwner.CanAddTool( ToolBase tool, ToolsCollectionBase toolsCollection )
		{
			// A null tool, or one whose CanAddToQuickAccessToolbar is false, is rejected by either
			// collection.
			return null != tool && tool.CanAddToQuickAccessToolbar;
		}

		void IToolsCollectionOwner.OnToolRemovedFromCollection( ToolBase tool, ToolsCollectionBase toolsCollection )
		{
			// When a popup ribbon group tool leaves the main Tools collection, the group's
			// underlying toolbar is told to drop its root popup group tool. Without a group or
			// underlying toolbar, nothing happens.
			if ( toolsCollection == this.Tools && tool is PopupRibbonGroupTool )
			{
				PopupRibbonGroupTool popupGroupTool = (PopupRibbonGroupTool)tool;
				RibbonGroup editorRibbonGroup 		= popupGroupTool.Group;
				UltraToolbar editorToolbar			= null != editorRibbonGroup ? editorRibbonGroup.UnderlyingGroup : null;

				if ( null != editorToolbar )
					editorToolbar.RemoveRootPopupGroupTool( false );
			}
		}
		#endregion // IToolsCollectionOwner implmentation

		#region InitializeFrom

		/// <summary>
		/// The base state is copied first. Location and visibility are copied only when the source
		/// is also a QuickAccessToolbar, and Settings and context menu tools are not copied here.
		/// </summary>
		internal override void InitializeFrom( UltraToolbarBase toolbar )
		{
			base.InitializeFrom( toolbar );

			QuickAccessToolbar qat = toolbar as QuickAccessToolbar;

			// Copy over our serializable settings.
			//
			if ( null != qat )
			{
				this.location   = qat.location;
				this.visible	= qat.visible;
			}
		}
		#endregion // InitializeFrom

		#region IsVisible

		protected override bool IsVisible
		{
			get
			{
				return this.Visible;
			}
		}

		#endregion // IsVisible

		#region Key
		
		/// <summary>
		/// Overridden only to hide Key from the property grid and from designer code generation;
		/// the value still goes through the base.
		/// </summary>
		[
		Browsable( false ), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Key
		{
			get
			{
				return base.Key;
			}
			set
			{
				base.Key = value;
			}
		}
		#endregion // Key

		#region Navigate

		internal override AccessibleObject Navigate( AccessibleNavigation navdir )
		{
			// FirstChild and LastChild go to the ribbon container, which knows this toolbar's
			// items. Sibling directions go to the ribbon, which treats the QAT as one of its
			// children. Any other direction yields null.
			switch ( navdir )
			{
				case AccessibleNavigation.FirstChild:
				case AccessibleNavigation.LastChild:

					return this.ribbon.RibbonContainer.NavigateToolbar( this, navdir );
						
				
				case AccessibleNavigation.Up:
				case AccessibleNavigation.Down:
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Right:
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Previous:

					return this.Ribbon.Navigate( RibbonAccessibleChildItem.QAT, navdir );
				
				default:
					
					return null;
			}
		}

		#endregion // Navigate

		#region OnBeforeToolRemovedFromCollection

		internal override void OnBeforeToolRemovedFromCollection( ToolBase tool, ToolsCollectionBase toolsCollection )
		{
			base.OnBeforeToolRemovedFromCollection( tool, toolsCollection );

			// The ribbon's QAT size metrics are dirtied so the layout is recomputed after the tool
			// leaves.
			this.Ribbon.Metrics.Dirty( Ribbon.RibbonMetricsFlags.QatSizeChanged );
		}

		#endregion // OnBeforeToolRemovedFromCollection

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object of this object has been modified.
		/// </summary>
		/// <param name="propChange">Property change notification object that encapsulates
		/// information about what object changed, what property changed and the new value
		/// of the property.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			PropertyIds propId;
			
			// Changes from the settings object or the context menu collection are re-raised as
			// this toolbar's Settings or ContextMenuTools property. Any other source goes to the
			// base handler.
			if ( propChange.Source == this.settings )
				propId = PropertyIds.Settings;
			else if ( propChange.Source == this.contextMenuTools )
				propId = PropertyIds.ContextMenuTools;
			else
			{
				base.OnSubObjectPropChanged( propChange );
				return;
			}
			
			base.NotifyPropChange( propId, propChange );
		}

		#endregion // OnSubObjectPropChanged

		#region OnToolAddedToCollection

		internal override void OnToolAddedToCollection( ToolBase tool, ToolsCollectionBase toolsCollection )
		{
			base.OnToolAddedToCollection( tool, toolsCollection );

			// As with removal, adding a tool marks the ribbon's QAT size as changed.
			this.Ribbon.Metrics.Dirty( Ribbon.RibbonMetricsFlags.QatSizeChanged );
		}

		#endregion // OnToolAddedToCollection
		
		#region PaddingTopResolved

		internal override int PaddingTopResolved
		{
			get
			{
				// This padding property and the three below it come from the resolved settings
				// object, which is created on first use.
				return this.SettingsResolved.PaddingTopResolved;
			}
		}

		#endregion // PaddingTopResolved

		#region PaddingBottomResolved

		internal override int PaddingBottomResolved
		{
			get
			{
				return this.SettingsResolved.PaddingBottomResolved;
			}
		}

		#endregion // PaddingBottomResolved

		#region PaddingLeftResolved

		internal override int PaddingLeftResolved
		{
			get
			{
				return this.SettingsResolved.PaddingLeftResolved;
			}
		}

		#endregion // PaddingLeftResolved

		#region PaddingRightResolved

		internal override int PaddingRightResolved
		{
			get
			{
				return this.SettingsResolved.PaddingRightResolved;
			}
		}

		#endregion // PaddingRightResolved

		#region QuickCustomizeToolMinHeight

		internal override int QuickCustomizeToolMinHeight
		{ 
			get
			{
				// 22 is the height of the Popup based on the Windows default small icon height of 16 and the default padding of 3 for small shortcut cuttons.
				return 22;
			}
		}

		#endregion // QuickCustomizeToolMinHeight

		#region Reset

		/// <summary>
		/// Resets all properties back to their default values.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method resets any custom settings on the current instance to their default values.</p>
		/// </remarks>
		public override void Reset( )
		{
			// Location and visibility are reset through their setters, so change notifications
			// fire. The Visible setter cannot throw here because the default is true and only
			// hiding is refused. Settings are reset only when they already exist, so no object is
			// created just to reset it.
			this.ResetLocation( );
			this.Visible = DefaultVisible;

			if ( null != this.settings )
				this.Settings.Reset( );

			base.Reset( );
		}

		#endregion // Reset

		#region ResolveDefaultAppearance
		
		internal override void ResolveDefaultAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// A requested back color defaults to transparent and a requested gradient to none.
			// Clearing each bit from requestedProps marks that property as resolved, so later
			// resolution steps do not set it again. Unrequested properties are left untouched.
			if(0 != ( requestedProps & AppearancePropFlags.BackColor ))
			{
				appearance.BackColor = Color.Transparent;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if(0 != ( requestedProps & AppearancePropFlags.BackGradientStyle ))
			{
				appearance.BackGradientStyle = GradientStyle.None;
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}
		}
		
		#endregion
		
		#region RestrictToolToToolbarWidth

		internal override bool RestrictToolToToolbarWidth
		{
			get
			{
				return true;
			}
		}

		#endregion // RestrictToolToToolbarWidth

		#region SettingsInternal

		internal override ToolbarSettingsBase SettingsInternal
		{
			get
			{
				return this.Settings;
			}
		}

		#endregion // SettingsInternal

		#region ShowQuickCustomizeTool

		internal override bool ShowQuickCustomizeTool
		{
			get
			{
				// The quick customize tool is drawn inline only below the ribbon. Above it,
				// GetNextTool and GetPreviousTool add it to keyboard navigation instead.
				return this.Location == QuickAccessToolbarLocation.BelowRibbon;
			}
		}

		#endregion // ShowQuickCustomizeTool

		#region ShowToolTipsResolved

		internal override bool ShowToolTipsResolved
		{
			get
			{
				return this.SettingsResolved.ShowToolTipsResolved;
			}
		}

		#endregion // ShowToolTipsResolved

		#region ToolbarsManager

		/// <summary>
		/// Returns the UltraToolbarsManager the object is associated with.
		/// </summary>
		public sealed override UltraToolbarsManager ToolbarsManager
		{
			get
			{
				// Returns null while the ribbon has no manager or its manager is still
				// initializing. Callers such as UIRole and AreTransitionsEnabled treat null as not
				// ready.
				if ( null == this.ribbon.ToolbarsManager || 
					this.ribbon.ToolbarsManager.Initializing )
					return null;

				return this.ribbon.ToolbarsManager;
			}
		}
		#endregion // ToolbarsManager

		#region ToolDisplayStyleResolved
		
		internal override ToolDisplayStyle ToolDisplayStyleResolved
		{
			get
			{
				return this.SettingsResolved.ToolDisplayStyleResolved;
			}
		}

		#endregion // ToolDisplayStyleResolved

		#region ToolbarType
		
		internal override ToolbarType ToolbarType
		{
			get { return ToolbarType.QuickAccessToolbar; }
		}
		#endregion // ToolbarType

		#region ToolSpacingResolved

		internal override int ToolSpacingResolved
		{
			get
			{
				return this.SettingsResolved.ToolSpacingResolved;
			}
		}

		#endregion // ToolSpacingResolved

		#region UIElementType

		internal override Type UIElementType
		{
			get { return typeof( ToolbarUIElement ); }
		}
		#endregion // UIElementType

		#region UIRole

		/// <summary>
		/// Returns the UI role associated with the component.
		/// </summary>
		public override UIRole UIRole
		{ 
			get 
			{
				// The style role depends on placement: the top role for AboveRibbon, and the
				// bottom role for any other location.
				UltraToolbarsManager tm = this.ToolbarsManager;

				if (tm == null)
					return null;

				if (this.Location == QuickAccessToolbarLocation.AboveRibbon)
					return StyleUtils.GetRole(tm, StyleUtils.Role.QuickAccessToolbarTop);
				else
					return StyleUtils.GetRole(tm, StyleUtils.Role.QuickAccessToolbarBottom);
			}
		}
		#endregion //UIRole

		#region UseLargeImagesResolved

		internal override bool UseLargeImagesResolved
		{
			get
			{
				return this.SettingsResolved.UseLargeImagesResolved;
			}
		}

		#endregion // UseLargeImagesResolved

		#region VisibleResolvedInternal
		internal override bool VisibleResolvedInternal
		{
			get
			{
			    // The toolbar counts as visible if its own flag is set, or if the manager enforces
			    // Office 2007 resolution, which overrides a hidden flag. Even then the ribbon must
			    // itself be visible and must not have its ribbon area hidden by metrics.
			    if (this.IsVisible || (this.ToolbarsManager != null &&
			        this.ToolbarsManager.EnforceOffice2007Resolution))
			    {
                    if (this.ribbon != null && this.ribbon.VisibleResolved)
                        return !this.ribbon.Metrics.HideRibbonArea;
			    }
			    return false;
			}
		}

		#endregion // VisibleResolvedInternal

		#region Ribbon

		/// <summary>
		/// Returns the Ribbon that the QAT is associated with.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public Ribbon Ribbon
		{
			get
			{
				return this.ribbon;
			}
		}

		#endregion // Ribbon

		#region ContextMenuTools

		/// <summary>
		/// Returns the collection of tools displayed in the context menu when the user right clicks the QAT.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		, Editor( typeof( QuickAccessToolbar.ContextMenuToolsEditor ), typeof( System.Drawing.Design.UITypeEditor ) )
		, LocalizedDescription("LD_QuickAccessToolbar_P_ContextMenuTools")
        , TypeConverter( typeof( System.ComponentModel.TypeConverter ) )
		, LocalizedCategory("LC_Data")
		]
		public ToolsCollection ContextMenuTools
		{
			get
			{
				// Created on first access, with this toolbar as owner. The owner is what lets
				// ContextMenuToolsEditor find the QAT from the collection.
				if ( null == this.contextMenuTools )
				{
					this.contextMenuTools = new ToolsCollection( this );
					this.contextMenuTools.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.contextMenuTools;
			}
		}

		#region ShouldSerializeContextMenuTools

		/// <summary>
		/// Determines whether the ContextMenuTools property should be persisted.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeContextMenuTools( )
		{
			// Always false, because the collection is persisted through ContextMenuToolKeys
			// instead.
			return false;
		}

		#endregion // ShouldSerializeContextMenuTools

		#region ResetContextMenuTools

		/// <summary>
		/// Resets the ContextMenuTools property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetContextMenuTools( )
		{
			// Clearing leaves the collection object and its change hook in place. If the
			// collection was never created, nothing is done.
			if ( null != this.contextMenuTools )
				this.contextMenuTools.Clear( );
		}

		#endregion // ResetContextMenuTool

		#endregion // ContextMenuTools

		#region ContextMenuToolKeys
		
		/// <summary>
		/// Used for serializing the keys of the ContextMenuTools.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never )
		, Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public string[] ContextMenuToolKeys
		{
			get
			{
				string[] keys = null;

				// Built from the live collection, not from the pending key field, and null when
				// the collection is empty. For example, two tools keyed "Save" and "Undo" yield
				// the array { "Save", "Undo" }. Reading this creates the collection if needed.
				if (this.ContextMenuTools.Count > 0)
				{
					keys = new string[ this.ContextMenuTools.Count ];
					for ( int i = 0, count = this.ContextMenuTools.Count; i < count; i++ )
						keys[i] = this.ContextMenuTools[i].Key;
				}

				return keys;
			}

			set
			{
				// The setter only stores pending keys; they take effect when LoadContextMenuTools
				// runs.
				this.contextMenuToolKeys = value;
			}
		}

        /// <summary>
        /// Determines whether the ContextMenuToolKeys property should be serialized or not.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeContextMenuToolKeys( )
        {
            // Checks the field rather than the property, so asking whether to serialize never
            // creates the collection.
            return null != this.contextMenuTools && this.contextMenuTools.Count > 0;
        }

		#endregion // ContextMenuToolKeys

		#region Location

		/// <summary>
		/// Returns or sets the location of the QAT.
		/// </summary>
		/// <seealso cref="QuickAccessToolbarLocation"/>
		[ LocalizedDescription("LD_QuickAccessToolbar_P_Location")
		, LocalizedCategory("LC_Layout")
		]
		public QuickAccessToolbarLocation Location
		{
			get
			{
				return this.location;
			}
			set
			{
				// Setting the current value does nothing. Otherwise the modification check runs
				// before the value is validated, and an undefined enum value raises
				// InvalidEnumArgumentException without changing state.
				if ( value != this.location )
				{
					this.VerifyCanBeModified( );

					if ( false == Enum.IsDefined( typeof( QuickAccessToolbarLocation ), value ) )
						throw new InvalidEnumArgumentException("value", (int)value, typeof(QuickAccessToolbarLocation));
					else
					{
						this.location = value;
						this.NotifyPropChange( PropertyIds.Location );
					}
				}
			}
		}

		#region ShouldSerializeLocation

		/// <summary>
		/// Determines whether the Location property should be saved.
		/// </summary>
		/// <returns>True if the property should be serialized, false otherwise.</returns>
		protected bool ShouldSerializeLocation()
		{
			// A non-default location is not written when the ribbon is in design mode and the
			// manager enforces Office 2007 resolution. Outside that combination, any location
			// other than AboveRibbon is written.
			return ( this.location != QuickAccessToolbarLocation.AboveRibbon ) &&
					( this.Ribbon == null || !this.Ribbon.IsDesignMode ||
						this.ToolbarsManager == null || !this.ToolbarsManager.EnforceOffice2007Resolution );
		}

		#endregion // ShouldSerializeLocation

        #region ResetLocation

        /// <summary>
        /// Resets the Location property to its default value.
        /// </summary>
        public void ResetLocation()
        {
            this.Location = QuickAccessToolbar.DefaultLocation;
        }

        #endregion //ResetLocation

		#endregion // Location

        #region Settings
        
        /// <summary>
        /// Returns an object that determines the settings of this object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ LocalizedCategory("LC_Data")
		, LocalizedDescription("LD_QuickAccessToolbar_P_Settings")
		]
        public QuickAccessToolbarSettings Settings
        {
            get
            {
                // Created on first read and hooked so that its changes surface through
                // OnSubObjectPropChanged.
                if ( null == this.settings )
                {
                    this.settings = new QuickAccessToolbarSettings( this );
                    this.settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.settings;
            }
        }

        #region ShouldSerializeSettings

        /// <summary>
        /// Determines whether the Settings property should be persisted.
        /// </summary>
        /// <returns>True if the property should be serialized, false otherwise.</returns>
        protected bool ShouldSerializeSettings()
        {
            // Settings that were never created are treated as default.
            return null != this.settings && this.settings.ShouldSerialize( );
        }

        #endregion // ShouldSerializeSettings

        #region ResetSettings

        /// <summary>
        /// Resets the Settings property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSettings()
        {
            if ( null != this.settings )
                this.settings.Reset( );
        }

        #endregion // ResetSettings

        #endregion // Settings

        #region SettingsResolved
        
        /// <summary>
        /// Returns an object that encapsulates the resolved settings of this object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ Browsable( false ) ]
        public QuickAccessToolbarSettingsResolved SettingsResolved
        {
            get
            {
                // Created on first read. Unlike Settings, it is not hooked for change
                // notifications.
                if ( this.settingsResolved == null )
                    this.settingsResolved = new QuickAccessToolbarSettingsResolved( this );

                return this.settingsResolved;
            }
        }

        #endregion // SettingsResolved

		#region Visible

		[ LocalizedCategory("LC_Layout")
		, DefaultValue( true )
		, LocalizedDescription("LD_QuickAccessToolbar_P_Visible")
		]
		public bool Visible
		{
			get
			{
			    return this.visible;
			}
			set
			{
				// Hiding is refused with InvalidOperationException when the manager enforces
				// Office 2007 resolution. Showing is always allowed, and setting the same value is
				// a no-op.
				if ( value != this.visible )
				{
					this.VerifyCanBeModified( );

					if ( !value && this.ToolbarsManager != null && this.ToolbarsManager.EnforceOffice2007Resolution )
						throw new InvalidOperationException( SR.GetString("ChangeHideQatWhenCompatibilityIsEnabled") );
					else
					{
						this.visible = value;
						this.NotifyPropChange( PropertyIds.Visible );
					}
				}
			}
		}

		#endregion // Visible

        #region AddQatMenuItems

        internal void AddQatMenuItems( MenuAgentBase menuAgent, ToolBase qatCustomizeTool )
        {
            // Existing items are always removed. When the request comes from a bumped tool that is
            // not a QatCustomizeMenuTool, the menu stays empty.
            menuAgent.MenuItems.Clear( );

			if ( qatCustomizeTool is QatCustomizeMenuTool || ! this.ToolsHaveBeenBumped )
			{
				if ( null != this.contextMenuTools )
				{
					// The header is added once, just before the first visible context menu tool.
					// If none of those tools is visible, no header appears.
					bool addedCustomizeHeader = false;

					for ( int i = 0, count = this.ContextMenuTools.Count; i < count; i++ )
					{
						ToolBase tool = this.contextMenuTools[i];

						if ( tool.SharedProps.Visible )
						{
							// Add the customize header first for custom tools.
							// 
							if ( ! addedCustomizeHeader )
							{
								menuAgent.MenuItems.Add( new QatCustomizeHeaderMenuItem( menuAgent ) );
								addedCustomizeHeader = true;
							}

							menuAgent.MenuItems.Add( new QatCustomizeToolMenuItem( tool ) );
						}
					}
				}

				// The position item receives whether any items precede it, which is true only when
				// the header and tool items were added. The minimize-ribbon item always comes
				// last.
				menuAgent.MenuItems.Add( new QuickAccessToolbarPositionMenuItem( menuAgent, menuAgent.MenuItems.Count > 0 ) );

				menuAgent.MenuItems.Add( new MinimizeRibbonMenuItem( menuAgent, false ) );
			}
        }

        #endregion //AddQatMenuItems

        #region GetKeyTipAtIndex

		/// <summary>
		/// Maps a tool position to a key tip. A negative index gives null. Indices 0 to 8 give "1"
		/// to "9". Indices 9 to 17 count down from "09" to "01", since 18 - 9 = 9 and 18 - 17 = 1.
		/// Index 18 gives "0A" and index 43 gives "0Z". Index 44 maps to '[', which is not a
		/// letter, so it gives null.
		/// </summary>
		internal static string GetKeyTipAtIndex( int index )
		{
            if ( index < 0 )
                return null;

            // First 9 are 1-9

            if( index < 9 )
                return ( index + 1 ).ToString( CultureInfo.CurrentCulture );

            // Last 10 are 00-17, they are further away than a regular letter AKA the cascading combination
			if( index < 18 )
                return (18 - index).ToString( "00", CultureInfo.CurrentCulture ) ;

			char a = System.Convert.ToChar( 'A' + ( index - 18 ) );

            if( false == Char.IsLetter( a ) )
				return null;

			return '0'.ToString( CultureInfo.CurrentCulture ) + a;
		}

		#endregion GetKeyTipAtIndex

        #region GetNextTool

        // When visibleToolsOnly and selectableToolsOnly are set to true,
        // retrieve a visible and selectable tool.
        // 
        internal ToolBase GetNextTool( ToolBase startAtTool, bool visibleToolsOnly, bool selectableToolsOnly )
        {
            // Tools is searched first. The quick customize tool is considered only when no tool
            // follows and it is not drawn inline, which places it after the last tool.
            ToolBase tool = null;

            if ( this.Tools.Count > 0 )
                tool = this.Tools.GetNextTool( startAtTool, visibleToolsOnly, selectableToolsOnly, false, false );
            
            if ( null == tool && null != this.QuickCustomizeTool && !this.ShowQuickCustomizeTool )
            {
                // When starting from the quick customize tool, nothing follows it, so the result
                // stays null.
                if ( startAtTool is QatQuickCustomizeTool )
                    startAtTool = null;
                else if ( !visibleToolsOnly || this.QuickCustomizeTool.VisibleResolved )
                {
                    // With both filters on, the quick customize tool must be visible, enabled and
                    // able to activate before it is returned.
                    if ( !selectableToolsOnly || ( this.QuickCustomizeTool.EnabledResolved && this.QuickCustomizeTool.CanActivate ) )
                        tool = this.QuickCustomizeTool;
                }
            }
            
            return tool;
        }

        #endregion //GetNextTool

        #region GetPreviousTool

        // When visibleToolsOnly and selectableToolsOnly are set to true,
        // retrieve a visible and selectable tool.
        // 
        internal ToolBase GetPreviousTool( ToolBase startAtTool, bool visibleToolsOnly, bool selectableToolsOnly )
		{
            ToolBase tool = null;
			// A null start, or a start tool not in a collection (Index < 0), begins the backward
			// walk at the quick customize tool, since it sits after all tools. Otherwise the walk
			// stays within Tools.
			if ( null == startAtTool || startAtTool.Index < 0 )
			{
				if ( null != this.QuickCustomizeTool && !this.ShowQuickCustomizeTool )
				{
					// When starting from the quick customize tool itself, it is not returned. The
					// search of Tools then runs with a null start tool.
					if ( startAtTool == this.QuickCustomizeTool )
						startAtTool = null;
                    else if ( !visibleToolsOnly || this.QuickCustomizeTool.VisibleResolved )
                    {
                        if ( !selectableToolsOnly || ( this.QuickCustomizeTool.EnabledResolved && this.QuickCustomizeTool.CanActivate ) )
                            tool = this.QuickCustomizeTool;
                    }
				}
			}
            
            if ( null == tool && this.Tools.Count > 0 )
                tool = this.Tools.GetPreviousTool( startAtTool, visibleToolsOnly, selectableToolsOnly, false, false );
            return tool;
        }

        #endregion //GetPreviousTool

        #region GetQatCustomizeMenuTool

        internal ToolBase GetQatCustomizeMenuTool( UltraToolbar bumpedToolbar )
        {
            // One instance is kept at a time. When the bumped toolbar changes, the old tool is
            // disposed before a new one is made for the new owner.
            if ( null == this.qatCustomizeMenuTool || this.qatCustomizeMenuTool.Owner != bumpedToolbar )
            {
                if ( null != this.qatCustomizeMenuTool )
                    this.qatCustomizeMenuTool.Dispose( );
                this.qatCustomizeMenuTool = new QatCustomizeMenuTool( bumpedToolbar );
            }

            return this.qatCustomizeMenuTool;
        }

        #endregion // GetQatCustomizeMenuTool

        #region HookupAllSubObjects

        internal void HookupAllSubObjects( )
        {
            // Tools are hooked before context menu keys are resolved, because the key lookup needs
            // the manager's tools.
            this.HookupTools( );
            this.LoadContextMenuTools( );
        }

        #endregion // HookupAllSubObjects

        #region Initialize
		internal override void Initialize( object owner )
		{
			// The ribbon is taken from the owner before base initialization, so ToolbarsManager,
			// which reads through it, sees the new owner from then on. An owner that is not a
			// Ribbon sets the field to null.
			this.ribbon = owner as Ribbon;

			base.Initialize( owner );

			// Existing settings are re-parented to this toolbar; absent settings are left to be
			// created lazily.
			if ( null != this.settings )
				this.settings.Initialize( this );
		}

		#endregion // Initialize

        #region LoadContextMenuTools

        private void LoadContextMenuTools( )
        {
			// Runs only when keys are pending. An empty array still clears the collection, which
			// the editor's cancel path relies on.
			if ( null != this.contextMenuToolKeys )
			{
				this.ContextMenuTools.ClearInternal( );

				// Without a manager, the collection is left cleared and the keys stay pending for
				// a later call.
				if ( null != this.ToolbarsManager )
				{
					// No need to get change notifications.
					//
					this.contextMenuTools.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					foreach ( string key in this.contextMenuToolKeys )
					{
						// Keys with no matching tool in the manager are skipped silently, so stale
						// keys drop out after the next save.
						int toolIndex = this.ToolbarsManager.Tools.IndexOf( key );
						if ( toolIndex >= 0 )
							this.ContextMenuTools.AddTool( key );
					}

					// Get change notifications, however.
					//
					this.contextMenuTools.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					// Clearing the pending keys makes repeated calls a no-op until new keys are
					// set.
					this.contextMenuToolKeys = null;
				}
			}
        }

        #endregion // LoadContextMenuTools

        #region OnDeserialization

        /// <summary>
        /// Called after binary deserialization has completed for this object.
        /// </summary>
        protected virtual void OnDeserialization( object sender )
        {
        }

        #endregion // OnDeserialization

        #region ResetState

        /// <summary>
        /// Resets the state of the tools in the Quick Access Toolbar, including
        /// the customizations made to its Tools collection. This can be handy
        /// when you want to put the ribbon in its original state.
        /// </summary>
        public void ResetState( )
        {
            // Undoes customizations of the Tools collection. The parent element is dirtied so the
            // child elements are regenerated with the restored tools.
            this.Tools.ResetCustomizations( );

            if ( null != this.UIElement )
                this.UIElement.Parent.DirtyChildElements( );
        }

        #endregion // ResetState

        #region ShouldSerialize
		/// <summary>
		/// Determines whether any public property on the object requires serialization.
		/// </summary>
		/// <returns>True if any public property requires serialization, false otherwise.</returns>
		public bool ShouldSerialize()
		{
			// True if any tools exist or any public property differs from its default. Context
			// menu tools do not count here.
			return	this.Tools.Count > 0 ||
					this.ShouldSerializeAccessibleDescription() ||
					this.ShouldSerializeAccessibleName() ||
					this.ShouldSerializeSettings() ||
					this.ShouldSerializeLocation() ||
					this.ShouldSerializeTag() ||
					this.ShouldSerializeKey() ||
					this.Visible != DefaultVisible;
		}

		#endregion // ShouldSerialize

		#region IDeserializationCallback implementation
		/// <summary>
		/// Settings restored by the deserialization constructor carry no handler, so it is attached
		/// here before the overridable hook runs.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// After deserializing, hook up the settings' change notifications again.
			// 
			if ( null != this.settings )
				this.settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            this.OnDeserialization( sender );
		}
		#endregion IDeserializationCallback implementation

		#region ContextMenuToolsEditor Class
		/// <summary>
		/// Property grid editor for ContextMenuTools. It opens a modal dialog that edits the
		/// collection in place and returns the same collection object.
		/// </summary>
		internal class ContextMenuToolsEditor : UITypeEditor
		{
			public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
			{
				return UITypeEditorEditStyle.Modal;
			}
			public override object EditValue( ITypeDescriptorContext context, 
				IServiceProvider provider, object value )
			{
				if ( null != provider )
				{
					IWindowsFormsEditorService service = 
						(IWindowsFormsEditorService) provider.GetService( typeof( IWindowsFormsEditorService ) );

					if ( null != service )
					{
						ToolsCollection toolsCollection = value as ToolsCollection;

						if ( null != toolsCollection && toolsCollection.Owner is QuickAccessToolbar )
						{
							QuickAccessToolbar qat = toolsCollection.Owner as QuickAccessToolbar;

							// Save the deserialized tool keys.
							// 
							string[] origKeys = qat.ContextMenuToolKeys;
							if ( null == origKeys ) 
								origKeys = new string[0];

							QatContextMenuToolsDialog dlg = new QatContextMenuToolsDialog( toolsCollection.ToolbarsManager );

							// On cancel, the captured keys become pending again and are reloaded,
							// so the collection returns to its contents before the dialog.
							if ( DialogResult.Cancel == service.ShowDialog( dlg ) ) 
							{
								// Restore deserialized tool keys.
								//
								qat.ContextMenuToolKeys = origKeys;
								qat.LoadContextMenuTools( );
							}
						}
					}
				}

				return value;
			}
		}
		#endregion // ContextMenuToolsEditor Class

		#region QuickAccessToolbarAccessibleObject class

		/// <summary> Accessible Object object. </summary>
		public class QuickAccessToolbarAccessibleObject : UltraToolbarBase.ToolbarAccessibleObject
		{	
			/// <summary>
			/// Typed reference to the toolbar, kept alongside the base class's reference so the
			/// QAT-specific members can be reached.
			/// </summary>
			private QuickAccessToolbar quickAccessToolbar = null;

			/// <summary>  QuickAccessToolbarAccessibleObject constructor</summary>
			public QuickAccessToolbarAccessibleObject(QuickAccessToolbar quickAccessToolbar) : base(quickAccessToolbar)
			{
				this.quickAccessToolbar					= quickAccessToolbar;
			}

			/// <summary>  Accessible Name property</summary> 
			//  If the AccessibleName is set, the return it else build a name
			//
			public override string Name
			{
				get
				{
					// A non-empty AccessibleName wins. A null or empty name falls back to the
					// localized default name.
					string name = this.quickAccessToolbar.AccessibleName;
					if ( null != name && name.Length > 0 )
						return name;
					else
						return SR.GetString("AccessibleName_QuickAccessToolbar");
				}
				set
				{
					this.quickAccessToolbar.AccessibleName = value;
				}
			}

			/// <summary>  Accessible Parent property</summary>
			public override AccessibleObject Parent
			{
				get 
				{ 
					// The parent is the ribbon's accessible object, matching the Navigate override
					// that treats the QAT as a ribbon child.
					return this.QuickAccessToolbar.Ribbon.AccessibilityObject;
				}
			}

			/// <summary>  Toolbar property, to hold the control being accessed.</summary>
			public QuickAccessToolbar QuickAccessToolbar
			{
				get
				{
					return this.quickAccessToolbar;
				}
			}
		}
		#endregion //QuickAccessToolbarAccessibleObject class
	}
}
