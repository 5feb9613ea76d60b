using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Microsoft.Win32;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The base class for the various tools that can be shown on toolbars.
	/// </summary>
	public abstract partial class ToolBase : KeyedSubObjectBase, IComparable, Infragistics.Win.UltraWinToolbars.IKeyTipProvider
	{
		#region Properties

		#region Public properties

		#region KeyTipResolved

		/// <summary>
		/// Gets the resolved KeyTip for the tool (read-only)
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string KeyTipResolved
		{
			get
			{
				// Instance key tip takes precedence over the shared key tip. With neither set the
				// result is null.
				if (this.InstanceProps != null && this.InstanceProps.KeyTip != null)
					return this.InstanceProps.KeyTip;

				return this.SharedProps.KeyTip;
			}
		}
		#endregion //KeyTipResolved

		#region MaxWidthResolved

		/// <summary>
		/// Gets the resolved maximum width (read-only).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MaxWidthResolved
		{
			get
			{
				// Instance settings win over shared settings, but only when explicitly set, as
				// ShouldSerializeMaxWidth shows. With neither set the result is 0.
				if (this.UnderlyingTool != null && this.UnderlyingTool.instanceProps != null &&
					this.UnderlyingTool.instanceProps.ShouldSerializeMaxWidth())
				{
					return this.UnderlyingTool.instanceProps.MaxWidth;
				}

				if (this.UnderlyingTool != null && this.UnderlyingTool.SharedProps.ShouldSerializeMaxWidth())
				{
					return this.UnderlyingTool.SharedProps.MaxWidth;
				}

				return 0;
			}
		}
		#endregion //MaxWidthResolved

		#region MinWidthResolved

		/// <summary>
		/// Gets the resolved minimum width (read-only).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MinWidthResolved
		{
			get
			{
				if (this.UnderlyingTool != null && this.UnderlyingTool.instanceProps != null &&
					this.UnderlyingTool.instanceProps.ShouldSerializeMinWidth())
				{
					return this.UnderlyingTool.instanceProps.MinWidth;
				}

				if (this.UnderlyingTool != null && this.UnderlyingTool.SharedProps.ShouldSerializeMinWidth())
				{
					return this.UnderlyingTool.SharedProps.MinWidth;
				}

				// With neither width set, the fallback is the type's MinimumSize width instead of
				// 0.
				return this.MinimumSize.Width;
			}
		}
		#endregion //MinWidthResolved			
	
		#region MinimumSize

		/// <summary>
		/// Gets the smallest size this tool can ever occupy on a toolbar (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">The minimum size needed by the tool is determined by its type and its settings. For example, a ButtonTool's MinimumSize is usually smaller than that of a StateButtonTool.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Size MinimumSize { get { return new Size(ToolBase.DEFAULT_TOOL_WIDTH, ToolBase.DEFAULT_TOOL_HEIGHT); } }
		#endregion //MinimumSize	

		#region Owner

		/// <summary>
		/// Returns the current owner of this tool (read-only). Owner can be an UltraToolbar, PopupMenuTool or a ToolbarsManager.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Owner
		{
			get
			{
				// An attached tool takes its parent tool's owner, so ownership checks follow the
				// tool it is attached to.
				if (null != this.attachedParentTool)
					return this.attachedParentTool.Owner;

				if (null != this.ParentCollectionOwner)
					return this.ParentCollectionOwner;

				// If this is a system menu or a system action tool then get the owner for it.
				//
				if ( this is SystemActionTool )
				{
					return ((SystemActionTool)this).ActualOwner;
				}
				else if (this is SystemMenuTool)
				{
					return ((SystemMenuTool)this).ActualOwner;
				}

				return null;
			}
		}
		#endregion //Owner	
	
		#region OwnerIsApplicationMenuArea

		/// <summary>
		/// Indicates whether the current owner of this tool instance (<see cref="Owner"/> property) is an ApplicationMenuArea (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently parented directly to an application menu item (<see cref="ApplicationMenuArea"/>).
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		/// <seealso cref="OwningApplicationMenuArea"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsApplicationMenuArea
		{
			// Depends on Owner, so an attached tool reports its parent tool's owner.
			get { return (this.Owner is ApplicationMenuArea); }

		}
		#endregion //OwnerIsApplicationMenuArea	

		#region OwnerIsMenu

		/// <summary>
		/// Indicates whether the current owner of this tool instance (<see cref="Owner"/> property) is a menu (PopupMenuTool - read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently parented directly to a <see cref="PopupMenuTool"/> (PopupMenu).
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		/// <seealso cref="OwningMenu"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsMenu
		{
			// Submenus are popup menu tools too, so this also holds for tools on a submenu.
			get { return (this.Owner is PopupMenuTool); }
		}
		#endregion //OwnerIsMenu	
    
		#region OwnerIsNull

		/// <summary>
		/// Indicates whether this tool has no owner (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently associated with an owner.  A tool will only be parented directly to a ToolbarsManager when it is the loose tool or button being dragged around the screen while in customization mode.
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsNull
		{
			// Owner resolution above decides this, so attached tools and system tools with an
			// actual owner are not null.
			get { return null == this.Owner; }
		}
		#endregion //OwnerIsNull	

		#region OwnerIsRibbonGroup
	
		/// <summary>
		/// Indicates whether the current owner of this tool instance (<see cref="Owner"/> property) is a RibbonGroup (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently parented directly to a <see cref="RibbonGroup"/>.
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		/// <seealso cref="OwningRibbonGroup"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsRibbonGroup
		{
			get { return (this.Owner is RibbonGroup); }
		}
		#endregion //OwnerIsRibbonGroup	

		#region OwnerIsToolbar
	
		/// <summary>
		/// Indicates whether the current owner of this tool instance (<see cref="Owner"/> property) is a toolbar (Toolbar - read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently parented directly to a <see cref="UltraToolbar"/> (Toolbar); i.e., not one of its children.
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		/// <seealso cref="OwningToolbar"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsToolbar
		{
			get { return this.Owner is UltraToolbar; }
		}
		#endregion //OwnerIsToolbar	

		#region OwnerIsToolbarBase
	
		/// <summary>
		/// Indicates whether the current owner of this tool instance (<see cref="Owner"/> property) is a toolbar base (ToolbarBase - read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently parented directly to a <see cref="UltraToolbarBase"/> (ToolbarBase); i.e., not one of its children.
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		/// <seealso cref="OwningToolbarBase"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsToolbarBase
		{
			get { return this.Owner is UltraToolbarBase; }
		}
		#endregion //OwnerIsToolbarBase	

		#region OwnerIsToolbarsManager

		/// <summary>
		/// Indicates whether the current owner of this tool instance (<see cref="Owner"/> property) is the ToolbarsManager (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This true/false property indicates whether this tool is currently parented directly to the <see cref="UltraToolbarsManager"/>.  A tool will only be parented directly to a ToolbarsManager when it is the loose tool or button being dragged around the screen while in customization mode.
		/// </p>
		/// </remarks>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerIsToolbarsManager
		{
			get { return this.Owner is UltraToolbarsManager; }

		}
		#endregion //OwnerIsToolbarsManager	
		
		#region OwningApplicationMenuArea

		/// <summary>
		/// Returns the application menu item currently containing this tool instance (<see cref="Owner"/> property) if there is one (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property returns the ApplicationMenuArea that contains the tool (example: if the tool is on the footer toolbar this property will return that ApplicationMenuArea).
		/// </p>
		/// </remarks>
		/// <seealso cref="OwningMenu"/>
		/// <seealso cref="OwningToolbar"/>
		/// <seealso cref="OwningToolbarBase"/>
		/// <seealso cref="OwningRibbonGroup"/>
		/// <seealso cref="OwnerIsApplicationMenuArea"/>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ApplicationMenuArea OwningApplicationMenuArea
		{
			get { return this.Owner as ApplicationMenuArea; }
		}
		#endregion //OwningApplicationMenuArea	

		#region OwningMenu
	
		/// <summary>
		/// Returns the menu currently containing this tool instance (<see cref="Owner"/> property) if there is one (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property returns the main menu if the tool is shown on a menu rather than a toolbar.  Submenus are also considered menus by this property, such as the item on the File menu with an arrow on the right.  Menu item's command can be accessed through the <see cref="ToolBase.SharedProps"/> property.
		/// </p>
		/// </remarks>
		/// <seealso cref="OwningToolbar"/>
		/// <seealso cref="OwningToolbarBase"/>
		/// <seealso cref="OwningRibbonGroup"/>
		/// <seealso cref="OwningApplicationMenuArea"/>
		/// <seealso cref="SharedPropsCategory"/>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PopupMenuTool OwningMenu
		{
			get
			{
				return this.Owner as PopupMenuTool;
			}
		}
		#endregion //OwningMenu	

		#region OwningRibbonGroup
	
		/// <summary>
		/// Returns the RibbonGroup currently containing this tool instance (<see cref="Owner"/> property) if there is one (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property returns the RibbonGroup if the tool is shown in the ribbon rather than on a toolbar or a menu.
		/// </p>
		/// </remarks>
		/// <seealso cref="OwningToolbar"/>
		/// <seealso cref="OwningToolbarBase"/>
		/// <seealso cref="OwningMenu"/>
		/// <seealso cref="OwnerIsRibbonGroup"/>
		/// <seealso cref="SharedPropsCategory"/>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RibbonGroup OwningRibbonGroup
		{
			get
			{
				return this.Owner as RibbonGroup;
			}
		}
		#endregion //OwningRibbonGroup	

		#region OwningToolbar
	
		/// <summary>
		/// Returns the toolbar currently containing this tool instance (<see cref="Owner"/> property) if there is one (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property returns the toolbar if one contains the tool and the tool is not a child tool.
		/// </p>
		/// </remarks>
		/// <seealso cref="OwningMenu"/>
		/// <seealso cref="OwningToolbarBase"/>
		/// <seealso cref="OwningRibbonGroup"/>
		/// <seealso cref="OwningApplicationMenuArea"/>
		/// <seealso cref="OwnerIsToolbar"/>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraToolbar OwningToolbar
		{
			get
			{
				return this.Owner as UltraToolbar;
			}
		}
		#endregion //OwningToolbar	
	
		#region OwningToolbarBase
	
		/// <summary>
		/// Returns the toolbar base currently containing this tool instance (<see cref="Owner"/> property) if there is (read-only).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property returns the toolbar base if one contains the tool.
		/// </p>
		/// </remarks>
		/// <seealso cref="OwningMenu"/>
		/// <seealso cref="OwningToolbar"/>
		/// <seealso cref="OwningRibbonGroup"/>
		/// <seealso cref="OwningApplicationMenuArea"/>
		/// <seealso cref="OwnerIsToolbarBase"/>
		/// <seealso cref="Owner"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraToolbarBase OwningToolbarBase
		{
			get
			{
				return this.Owner as UltraToolbarBase;
			}
		}
		#endregion //OwningToolbarBase	
	
		#region ParentCollection

		/// <summary>
		/// Returns the parent collection to which this instance belongs (read-only).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ToolsCollectionBase ParentCollection { get { return this.parentCollection as ToolsCollectionBase; } }
		#endregion // ParentCollection

		#region RecentlyUsedResolved

		/// <summary>
		/// Returns false if recently used setting of this tool is false or its underlying tool's instance
		/// property recently used setting is false and has never been used. Useful for merged tools.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool RecentlyUsedResolved
		{
			get
			{
				// check if recently used has been customized and return accordingly..
				if (this.ShouldSerializeCustomizedRecentlyUsed(true))
				{
					// A customized value wins outright. Default counts as not customized and falls
					// through to the instance check.
					if ( this.CustomizedRecentlyUsed == DefaultableBoolean.True ) 
						return true;
					else
						return false;
				}

				// A missing underlying tool or missing instance props counts as recently used.
				// Otherwise the tool counts if it is flagged, or if it has been clicked at least
				// once.
				return null == this.UnderlyingTool || null == this.UnderlyingTool.instanceProps || this.UnderlyingTool.instanceProps.RecentlyUsed || this.UnderlyingTool.ClickCount > 0;
			}
		}
		#endregion // RecentlyUsedResolved
		
		#region SharedProps

		/// <summary>
		/// Contains properties that apply to all instances of this type, including its merged instances.
		/// </summary>
		[LocalizedDescription("LD_ToolBase_P_SharedProps")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SharedProps SharedProps
		{
			get
			{
				if (null == this.sharedProps)
				{
					// Created on first access, so reading this property never gives null.
					this.sharedProps = new SharedProps();

					this.sharedProps.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					// Since the shared props should only apply the the root instance of the tool
					// call a vitual method so that derived tool can 'mark' the shared props appropriately
					// The DynamicMenuTool instances need to do this.
					this.OnCreateSharedProps();
				}

				return this.sharedProps;
			}
		}

		#region ShouldSerializeSharedProps

		/// <summary>
		/// Used at design-time by the property browser to determine whether to persist the value of the SharedProps property (returns true if the underlying property was specified by the user).
		/// </summary>
		protected bool ShouldSerializeSharedProps()
		{
			// Only the root tool persists shared props, so merged or other instances never write a
			// second copy.
			return this.IsRootTool && null != this.sharedProps && this.sharedProps.ShouldSerialize();
		}
		#endregion //ShouldSerializeSharedProps	
	
		#region ResetSharedProps

		/// <summary>
		/// Used at design-time by the property browser to reset the value of the SharedProps property to its default value.
		/// </summary>
		// This should be editor browsable because it's used by the Windows Forms Designer
		//
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSharedProps()
		{
			// Reset does nothing when shared props were never created, and nothing is allocated
			// here.
			if (null != this.sharedProps)
				this.sharedProps.Reset();
		}
		#endregion //ResetSharedProps	
    
		#endregion //SharedProps

		#region ShortcutResolved
	
		/// <summary>
		/// Gets the Shortcut instance for this tool's execution key, or Shortcut.None if none is defined (read-only).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Shortcut ShortcutResolved
		{
			get
			{
				// A runtime-customized shortcut overrides everything. An instance that is not its
				// own underlying tool defers to that tool.
				if (this.SharedProps.IsShortcutCustomized)
					return this.SharedProps.CustomizedShortcut;

				if (null == this.UnderlyingTool)
					return Shortcut.None;

				if (this.UnderlyingTool == this)
				{
					return this.SharedProps.Shortcut;
				}
				else
				{
					// Recurses until a tool is reached that is its own underlying tool.
					return this.UnderlyingTool.ShortcutResolved;
				}
			}
		}
		#endregion //ShortcutResolved	

		#region SpringResolved

		/// <summary>
		/// Returns a boolean indicating whether the tool has sizing spring or not.
		/// </summary>
		/// <value>Returns a boolean indicating whether the tool has sizing spring or not.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SpringResolved
		{
			get
			{
				// The customization check does not apply to tools on task pane toolbars.
				//
				if (!this.OwnerIsToolbarInternal || null == this.OwningToolbarInternal.OwningTaskPaneToolbar)
				{
					// Don't show springs when customizing.
					// 
					if ( ! ( this.OwnerIsRibbonGroup ) &&
						 null != this.ToolbarsManager && this.ToolbarsManager.Customizing )
					{
						// If the toolbars manager is expanding the toolbars to display all their 
						// tools then we still want to show the springs. If expanding toolbars to
						// display all their tools is off then hide the springs.
						// 
						if ( null == this.ToolbarsManager.CustomizeDialog 
							 || this.ToolbarsManager.CustomizeDialog.ExpandToolbarsToDisplayAllTools )
							return false;
					}
				}

				if (false == this.CanSetToolWidth)
					return false;

				// Merged instances take spring from the tool they wrap. The instance and shared
				// settings below apply only to a tool that is its own underlying tool.
				if (null != this.underlyingTool && this.underlyingTool != this)				
					return this.underlyingTool.SpringResolved;				

                if (this is TaskPaneToolbarMenuTool &&
                    null != this.OwningToolbarInternal &&
                    null != this.OwningToolbarInternal.OwningTaskPaneToolbar &&
                    this.OwningToolbarInternal.OwningTaskPaneToolbar.ShowHeaderLabelInToolbar)

                    return false;

				// An explicit instance value overrides the shared value. Any set value other than
				// False means true.
				if (null != this.instanceProps && this.instanceProps.ShouldSerializeSpring())
				{
					if (this.instanceProps.Spring == DefaultableBoolean.False)
						return false;
					else
						return true;
				}
				else
					return this.SharedProps.Spring;
			}
		}
		#endregion //SpringResolved		
    
		#region ToolbarsManager
		/// <summary>
		/// Gets the toolbars manager, if any, that contains this tool.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraToolbarsManager ToolbarsManager
		{
			get
			{
				// System tools have no parent collection, so the manager is read from the owning
				// toolbar or menu. When the owner is not a toolbar this assumes an owning menu
				// exists.
				if (this is SystemActionTool || this is SystemMenuTool)
				{
					if (this.OwnerIsToolbarInternal)
						return this.OwningToolbarInternal.ToolbarsManager;
					else
						return this.OwningMenuInternal.ToolbarsManager;
				}
				else
				{
					// Ordinary tools get the manager through their parent collection. With no
					// collection the result is null.
					ToolsCollectionBase parentCollection = this.ParentCollection;
					return null != parentCollection ? parentCollection.ToolbarsManager : null;
				}
			}
		}
		#endregion // ToolbarsManager

		#region ToolTipTextFormattedResolved

		/// <summary>
		/// Returns a string instance (the ToolTipText converted to CR-Lf pairs) (read-only).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ToolTipTextFormattedResolved
		{
			get
			{
				// Formatted tooltip text always comes from the underlying tool's shared props when
				// one exists, set or not.
				if (null != this.UnderlyingTool)
					return this.UnderlyingTool.SharedProps.ToolTipTextFormatted;

				return this.SharedProps.ToolTipTextFormatted;
			}
		}
		#endregion //ToolTipTextFormattedResolved	
        
		#region ToolTipTextResolved

		/// <summary>
		/// Returns the default tooltip text (read-only)
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ToolTipTextResolved
		{
			get
			{
				// The underlying tool's text is used only if explicitly set; otherwise the type's
				// default text is used. A null underlying tool also gives the default.
				if (this.UnderlyingTool != null && this.UnderlyingTool.SharedProps.ShouldSerializeToolTipText())
					return this.UnderlyingTool.SharedProps.ToolTipText;

				return this.DefaultToolTipText;
			}
		}
		#endregion //ToolTipTextResolved

		#region ToolTipTitleResolved

		/// <summary>
		/// Returns the title to be displayed in the ToolTip (read-only).
		/// </summary>
		/// <seealso cref="SharedProps.ToolTipTitle"/>
		/// <seealso cref="SharedPropsCategory"/>
		/// <seealso cref="UltraToolTipInfo.ToolTipTitle"/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string ToolTipTitleResolved
		{
			get
			{
				// The title always comes from the underlying tool when one exists, even when that
				// title is empty.
				if (null != this.UnderlyingTool )
					return this.UnderlyingTool.SharedProps.ToolTipTitle;
				return this.SharedProps.ToolTipTitle;
			}
		}
		#endregion // ToolTipTitleResolved

		#region UIElement

		/// <summary>
		/// Gets the UIElement, if any, associated with the tool.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElement UIElement
		{
			get
			{
				if ( null == this.ToolbarsManager )
					return null;

				// Menus and application menu areas share the popup menu item element type.
				// Toolbars pick the vertical or horizontal type by orientation.
				if ( this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea)
					return this.ToolbarsManager.GetUIElement(typeof(PopupMenuItemUIElement), this );
				else if (this.OwnerIsToolbarInternal)
				{
					if (this.IsOnVerticalToolbar)
						return this.ToolbarsManager.GetUIElement(this.GetVerticalToolbarUIElementType(), this);
					else
						return this.ToolbarsManager.GetUIElement(this.GetToolbarUIElementType(), this);
				}
				else if ( this.OwnerIsRibbonGroup )
					return this.ToolbarsManager.GetUIElement(this.GetRibbonToolUIElementType(), this );

				return null;
			}
		}

		#endregion //UIElement

		#region UIRoleForEditArea
	
		/// <summary>
		/// Returns the <see cref="UIRole"/> to use when drawing the edit area of a combo box, editor tool, etc.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual UIRole UIRoleForEditArea { get{ return null; } }
		#endregion //UIRoleForEditArea	

		#region UnderlyingTool

		/// <summary>
		/// Gets the instance of the tool associated with this instance.  Useful when the tool instance has been cloned and merged with other toolbars.  In this case, returns the tool instance cloned and merged with the other toolbars.  Returns 'this' if the tool instance hasn't been cloned.
		/// </summary>
		/// <remarks>
		/// <p class="body">Because the tool may have been cloned for each of the different toolbars shown in an MDI child window or en total when the form was MDI, not all properties are common to all instances of a tool.  This property can be used to access one of the merged instances.  The ToolbarsManager.MdiTracking property determines whether the returned tool instance is the one for the toolbar that made the tool visible, or the one that was cloned but hasn't been used.  Even then a tool instance may be returned for another toolbar if that toolbar has a tool with the same Key that was means it will not be cloned.</p>
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ToolBase UnderlyingTool
		{
			get
			{
				// Cache the this reference to avoid multiple Cast checks.
				PopupMenuTool thisAsPopupMenuTool = this as PopupMenuTool;

				if (thisAsPopupMenuTool != null)
				{
					// A popup menu that is not an MDI child menu is always its own underlying
					// tool, even when underlyingTool is set.
					if (thisAsPopupMenuTool.IsMdiChildMenu == false)
						return this;

					if (!this.IsRootTool && null != this.underlyingTool)
						return this.underlyingTool;

					// A non-root child menu with no direct link resolves through its root tool's
					// UnderlyingTool, which may recurse if that root is in turn linked.
					if (false == this.IsRootTool && null != this.sharedProps && null != this.sharedProps.RootTool && this.sharedProps.RootTool != this)
						return this.sharedProps.RootTool.UnderlyingTool;
				}

				if (null == this.underlyingTool)
				{
					// The Tag may hold the merge data of the tool to which this tool is connected.
					//
					ToolsCollectionBase.MergeToolData mergeToolData = this.Tag as ToolsCollectionBase.MergeToolData;
					if ( null != mergeToolData )
						return mergeToolData.ChildTool;
					
					// A placeholder with nothing merged into it resolves to null, not to itself.
					// Callers of UnderlyingTool therefore need to check for null.
					if (this is MdiMergePlaceholderTool)
						return null;

					return this;
				}

				// An explicit link is returned as it stands, including for root popup menus that
				// are MDI child menus.
				return this.underlyingTool;
			}
		}
		#endregion //UnderlyingTool

		#region VisibleResolved

		/// <summary>
		/// Returns a boolean indicating whether the tool is visible or not.
		/// </summary>
		/// <value>Returns a boolean indicating whether the tool is visible or not.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VisibleResolved
		{
			get
			{
				// Visibility counts the toolbar setting here. VisibleWhenFloating passes false for
				// the floating case.
				return this.IsVisible(true);
			}
		}

		/// <summary>
		/// Visibility used for floating toolbars.
		/// </summary>
		internal bool VisibleWhenFloating
		{
			get
			{
				return this.IsVisible(false);
			}
		}
		#endregion //VisibleResolved

		#region WidthResolved

		/// <summary>
		/// Returns the resolved width of the tool.
		/// </summary>
		/// <value>Returns the resolved width of the tool.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int WidthResolved
		{
			get
			{
				// Passes true to CalculateWidthResolved.
				return this.CalculateWidthResolved(true);
			}
		}
		#endregion //WidthResolved

		#endregion //Public properties

		#region Internal properties

		#region AlignRightOnToolbar

		/// <summary>
		/// Decides right alignment on toolbars.
		/// </summary>
		internal bool AlignRightOnToolbar
		{
			get
			{
				// Tools on the application menu footer toolbar always align right, as do system
				// action and toolbar close button tools anywhere.
				if (this.Owner is ApplicationMenuFooterToolbar)
					return true;

				return (this is SystemActionTool || this is ToolbarCloseButtonTool);
			}
		}
		#endregion //AlignRightOnToolbar

		#region AreTransitionsEnabled

		/// <summary>
		/// Decides transitions by the transition areas and the kind of owner.
		/// </summary>
		internal bool AreTransitionsEnabled
		{
			get
			{
				// Without a manager in a control, transitions are treated as None and stay off.
				ToolbarTransitionAreas areas = this.ToolbarsManagerInControl != null ? this.ToolbarsManagerInControl.TransitionAreasResolved : ToolbarTransitionAreas.None;

				// None and All decide the answer outright. Any other mix is tested per owner, so
				// quick access and ribbon tab toolbars follow the RibbonTools bit, and the
				// application menu footer follows MenuItems.
				switch (areas)
				{
					case ToolbarTransitionAreas.None:
						return false;
					case ToolbarTransitionAreas.All:
						return true;

					default:
					{
						if (this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea)
							return ((areas & ToolbarTransitionAreas.MenuItems) != 0);
						else if (this.OwnerIsRibbonGroup)
							return ((areas & ToolbarTransitionAreas.RibbonTools) != 0);
						else if (this.OwnerIsToolbarInternal == false)
							return false;

						if (this.OwningToolbarInternal is QuickAccessToolbar ||
							this.OwningToolbarInternal is RibbonTabItemToolbar)
							return ((areas & ToolbarTransitionAreas.RibbonTools) != 0);

						if (this.OwningToolbarInternal is ApplicationMenuFooterToolbar)
							return ((areas & ToolbarTransitionAreas.MenuItems) != 0);

						// assume its a regular toolbar
						return ((areas & ToolbarTransitionAreas.ToolbarTools) != 0);
						}
				}
			}
		}
		#endregion //AreTransitionsEnabled

		#region BringIntoViewOnKeyTipActivate

		/// <summary>
		/// Base tools are not brought into view when their key tip is activated.
		/// </summary>
		internal virtual bool BringIntoViewOnKeyTipActivate
		{
			// False by default.
			get { return false; }
		}
		#endregion //BringIntoViewOnKeyTipActivate
	
		#region BumpedFromToolbar

		/// <summary>
		/// Tracks whether the tool was bumped off its toolbar.
		/// </summary>
		internal bool BumpedFromToolbar
		{
			get
			{
				return this.bumpedFromToolbar;
			}
			set
			{
				// Nothing happens when the value does not change, so the control is moved only on
				// a change to true.
				if ( value != this.bumpedFromToolbar )
				{
					this.bumpedFromToolbar = value;

					if ( value && this.OwnerIsToolbarInternal &&
						null != this.UnderlyingTool &&
						this.UnderlyingTool is ControlContainerTool &&
						null != this.Control && this.ToolWithContainedControl == this )
					{
						// Parks the hosted control at (-10000, -10000) so it drops off screen once
						// the tool is bumped off the toolbar. This only happens when this instance
						// is the one holding the control; other instances of the same control
						// container tool leave it where it is.
						this.Control.Location = new Point( -10000, -10000 );
					}
				}
			}
		}
		#endregion //BumpedFromToolbar

		#region ButtonStyle

		/// <summary>
		/// Default button style for tools.
		/// </summary>
		internal virtual UIElementButtonStyle ButtonStyle
		{
			// Office XP style button.
			get { return Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton; }
		}
		#endregion //ButtonStyle

		#region CanBeModified

		/// <summary>
		/// Decides whether an inherited tool may be changed.
		/// </summary>
		internal bool CanBeModified
		{
			get
			{
				// An inherited tool is read-only only in design mode. At runtime, or with no
				// manager, it can always be modified.
				return !this.InheritedResolved || null == this.ToolbarsManager || !this.ToolbarsManager.IsDesignMode;
			}
		}
		#endregion // CanBeModified

		#region CaptionAsToolTip

		/// <summary>
		/// Caption without mnemonics, for use as a tooltip.
		/// </summary>
		internal string CaptionAsToolTip
		{
			// Returns the caption with mnemonics stripped, cached per caption reference.
			get
			{
				string referenceToCaption = this.CaptionResolved;

				// blowing off toomuch work here because we're expecting
				// any tooltip to be minimum 2 characters
				if (referenceToCaption == null ||
					referenceToCaption.Length < 2)
					return referenceToCaption;

				// we already stored a version with mnemonics stripped
				// out, so just return that
				if (this.captionAsToolTip != null &&
					object.ReferenceEquals(referenceToCaption, this.captionAsToolTipSource))
					return this.captionAsToolTip;

				// store a reference to the original caption and
				// this new content
				this.captionAsToolTipSource = referenceToCaption;
				// The stripped text is cached next to the source reference it came from.
				this.captionAsToolTip = Infragistics.Win.Utilities.StripMnemonics(referenceToCaption);
				return this.captionAsToolTip;
			}
		}
		#endregion //CaptionAsToolTip

		#region CategoryResolved

		/// <summary>
		/// Category as shown, resolved for merge tools.
		/// </summary>
		internal string CategoryResolved
		{
			get
			{
				// Placeholders and merged popup menus show their underlying tool's category. A
				// placeholder with nothing merged shows an empty category.
				if (this is MdiMergePlaceholderTool)
				{
					if (null != this.underlyingTool)
						return this.underlyingTool.SharedProps.Category;
					
					return string.Empty;
				}
				else if (this is PopupMenuTool && this.IsMdiMergeTool && null != this.underlyingTool )
				{
					return this.underlyingTool.SharedProps.Category;
				}
				else
				{
					return this.SharedProps.Category;
				}
			}
		}
		#endregion //CategoryResolved

		#region CanEnterEditMode
	
		/// <summary>
		/// Combines the enabled state with editor support.
		/// </summary>
		internal bool CanEnterEditMode
		{
			get
			{
				// Editing needs the tool enabled and an editor that accepts the tool's edit type.
				return this.EnabledResolved && null != this.Editor && this.Editor.CanEditType(this.EditType);
			}
		}
		#endregion //CanEnterEditMode

		#region ClickCount

		/// <summary>
		/// Counts clicks; RecentlyUsedResolved treats any count above zero as used.
		/// </summary>
		internal int ClickCount
		{
			// Raw click counter.
			get { return this.clickCount; }
		}
		#endregion //ClickCount

		#region ClonedFromTool

		/// <summary>
		/// The tool this one was cloned from, if any.
		/// </summary>
		internal ToolBase ClonedFromTool
		{
			// Raw source reference.
			get { return this.clonedFromTool; }
		}
		#endregion //ClonedFromTool

		#region CurrentUIRole

		/// <summary>
		/// Picks the role by the kind of owner.
		/// </summary>
		internal UIRole CurrentUIRole
		{
			get
			{
				// Ribbon groups share the toolbar role, and application menu areas share the menu
				// role. Any other owner has no role.
				if (this.OwnerIsToolbarInternal || this.OwnerIsRibbonGroup)
					return this.UIRoleOnToolbars;
				else if ( this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea)
					return this.UIRoleOnMenus;
				else
					return null;
			}
		}
		#endregion // CurrentUIRole

		#region CustomizedCaption

		/// <summary>
		/// Custom string to display as the caption of a tool.  Also used when the menu/toolbar is customized at run time.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string CustomizedCaption
		{
			get
			{
				// The getter reads the field straight from the tool with customize settings, so a
				// customized value is shared across instances.
				return this.ToolWithCustomizeSettings.customizedCaption;
			}
			set
			{
				// Customization settings live on a single tool. Setting any instance forwards the
				// value there, so every instance reads back the same value.
				if (this.ToolWithCustomizeSettings != this)
				{
					this.ToolWithCustomizeSettings.CustomizedCaption = value;
					return;
				}

				if (value != this.customizedCaption)
				{
					this.customizedCaption = value;
					// Bumping the metrics version makes the caption change show up in layout for
					// every instance.
					this.SharedProps.BumpMetricsVersion();
				}
			}
		}

		// Added a 'resolve' flag so we consolidate the logic in one place;
		// This way we can reuse the 'should' method.
		internal bool ShouldSerializeCustomizedCaption(bool resolve)
		{
			// Call ToolWithCustomizeSettings only at the end 
			// after the other conditions are checked.
			//
			if (!resolve && !this.IsToolWithCustomizeSettings)
				return false;

			// A null and an empty caption both count as not customized.
			return this.CustomizedCaption != null &&
					this.CustomizedCaption != string.Empty;
		}
		#endregion //CustomizedCaption

		#region CustomizedDisplayStyle
	
		/// <summary>
		/// Gets or sets value that determines how the tool is displayed on toolbars and in the customization interface.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ToolDisplayStyle CustomizedDisplayStyle
		{
			get
			{
				// Shared across instances through the customize holder.
				return this.ToolWithCustomizeSettings.customizedDisplayStyle;
			}
			set
			{
				if (this.ToolWithCustomizeSettings != this)
				{
					this.ToolWithCustomizeSettings.CustomizedDisplayStyle = value;
					return;
				}

				// The metrics version is bumped so layout reflects the new style.
				this.customizedDisplayStyle = value;
				this.SharedProps.BumpMetricsVersion();
			}
		}
		/// <summary>
		/// Same pattern as the other customize checks.
		/// </summary>
		internal bool ShouldSerializeCustomizedDisplayStyle(bool resolve)
		{
			// Without resolve, only the tool that holds the customize settings reports a value to
			// serialize.
			if (!resolve && !this.IsToolWithCustomizeSettings)
				return false;

			// Any display style other than Default counts as customized.
			return ToolDisplayStyle.Default != this.CustomizedDisplayStyle;
		}
		#endregion //CustomizedDisplayStyle
		
		#region CustomizedImage

		/// <summary>
		/// Image to display for the tool.  Also used when customizing the toolbar/menu.  Overrides the imagelist keys for showing the default image.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image CustomizedImage
		{
			get
			{
				// Returns the shared customized image, or null when none is set.
				return this.ToolWithCustomizeSettings.customizedImage;
			}
			set
			{
				if (this.ToolWithCustomizeSettings != this)
				{
					this.ToolWithCustomizeSettings.CustomizedImage = value;
					return;
				}

				// The metrics version is bumped only on an actual change, which forces layouts to
				// be measured again. The recently used setter never bumps it.
				if (value != this.customizedImage)
				{
					this.customizedImage = value;
					this.SharedProps.BumpMetricsVersion();
				}
			}
		}

		// Added a 'resolve' flag so we consolidate the logic in one place;
		// This way we can reuse the 'should' method.
		internal bool ShouldSerializeCustomizedImage(bool resolve)
		{
			// Call ToolWithCustomizeSettings only at the end 
			// after the other conditions are checked.
			//
			if (!resolve && !this.IsToolWithCustomizeSettings)
				return false;

			return this.CustomizedImage != null;
		}
		#endregion //CustomizedImage

		#region CustomizedIsFirstInGroup

		/// <summary>
		/// Specifies whether this tool should appear in a new group and get separator, when customized at run time.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DefaultableBoolean CustomizedIsFirstInGroup
		{
			get
			{
				// Reads the field from the tool with customize settings, so every instance sees
				// the same value.
				return this.ToolWithCustomizeSettings.customizedIsFirstInGroup;
			}
			set
			{
				if (this.ToolWithCustomizeSettings != this)
				{
					this.ToolWithCustomizeSettings.CustomizedIsFirstInGroup = value;
					return;
				}

				if (value != this.customizedIsFirstInGroup)
				{
					this.customizedIsFirstInGroup = value;
					this.SharedProps.BumpMetricsVersion();
				}
			}
		}

		// Added a 'resolve' flag so we consolidate the logic in one place;
		// This way we can reuse the 'should' method.
		internal bool ShouldSerializeCustomizedIsFirstInGroup(bool resolve)
		{
			// Call ToolWithCustomizeSettings only at the end 
			// after the other conditions are checked.
			//
			if (!resolve && !this.IsToolWithCustomizeSettings)
				return false;

			// Default counts as not customized. Only an explicit True or False is serialized.
			return this.CustomizedIsFirstInGroup != DefaultableBoolean.Default;
		}
		#endregion //CustomizedIsFirstInGroup

		#region CustomizedRecentlyUsed

		/// <summary>
		/// Changes whether the tool is counted as recently used.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property changes whether the tool is used to determine which tools are recently used.  If you want to remove a tool from appearing in this way you can set the recently used property to false.
		/// </p>
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DefaultableBoolean CustomizedRecentlyUsed
		{
			get
			{
				// Read from the shared customize holder as well.
				return this.ToolWithCustomizeSettings.customizedRecentlyUsed;
			}
			set
			{
				if (this.ToolWithCustomizeSettings != this)
				{
					this.ToolWithCustomizeSettings.CustomizedRecentlyUsed = value;
					return;
				}

				// Stored without a metrics bump or redraw. It affects only recently used
				// resolution.
				this.customizedRecentlyUsed = value;
			}
		}
		// Added a 'resolve' flag so we consolidate the logic in one place;
		// This way we can reuse the 'should' method.
		internal bool ShouldSerializeCustomizedRecentlyUsed(bool resolve)
		{
			// Call ToolWithCustomizeSettings only at the end 
			// after the other conditions are checked.
			//
			if (!resolve && !this.IsToolWithCustomizeSettings)
				return false;

			// you should serailize if customized value is not default
			return this.CustomizedRecentlyUsed != DefaultableBoolean.Default;
		}
		#endregion //CustomizedRecentlyUsed

		#region CustomizedVisible

		/// <summary>
		/// Determines whether the tool is visible.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// By default a value of Default is returned by the CustomizedVisible property.  This indicates that the visibility of the tool has not been customized at run-time.  The tool would still be visible, however, if the instance of the tool has its visible property set to true. If the CustomizedVisible property of a tool has been explicitly set then this setting will override the visible setting of the instance of the tool.  The setting is not limited to display, though, because the user can remove a tool from a toolbar at run-time.  The tool's CustomizedVisible property would be set to False in this case.
		/// </p>
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DefaultableBoolean CustomizedVisible
		{
			get
			{
				// Read from the shared customize holder; Default means not customized.
				return this.ToolWithCustomizeSettings.customizedVisible;
			}
			set
			{
				if (this.ToolWithCustomizeSettings != this)
				{
					this.ToolWithCustomizeSettings.CustomizedVisible = value;
					return;
				}

				if (this.customizedVisible != value)
				{
					this.customizedVisible = value;
					this.SharedProps.BumpMetricsVersion();

					// We need to ensure that any drop down/popups
					// remain open so we'll suspend auto closeup.
					//
					bool isAutoCloseActive = DropDownManager.AutoCloseUpSuspended;
					if (!isAutoCloseActive)
						DropDownManager.SuspendAutoCloseUp();
					try
					{
						// Dirties every element while auto close-up is suspended, so any drop down
						// or popup showing the tool stays open through the redraw. A tool that
						// has no manager has no elements to dirty.
						if (null != this.ToolbarsManager)
							this.ToolbarsManager.DirtyAllElements();
					}
					finally
					{
						if (!isAutoCloseActive)
							DropDownManager.ResumeAutoCloseUp();
					}

					// Raised only after the metrics version bump and the redraw, and only when the
					// value actually changed.
					this.OnVisibleChanged();
				}
			}
		}
		// Added a 'resolve' flag so we consolidate the logic in one place;
		// This way we can reuse the 'should' method.
		internal bool ShouldSerializeCustomizedVisible(bool resolve)
		{
			// Call ToolWithCustomizeSettings only at the end 
			// after the other conditions are checked.
			//
			if (!resolve && !this.IsToolWithCustomizeSettings)
				return false;

			// Default means visibility was never customized, so the instance's own visible setting
			// applies.
			return this.CustomizedVisible != DefaultableBoolean.Default;
		}
		#endregion //CustomizedVisible
	
		#region DeactivateParentContainersOnKeyTipActivate

		/// <summary>
		/// Base tools deactivate parent containers when their key tip is activated.
		/// </summary>
		internal virtual bool DeactivateParentContainersOnKeyTipActivate
		{
			// True by default.
			get { return true; }
		}
		#endregion //DeactivateParentContainersOnKeyTipActivate

		#region DrawAsActive

	    /// <summary>
	    /// Decides whether the tool draws in the active state.
	    /// </summary>
	    internal protected virtual bool DrawAsActive
	    {
		    get
		    {
				// Disabled tools never draw as active.
				if (!this.EnabledResolved)
					return false;

				UltraToolbarsManager manager = this.ToolbarsManagerInControl;

				
				// SystemMenuTool type tools are always active when they are displayed
				if (this is SystemMenuTool)
				{
					// set the state to active if we are dropped
					return this.OwnerIsMenuInternal || this.OwnerIsApplicationMenuArea;
				}


				// Otherwise active drawing follows the active tool, provided the tool is enabled
				// as checked above.
				return this.IsActiveTool;
		    }
	    }
		#endregion //DrawAsActive

		#region DropDownKeyTipProvider

		/// <summary>
		/// Base tools have no drop-down key tip provider.
		/// </summary>
		internal virtual IKeyTipProvider DropDownKeyTipProvider
		{
			// No provider by default.
			get { return null; }
		}
		#endregion //DropDownKeyTipProvider

		#region FormattedDescriptionOnMenuResolved

		/// <summary>
		/// Formatted menu description, taken from the underlying tool.
		/// </summary>
		internal ParsedFormattedTextValue FormattedDescriptionOnMenuResolved
		{
			get
			{
				// The menu description likewise always comes from the underlying tool when one
				// exists.
				if (this.UnderlyingTool != null)
				{
					return this.UnderlyingTool.SharedProps.FormattedDescriptionOnMenu;
				}

				return this.SharedProps.FormattedDescriptionOnMenu;
			}
		}
		#endregion //FormattedDescriptionOnMenuResolved

		#region HasFocus

		/// <summary>
		/// Combines active-tool focus with menu agent highlighting.
		/// </summary>
		internal bool HasFocus
		{
			get
			{
				if (this.IsActiveTool)
				{
					UltraToolbarsManager manager = this.ToolbarsManagerInControl;
					// Focus requires the tool to be the manager's focused tool and the form to be
					// active. The check relies on ToolbarsManagerInControl being non-null whenever
					// the tool is active.
					if (manager.ToolWithFocus == this && manager.IsFormActiveInternal)
						return true;
				}

				// Also take into consideration the menu item highlighted through the menu agent.
				// 
				if ( this.OwnerIsMenuInternal && null != this.OwningMenuInternal.MenuAgent &&
					null != this.OwningMenuInternal.MenuAgent.ActiveMenuItem &&
					this.OwningMenuInternal.ToolbarsManagerInControl.CurrentPopupControl == this.OwningMenuInternal.MenuAgent.PopupControl &&
					this == this.OwningMenuInternal.MenuAgent.ActiveMenuItem.Tool )
					return true;

				return false;
			}
		}
		#endregion //HasFocus

		#region HotkeyPrefix

		/// <summary>
		/// Fixed prefix setting for captions.
		/// </summary>
		internal System.Drawing.Text.HotkeyPrefix HotkeyPrefix
		{
			// Mnemonic underlines are always shown.
			get	{ return System.Drawing.Text.HotkeyPrefix.Show; }
		}
		#endregion //HotkeyPrefix

		#region ImageList

		/// <summary>
		/// Chooses the image list by owner, or by the merged tool for merge tools.
		/// </summary>
		internal ImageList ImageList
		{
			get
			{
				// A merge tool takes its image list from the tool it is merged with rather than
				// from its own owner.
				if (this.IsMdiMergeTool && null != this.UnderlyingToolRaw)
				{
					ToolBase previousTool = null;

					try
					{
						// Temporarily attach to the underlying tool so its image list is resolved.
						previousTool = this.AttachToUnderlyingTool();

						return this.UnderlyingToolRaw.ImageList;
					}
					finally
					{
						// Restore the previous attachment.
						if (null != previousTool)
							previousTool.AttachToUnderlyingTool();
					}
				}

				// The internal owner lookup is used here rather than Owner.
				object owner = this.OwnerInternal;
				// Each owner picks the large image list from its own setting. Any other owner has
				// no image list.
				if (owner is PopupMenuTool || owner is ApplicationMenuArea)
					return this.ToolbarsManager.GetImageList(this.UseLargeImagesOnMenuResolved);
				else if (owner is UltraToolbarBase)
					return this.ToolbarsManager.GetImageList(this.UseLargeImagesOnToolbarResolved);
				else if (owner is RibbonGroup)
				{
					// In a ribbon group the large image list is used only when the current size
					// info equals the Large ribbon size. Every other ribbon size, including a null
					// size info, gets the small list.
					bool useLargeImagesOnRibbon = (ToolBase.RibbonToolSizeInfo.Large.Equals(this.CurrentToolSizeInfo));
					
					return this.ToolbarsManager.GetImageList(useLargeImagesOnRibbon);
				}

				return null;
			}
		}
		#endregion //ImageList

		#region ImageSizeResolved

		/// <summary>
		/// Chooses the image size by size info, owner and manager.
		/// </summary>
		internal Size ImageSizeResolved
		{
			get
			{
				bool useLargeImages;

				// A current size info decides large or small first, then the menu setting, and the
				// toolbar setting applies for every other owner.
				if (this.CurrentToolSizeInfo != null)
					useLargeImages = this.CurrentToolSizeInfo.UseLargeImages;
				else if (this.OwnerIsMenuInternal)
					useLargeImages = this.UseLargeImagesOnMenuResolved;
				else
					useLargeImages = this.UseLargeImagesOnToolbarResolved;

				UltraToolbarsManager manager = this.ToolbarsManagerInControl;
				if ( null != manager )
				{
					// Tools on the quick access toolbar stay at 16x16 when the manager enforces
					// the Office 2007 resolution, whatever the large or small image sizes are set
					// to.
					if (this.IsOnQat && manager.EnforceOffice2007Resolution)
						return new Size( 16, 16 );

					if (useLargeImages)
						return manager.ImageSizeLarge;
					else
						return manager.ImageSizeSmall;

				}

				// With no manager in a control the image size falls back to 16x16.
				return new Size( 16, 16);

			}

		}
		#endregion //ImageSizeResolved
	
		#region Inherited

		/// <summary>
		/// The raw flag; InheritedResolved prefers the root's.
		/// </summary>
		internal bool Inherited
		{
			// Raw flag accessor.
			get { return this.inherited; }
			// Sets only this tool's flag.
			set { this.inherited = value; }
		}
		#endregion //Inherited

		#region InheritedResolved

		/// <summary>
		/// Inheritance is decided by the root tool.
		/// </summary>
		internal bool InheritedResolved
		{
			get
			{
				// SharedProps are inherited from the root tool 
				if (null != this.sharedProps && null != this.sharedProps.RootTool)
					return this.sharedProps.RootTool.Inherited;

				return this.inherited;
			}
		}
		#endregion //InheritedResolved

		#region IsArrangedVertically

		/// <summary>
		/// True only for tools on a vertical toolbar.
		/// </summary>
		internal bool IsArrangedVertically
		{
			get
			{
				// Only toolbar owners can be vertical; menus and ribbon groups always count as
				// horizontal.
				return this.OwnerIsToolbarInternal && this.OwningToolbarInternal.IsVertical;
			}
		}
		#endregion //IsArrangedVertically

		#region IsFirstVisibleTool

		/// <summary>
		/// Scans the parent collection in order.
		/// </summary>
		internal bool IsFirstVisibleTool
		{
			// can be used to determine whether this is the first visible
			// tool in a given collection.
			get
			{
				// A hidden tool is never the first visible tool, even if it comes first in the
				// collection.
				if (false == this.VisibleResolved)
					return false;
	
				ToolsCollectionBase thisParentCollection = this.ParentCollection;
				if ( null != thisParentCollection )
				{
					for(int i = 0 ; i < thisParentCollection.Count ; i++ )
					{
						ToolBase tool = thisParentCollection[i];														
					
						// the first visible tool decides whether this
						// is the first visible tool
						if (true == tool.VisibleResolved)
							return tool == this;
					}				
				}		
	
				return false;
			}
		}
		#endregion //IsFirstVisibleTool

		#region IsDesignMode

		/// <summary>
		/// False when there is no manager.
		/// </summary>
		internal bool IsDesignMode
		{
			// Design mode comes from the manager.
			get { return null != this.ToolbarsManager && this.ToolbarsManager.IsDesignMode; }
		}
		#endregion //IsDesignMode

		#region IsLabelHeader
		/// <summary>
		/// Base tools are never label headers.
		/// </summary>
		internal virtual bool IsLabelHeader { get { return false; } }
		#endregion // IsLabelHeader

		#region IsHiddenByMdiMerge

		/// <summary>
		/// Decides whether MDI merging hides the tool.
		/// </summary>
		internal protected virtual bool IsHiddenByMdiMerge
		{
			get
			{
				// A hidden flag set by the merge is ignored on tearaway toolbars. The tool can
				// still be reported hidden further down through the root tool or a missing
				// underlying tool.
				if (this.isHiddenByMdiMerge && (false == this.OwnerIsToolbarInternal || ToolbarType.Tearaway != this.OwningToolbarInternal.ToolbarType))
					return true;

				// An MDI merge tool whose raw underlying tool is gone has nothing to show, so it
				// counts as hidden.
				if (this.IsMdiMergeTool && null == this.UnderlyingToolRaw)
					return true;

				if (this.IsRootTool)
					return this.isHiddenByMdiMerge;
				else
					return null != this.sharedProps && null != this.sharedProps.RootTool && this.sharedProps.RootTool.isHiddenByMdiMerge;
			}
			// Sets this tool's own flag only; other instances read the root's flag.
			set
			{
				this.isHiddenByMdiMerge = value;
			}
		}
		#endregion // IsHiddenByMdiMerge

		#region IsInstanceInherited

		// Setting the value on the root tool also applies it to all
		// of its instances.
		// 
		internal bool IsInstanceInherited
		{
			// The raw flag.
			get
			{
				return this.isInstanceInherited;
			}

			// Stores the flag and, for root tools, spreads it to instances.
			set
			{
				this.isInstanceInherited = value;

				// Only the root tool spreads the value to its instances through SharedProps.
				// Setting it on a non-root instance changes that instance alone.
				if ( this.IsRootTool )
				{
					// Count is read once, so instances added during the loop are not updated.
					ToolsCollection instanceTools = this.SharedProps.ToolInstances;
					int count = instanceTools.Count;
					for ( int i = 0; i < count; i++ )
						instanceTools[i].IsInstanceInherited = value;
				}
			}
		}
		#endregion // IsInstanceInherited

		#region IsOnQat

		/// <summary>
		/// True when the tool is on the quick access toolbar, directly or through its overflow.
		/// </summary>
		internal bool IsOnQat
		{
			get
			{
				// A tool owned directly by a quick access toolbar is on it.
				if (this.Owner is QuickAccessToolbar)
					return true;

				// Tools bumped to the overflow toolbar of a quick access toolbar also count as
				// being on it.
				return this.OwnerIsToolbarInternal &&
					this.OwningToolbarInternal.IsBumpedToolsToolbar &&
					this.OwningToolbarInternal.MainRootToolbar is QuickAccessToolbar;
			}
		}
		#endregion //IsOnQat

		#region IsOnVerticalToolbar
	
		/// <summary>
		/// Same check as IsArrangedVertically.
		/// </summary>
		internal bool IsOnVerticalToolbar
		{
			get
			{
				return this.OwnerIsToolbarInternal &&
						this.OwningToolbarInternal.IsVertical;
			}
		}
		#endregion //IsOnVerticalToolbar

		#region IsOrientationSwitched

		/// <summary>
		/// Compares the toolbar's arrangement with the tool's own orientation.
		/// </summary>
		internal bool IsOrientationSwitched
		{
			get
			{
				// True when the toolbar's arrangement and the tool's own vertical state disagree.
				return this.IsArrangedVertically != this.IsVertical;
			}
		}
		#endregion //IsOrientationSwitched

		#region IsSerializing

		/// <summary>
		/// Read-only view of the serializing flag.
		/// </summary>
		internal bool IsSerializing
		{
			// Flag accessor.
			get { return this.isSerializing; }
		}
		#endregion //IsSerializing

		#endregion //Internal properties

		#endregion //Properties
	}
}
