#region Using directives

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;

#endregion // Using directives


namespace Infragistics.Win.UltraWinToolbars
{
	#region ToolBase
	
	
	/// <summary>
	/// Underlying base class for all toolbar tools..
	/// </summary>
    public abstract partial class ToolBase : KeyedSubObjectBase, IComparable, IKeyTipProvider
	{
		#region Navigate
		
		protected virtual AccessibleObject Navigate( AccessibleNavigation navdir )
		{
			// If a tool has a attached parent tool, selecting it in the toolbars dropdown, etc... will
			// select the parent tool. The parent tool cannot be a menu.
			// 
			ToolBase tool = null != this.attachedParentTool ? this.attachedParentTool : this;

			RibbonGroup ribbonGroup = tool.Owner as RibbonGroup;
			if ( null != ribbonGroup &&
				( AccessibleNavigation.Down == navdir || AccessibleNavigation.Up == navdir || AccessibleNavigation.Left == navdir || AccessibleNavigation.Right == navdir ) )
			{
				// Starts as an out-of-range value; the outer condition only admits the four arrow
				// directions, so the switch below always replaces it.
				RibbonLayoutItemDirection ribbonLayoutItemDir = (RibbonLayoutItemDirection)(-1);
				switch ( navdir )
				{
					case AccessibleNavigation.Down :
						ribbonLayoutItemDir = RibbonLayoutItemDirection.Below;
						break;
					case AccessibleNavigation.Left :
						ribbonLayoutItemDir = RibbonLayoutItemDirection.Left;
						break;
					case AccessibleNavigation.Right :
						ribbonLayoutItemDir = RibbonLayoutItemDirection.Right;
						break;
					case AccessibleNavigation.Up :
						ribbonLayoutItemDir = RibbonLayoutItemDirection.Above;
						break;
				}

				RibbonGroupLayoutItem layoutItem = ribbonGroup.GetCurrentToolLayout( true );
				RibbonItem focusedRibbonItem = new RibbonItem( RibbonItemType.RibbonTool, tool );
				// A null result means there is no neighbour in that direction, and navigation
				// stops there rather than falling back to Next/Previous.
				RibbonItem relItem = RibbonGroupMenuAgent.GetRelatedRibbonItem( ribbonGroup, layoutItem, focusedRibbonItem, ribbonLayoutItemDir, false, false );
				if ( null == relItem )
					return null;

				if ( RibbonItemType.RibbonTool == relItem.ItemType )
				{
					ToolBase relatedTool = relItem.Context as ToolBase;
					// The context of a RibbonTool item is read as a ToolBase; if it is not one,
					// this line throws.
					return relatedTool.AccessibilityObject;
				}

				// Any related item that is not a tool is treated as the group's dialog box
				// launcher.
				return ribbonGroup.DialogBoxLauncherAccessiblilityObject;
			}

			ApplicationMenuArea applicationMenuArea = tool.Owner as ApplicationMenuArea;
			if ( null != applicationMenuArea )
			{
				int newToolIndex = -1;
				switch ( navdir )
				{
					case AccessibleNavigation.Down :
					case AccessibleNavigation.Next :
						// Index comes from the attached parent when there is one, so menu-area
						// navigation follows that tool's position. Out-of-range indexes fall
						// through to the general handling below.
						newToolIndex = tool.Index + 1;
						break;
					case AccessibleNavigation.Left :
					case AccessibleNavigation.Right :
						// Left and Right have no meaning in the application menu area's single
						// column, so they end navigation.
						return null;
					case AccessibleNavigation.Up :
					case AccessibleNavigation.Previous :
						newToolIndex = tool.Index - 1;
						break;
				}

				if ( newToolIndex >= 0 && newToolIndex < applicationMenuArea.Tools.Count )
					return applicationMenuArea.Tools[newToolIndex].AccessibilityObject;
			}

			// Arrow keys are turned into Next/Previous along the axis the tools are laid out on:
			// Down/Up for vertical toolbars and menus, Left/Right for horizontal ones. Arrows
			// across the layout axis keep their value and reach no case below, so they return
			// null.
			AccessibleNavigation navigationDir = navdir;

			// Map the directional navigation to next/previous depending on the tool's layout.
			// 
			if ( AccessibleNavigation.Down == navdir
				&& ( tool.IsArrangedVertically || tool.OwnerIsMenuInternal || tool.OwnerIsApplicationMenuArea ) )
			{
				navigationDir = AccessibleNavigation.Next;
			}
			else if ( AccessibleNavigation.Left == navdir 
				&& !( tool.IsArrangedVertically || tool.OwnerIsMenuInternal || tool.OwnerIsApplicationMenuArea ) )
			{
				navigationDir = AccessibleNavigation.Previous;
			}
			else if ( AccessibleNavigation.Right == navdir
				&& !( tool.IsArrangedVertically || tool.OwnerIsMenuInternal || tool.OwnerIsApplicationMenuArea ) )
			{
				navigationDir = AccessibleNavigation.Next;
			}
			else if ( AccessibleNavigation.Up == navdir
				&& ( tool.IsArrangedVertically || tool.OwnerIsMenuInternal || tool.OwnerIsApplicationMenuArea ) )
			{
				navigationDir = AccessibleNavigation.Previous;
			}

			switch ( navigationDir )
			{
				case AccessibleNavigation.FirstChild:
					return tool.AccessibleChildCount > 0 ? tool.GetAccessibleChild( 0 ) : null;
				case AccessibleNavigation.LastChild:
					int cnt = tool.AccessibleChildCount;
					return cnt > 0 ? tool.GetAccessibleChild( cnt - 1 ) : null;
				case AccessibleNavigation.Next:
				{
					// The toolbar dropdown tool doesn't have a visual element parent so don't
					// attempt this for it.
					//
					if ( this is QuickCustomizeToolBase )
						return null;

					// The QuickCustomize check above must come first because that tool has no
					// visual parent to search.
					int index = tool.Index;

					// Find the next visible tool.
					//
					ToolBase visibleTool;
                    int parentToolCount = tool.ParentCollection.Count;
                    for (int i = index + 1; i < parentToolCount; i++)
					{
						visibleTool = tool.ParentCollection[i];

                        // Tools bumped from the toolbar (overflowed) and tools still on it sit in
                        // the same parent collection, so Next only steps among tools on the same
                        // side of that split; otherwise focus would jump between the overflow area
                        // and the visible row.
                        if ( visibleTool.bumpedFromToolbar != tool.bumpedFromToolbar )
                            continue;

						// A tool with no UI element or an empty element rect is not shown, so it
						// is skipped; the first tool with a non-empty rect wins.
						if ( null != visibleTool.UIElement && !visibleTool.UIElement.Rect.IsEmpty )
							return visibleTool.AccessibilityObject;
					}

					// Past the last visible tool, Next falls through to the quick customize tool,
					// but only for tools on a docked toolbar that shows it and only when they were
					// not bumped.
					if ( ! tool.bumpedFromToolbar && tool.OwnerIsToolbarInternal && tool.OwningToolbarInternal.ShowQuickCustomizeTool 
						&& ! tool.OwningToolbarInternal.IsFloating )
						return tool.OwningToolbarInternal.QuickCustomizeTool.AccessibilityObject;
				}
				break;

				case AccessibleNavigation.Previous:
				{
					// Find the tool's index and use it to iterate the tools collection backward
					// rather than calling GetPrevVisibleTool on the tool, which would call this
					// method on the underlying tool and result in infinite recursion.
					// 
					int index = tool.Index;
					ToolsCollectionBase parentColl = tool.ParentCollection;

					ToolBase prevVisibleTool;

					// The toolbar dropdown tool doesn't have a visual element parent so don't
					// attempt this for it.
					//
					if ( this is QuickCustomizeToolBase )
						index = parentColl.Count;
					else
						index = tool.Index;

                    for (int i = index - 1; i >= 0; i--)
					{
						prevVisibleTool = parentColl[i];

                        // As with Next, only tools on the same side of the bumped-from-toolbar
                        // split are candidates when stepping backward.
                        if ( prevVisibleTool.bumpedFromToolbar != tool.bumpedFromToolbar )
                            continue;

						if ( null != prevVisibleTool.UIElement && !prevVisibleTool.UIElement.Rect.IsEmpty )
							return prevVisibleTool.AccessibilityObject;
					}
				}
				break;
			}

			return null;
		}

		#region NavigateInternal

		/// <summary>
		/// Gives internal callers access to the protected virtual so that overrides still run.
		/// </summary>
		internal AccessibleObject NavigateInternal( AccessibleNavigation navdir )
		{
			return this.Navigate( navdir );
		}
		
		#endregion NavigateInternal
		
		#endregion Navigate

		/// <summary>
		/// This method is called for each tool after the SharedProps instance has been
		/// created to give the number of the opportunity to change the property values.
		/// For internal use only.
		/// </summary>
		protected internal virtual void OnCreateSharedProps( )
		{
		}

		/// <summary>
		/// This method gets called when a sub object propery changes.
		/// This method recursively and as needed calls this whole method on
		/// its parent and notifies of the change. Override of this method must
		/// do the same.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			PropChangeInfo trigger = propChange.FindTrigger( null );
			// FindTrigger goes down to the innermost change, so a Width change on a nested object
			// still dirties the metrics.
			if ( trigger.PropId is PropertyIds )
			{
				PropertyIds propId = (PropertyIds)trigger.PropId;

				if ( propId == PropertyIds.Width || propId == PropertyIds.MinWidth
					|| propId == PropertyIds.Spring || propId == PropertyIds.Visible 
					|| propId == PropertyIds.IsFirstInGroup
					|| propId == PropertyIds.MaxWidth || propId == PropertyIds.PreferredSizeOnRibbon
					|| propId == PropertyIds.MinimumSizeOnRibbon || propId == PropertyIds.ButtonGroup
					|| propId == PropertyIds.DescriptionOnMenu || propId == PropertyIds.Caption )
				{
					// We need to dirty the metrics here since one or more of the above
					// properties has changed.
					//
					this.DirtyMetrics( );
				}
			}
				
			// Shared props are common to every instance of the logical tool, so the active tool is
			// compared by logical identity. Instance props belong to this instance only, so that
			// branch compares underlying tools directly.
			if ( propChange.Source == this.sharedProps )
			{
				// Reset the active tool when the tool gets hidden or disabled.
				// 
				if ( propChange.PropId is PropertyIds && null != this.ToolbarsManager )
				{
					bool resetActive = false;
					PropertyIds propertyId = (PropertyIds)propChange.PropId;
					// Only a change to false (disabled or hidden) clears the active tool; enabling
					// or showing never sets one.
					if ( propertyId == PropertyIds.Enabled )
						resetActive = !this.sharedProps.Enabled;
					else if ( propertyId == PropertyIds.Visible )
						resetActive = !this.sharedProps.Visible;

					if ( resetActive && null != this.ToolbarsManager )
					{
						ToolBase activeTool = this.ToolbarsManager.ActiveTool;
						if ( null != activeTool && null != activeTool.UnderlyingTool
							&& activeTool.UnderlyingTool.IsSameLogicalTool( this.sharedProps.RootTool ) )
						{
							this.ToolbarsManager.ActiveTool = null;
						} 
					}
				}

				// Each branch passes the change up under the id of its own sub-object, then
				// returns so it is not reported twice.
				base.NotifyPropChange( PropertyIds.SharedProps, propChange );
				return;
			}
			else if ( propChange.Source == this.instanceProps )
			{
				// Reset the active tool when the tool gets hidden.
				// 
				if ( propChange.PropId is PropertyIds && null != this.ToolbarsManager )
				{
					bool resetActive = false;
					PropertyIds propertyId = (PropertyIds)propChange.PropId;
					if ( propertyId == PropertyIds.Visible )
					{
						// VisibleResolved is checked instead of the raw instance value, so the
						// tool is dropped as active only when it really ends up hidden.
						if ( ! this.VisibleResolved )
							resetActive = true;

						if ( this.OwnerIsMenu )
						{
							// The version of the root menu's tools collection is bumped so
							// anything cached for that menu sees the visibility change. For an
							// attached tool the owning menu of its parent is used; otherwise it is
							// the menu that owns this tool's menu.
							PopupMenuTool menuTool = ( null != this.AttachedParentTool ) ? this.AttachedParentTool.OwningMenu : 
								this.OwningMenu.AttachedParentTool as PopupMenuTool;

							if ( null != menuTool && null != menuTool.SharedProps && menuTool.SharedProps.RootTool is PopupMenuTool )
								((PopupMenuTool)menuTool.SharedProps.RootTool).Tools.BumpVersion( );
						}
					}

					if ( resetActive && null != this.ToolbarsManager )
					{
						ToolBase activeTool = this.ToolbarsManager.ActiveTool;
						if ( null != activeTool && activeTool.UnderlyingTool == this.UnderlyingTool )
						{
							this.ToolbarsManager.ActiveTool = null;
						} 
					}
				}
                
				base.NotifyPropChange( PropertyIds.InstanceProps, propChange );
				return;
			}
		}

		/// <summary>
		/// This method is called when the tool is being made visible by the QuickCustomize
		/// tool. When the QuickCustomize tool makes a tool visible, it doesn't modify its
		/// VisibleResolved property, but it defers it to this method. Override this method
		/// to make the tool visible. For internal use only.
		/// </summary>
		protected internal virtual void OnVisibleChanged( )
		{
		}

		/// <summary>
		/// Override to handle the appearance phases of each of the toolbar tool types as needed
		/// </summary>
		/// <param name="phaseInfo"></param>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected virtual void ResolveAppearancePhase(
			ref ResolveAppearancePhaseInfo phaseInfo, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// ResolveAppearancePhase is called once per phase. Each source only fills properties
			// still set in requestedProps and then clears them, so within a phase the earlier
			// sources take priority over the later ones.
			bool isMenu = null != phaseInfo.MenuSettings || this.OwnerIsApplicationMenuArea;

			// Save off locals for performance
			//
			ResolutionOrderInfo resolutionOrder = phaseInfo.ResolutionOrder;
			UIRole uiRole			= phaseInfo.UIRole;
			SettingsBase				toolbarSettings			= phaseInfo.OwnerSettings;
			SettingsBase				manSettings				= phaseInfo.ManagerSettings;
			SettingsBase				parentToolbarSettings	= phaseInfo.OwnerParentSettings;
			SettingsBase				grandParentToolSettings	= phaseInfo.OwnerGrandparentSettings;

			// The tools in the menu that are shared with the ribbon are not resolved as
			// ribbon group tools.
			// 
			bool ownerIsRibbonGroup = ! isMenu && this.OwnerIsRibbonGroup;

			switch ( phaseInfo.Phase )
			{
				case AppearanceResolutionPhase.Initial:

					// A CustomizedImage is applied only when no image was already set and the
					// caller asked for one. The flag is then cleared so no later source can
					// replace it.
					if ( ( requestedProps & AppearancePropFlags.Image ) != 0
						// If appearance already contains an image, then use that instead of
						// the CustomizedImage.
						//
						&& !appearance.HasPropertyBeenSet( AppearancePropFlags.Image )
						&& this.ShouldSerializeCustomizedImage( true ) )
					{
						appearance.Image = this.CustomizedImage;
						requestedProps &= ~AppearancePropFlags.Image;
					}

					AppearancePropFlags savedImageRequestedPropFlags = AppearancePropFlags.Nothing;
					if ( phaseInfo.EditArea )
					{
						if ( resolutionOrder.UseStyleBefore )
							phaseInfo.UIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );
						
						this.InitializeEditAreaAppearance( ref phaseInfo, ref appearance, ref requestedProps );

						if ( resolutionOrder.UseStyleAfter )
							phaseInfo.UIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

						// Image resolution is held back during the edit-area pass, so edit-area
						// sources cannot supply the image. The flag is restored after the defaults
						// so a later phase still resolves the image.
						savedImageRequestedPropFlags = AppearancePropFlags.Image & requestedProps;
						requestedProps &= ~savedImageRequestedPropFlags;

						if ( ( requestedProps & AppearancePropFlags.ImageHAlign ) != 0 
							&& !appearance.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
						{
							// ImageHAlign defaults to Left when the edit area resolution is occuring
							appearance.ImageHAlign = HAlign.Left;
							// The Left default is applied only when nothing earlier set
							// ImageHAlign. Clearing the flag stops the tool-level settings from
							// overriding it.
							requestedProps &= ~AppearancePropFlags.ImageHAlign;
						}

						if ( resolutionOrder.UseControlInfo )
							this.ResolveToolLevelAppearanceHelper( AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps, phaseInfo.UseLargeImages, isMenu, ownerIsRibbonGroup );
					}

					this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );

					// Merge back the image properties
					requestedProps |= savedImageRequestedPropFlags;

					break;

				case AppearanceResolutionPhase.HotTrack:					
					
					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleBefore )
						uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

					if ( resolutionOrder.UseControlInfo )
					{
						this.ResolveToolLevelAppearanceHelper( phaseInfo.Phase, ref appearance, ref requestedProps, phaseInfo.UseLargeImages, isMenu, ownerIsRibbonGroup );

						if ( null != toolbarSettings && toolbarSettings.HasHotTrackAppearance )
							toolbarSettings.HotTrackAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != parentToolbarSettings && parentToolbarSettings.HasHotTrackAppearance )
							parentToolbarSettings.HotTrackAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != grandParentToolSettings && grandParentToolSettings.HasHotTrackAppearance )
							grandParentToolSettings.HotTrackAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != manSettings && manSettings.HasHotTrackAppearance )
							manSettings.HotTrackAppearance.MergeData( ref appearance, ref requestedProps );
					}
										
					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleAfter )
						uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

					this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					
					break;

				case AppearanceResolutionPhase.Pressed:

					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleBefore )
						uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Pressed );

					if ( resolutionOrder.UseControlInfo )
					{
						this.ResolveToolLevelAppearanceHelper( phaseInfo.Phase, ref appearance, ref requestedProps, phaseInfo.UseLargeImages, isMenu, ownerIsRibbonGroup );

						if ( null != toolbarSettings && toolbarSettings.HasPressedAppearance )
							toolbarSettings.PressedAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != parentToolbarSettings && parentToolbarSettings.HasPressedAppearance )
							parentToolbarSettings.PressedAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != grandParentToolSettings && grandParentToolSettings.HasPressedAppearance )
							grandParentToolSettings.PressedAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != manSettings && manSettings.HasPressedAppearance )
							manSettings.PressedAppearance.MergeData( ref appearance, ref requestedProps );
					}
					
					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleAfter )
						uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Pressed );

					this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					
					break;

				case AppearanceResolutionPhase.Tool:
				{
					if ( phaseInfo.DrawAsActive )
					{
						// An active tool takes the Checked style state first, so Checked beats the
						// Normal state resolved further down.
						if ( resolutionOrder.UseStyleBefore || resolutionOrder.UseStyleAfter )
							uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Checked );
					}

					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleBefore )
						uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

					if ( resolutionOrder.UseControlInfo )
						this.ResolveToolLevelAppearanceHelper( phaseInfo.Phase, ref appearance, ref requestedProps, phaseInfo.UseLargeImages, isMenu, ownerIsRibbonGroup );				


					// The defaults run last, so they only fill what the Normal style and
					// tool-level settings left unset.
					this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );

					break;
				}
				case AppearanceResolutionPhase.ToolOwner:
					
					if ( resolutionOrder.UseControlInfo )
					{
						AppearancePropFlags savedPropFlags = AppearancePropFlags.Nothing;
						if ( ownerIsRibbonGroup )
						{
							// On a ribbon group, TabInRibbon is hidden from toolbar, parent and
							// grandparent tool appearances and given back only before the manager
							// settings, so only the manager's tool appearance can supply it.
							savedPropFlags = requestedProps & AppearancePropFlags.TabInRibbon;
							requestedProps &= ~AppearancePropFlags.TabInRibbon;
						}

						if ( null != toolbarSettings && toolbarSettings.HasToolAppearance )
						{
							toolbarSettings.ToolAppearance.MergeData( ref appearance, ref requestedProps );
						}

						if ( null != parentToolbarSettings && parentToolbarSettings.HasToolAppearance )
							parentToolbarSettings.ToolAppearance.MergeData( ref appearance, ref requestedProps );

						if ( null != grandParentToolSettings && grandParentToolSettings.HasToolAppearance )
							grandParentToolSettings.ToolAppearance.MergeData( ref appearance, ref requestedProps );

						requestedProps |= savedPropFlags;

						if ( null != manSettings && manSettings.HasToolAppearance )
							manSettings.ToolAppearance.MergeData( ref appearance, ref requestedProps );
					}
					
					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleAfter )
						uiRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );
					
					if ( null != phaseInfo.ToolbarSettingsBase || phaseInfo.OwnerSettings is RibbonGroupSettings )
						this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					
					// With page indicator glyphs and a docked appearance, font, image and text
					// alignment are held back from the owner style and toolbar appearance, then
					// restored afterwards. Example: if Image was requested, the toolbar appearance
					// cannot set it, and Image is still requested after this phase.
					AppearancePropFlags glyph2ResolvedFlags = requestedProps & ( phaseInfo.Manager.UsePageIndicatorGlyphs 
						&& null != phaseInfo.Manager.DockedAppearance 
						? AppearancePropFlags.FontData | AppearancePropFlags.Image | AppearancePropFlags.TextHAlignAsString : 0 );

					requestedProps &= ~( glyph2ResolvedFlags );
						
					// Defer to the Style
					//
					if ( resolutionOrder.UseStyleBefore && null != phaseInfo.OwnerUIRole )
						phaseInfo.OwnerUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

					if ( resolutionOrder.UseControlInfo && null != toolbarSettings && toolbarSettings.HasAppearance )
						toolbarSettings.Appearance.MergeData( ref appearance, ref requestedProps );
					
					if ( resolutionOrder.UseStyleAfter && null != phaseInfo.OwnerUIRole )
						phaseInfo.OwnerUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );
					
					requestedProps |= glyph2ResolvedFlags;

					// If the tool is the descendant of a menu being resolved, then resolve the defaults.
					//
					if ( null != phaseInfo.MenuSettings || this.OwnerIsApplicationMenuArea )
						this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );

					break;
				
				case AppearanceResolutionPhase.Final:
					if ( resolutionOrder.UseControlInfo )
					{
						if ( null != parentToolbarSettings && parentToolbarSettings.HasAppearance )
							parentToolbarSettings.Appearance.MergeData( ref appearance, ref requestedProps );

						if ( null != grandParentToolSettings && grandParentToolSettings.HasAppearance )
							grandParentToolSettings.Appearance.MergeData( ref appearance, ref requestedProps );

						if ( null != manSettings && manSettings.HasAppearance )
							manSettings.Appearance.MergeData( ref appearance, ref requestedProps );

						if ( phaseInfo.Manager.HasAppearance )
							phaseInfo.Manager.Appearance.MergeData( ref appearance, ref requestedProps );
					}

					this.ResolveAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					break;
			}
		}

		internal virtual void InitializeEditAreaAppearance( ref ResolveAppearancePhaseInfo phaseInfo, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Edit appearances are control-level settings, so nothing is merged when the
			// resolution order excludes control info.
			if ( phaseInfo.ResolutionOrder.UseControlInfo == false )
				return;

			SettingsBase toolbarSettings			 = phaseInfo.OwnerSettings;
			SettingsBase manSettings				 = phaseInfo.ManagerSettings;
			SettingsBase parentToolbarSettings	 = phaseInfo.OwnerParentSettings;
			SettingsBase grandParentToolSettings = phaseInfo.OwnerGrandparentSettings;

			// Priority runs from the tool's owner, to the parent, to the grandparent, to the
			// manager; each one fills only properties still requested.
			if ( toolbarSettings != null && toolbarSettings.HasEditAppearance )
				toolbarSettings.EditAppearance.MergeData( ref appearance, ref requestedProps );

			if ( parentToolbarSettings != null && parentToolbarSettings.HasEditAppearance )
				parentToolbarSettings.EditAppearance.MergeData( ref appearance, ref requestedProps );

			if ( grandParentToolSettings != null && grandParentToolSettings.HasEditAppearance )
				grandParentToolSettings.EditAppearance.MergeData( ref appearance, ref requestedProps );

			if ( manSettings != null && manSettings.HasEditAppearance )
				manSettings.EditAppearance.MergeData( ref appearance, ref requestedProps );
		}
	}

	#endregion // ToolBase 
}
