/*
 * Resolves the appearance of ribbon groups, their collapsed group buttons and their captions, and
 * implements the ribbon's serialization, deserialization, disposal and forwarding of sub-object
 * changes. Each Resolve method picks appearance ids and role states from the group's hot-track or
 * pressed state. It passes them to ResolveGroupAppearanceHelper, which walks the group, tab,
 * contextual tab group and ribbon settings plus the UIRole in the order
 * StyleUtils.GetResolutionOrder gives. Each method then fills properties that are still requested
 * and unset with style-specific defaults, clearing each bit it fills so the caller sees that
 * property as resolved. Serialization writes only non-default members, and deserialization
 * re-attaches the change handler to each sub-object so OnSubObjectPropChanged can forward its
 * changes.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{
        #region ResolveGroupAppearance

        /// <summary>
        /// Resolves the body area of a group. A null group is accepted: the role then comes from
        /// the ribbon-group role of the toolbars manager, and the group counts as not hot tracked.
        /// The style defaults below apply only to properties that are still in requestedProps and
        /// not already set in appearance.
        /// </summary>
        internal void ResolveGroupAppearance(RibbonGroup group, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Use the UIRole when resolving appearances.
            // 
            UIRole role = null != group ? group.UIRole : StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.RibbonGroup);

            // A null group is treated as not hot tracked, which selects the empty arrays below.
            bool groupIsHotTracked = null != group ? group.IsHotTrackResolved : false;

            RibbonGroupSettings.AppearanceIds[] appearanceIds;
            RoleState[] roleStates;
            
            // Only the hot-tracked state has its own appearance id. In the normal state both
            // arrays are empty, so the helper's per-state loop runs zero times and only its
            // includeAppearance pass contributes.
            if ( groupIsHotTracked )
            {
                appearanceIds = new RibbonGroupSettings.AppearanceIds[] { RibbonGroupSettings.AppearanceIds.HotTrackGroup };
                roleStates = new RoleState[] { RoleState.HotTracked };
            }
            else
            {
                appearanceIds = new RibbonGroupSettings.AppearanceIds[0];
                roleStates = new RoleState[0];
            }

            // Passing true adds the pass that merges each settings object's plain Appearance and
            // resolves the role for RoleState.Normal.
            this.ResolveGroupAppearanceHelper(group, appearanceIds, roleStates, role, ref appearance, ref requestedProps, true);

            // Office 2007 defaults. Each block checks that the property is still requested and
            // that nothing has set it yet, then assigns a value and clears the bit.
            if (this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007)
            {
                if (0 != (AppearancePropFlags.BackColor & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                {
                    // Since we are drawing that area, drawing ribbon body background in paintBackground,
                    // we should only apply the hot tracked color when the ribbon group is not a part
                    // of a contextual tab group. Otherwise the group is made transparent.
                    // 
                    if (groupIsHotTracked && (null == group || null == group.Tab.ContextualTabGroup))
                        appearance.BackColor = Office2007ColorTable.Colors.RibbonGroupHotTrackedContentAreaGradientDark;
                    else
                        appearance.BackColor = Color.Transparent;

                    requestedProps &= ~AppearancePropFlags.BackColor;
                }

                // BackColor2 gets a default only for a hot-tracked group outside a contextual tab
                // group. In every other case the bit stays in requestedProps when this method
                // returns.
                if (0 != (AppearancePropFlags.BackColor2 & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                {
                    if (groupIsHotTracked)
                    {
                        // The BackColor shouldn't be changed when the group is a member of context tab group.
                        // 
                        if (null == group || null == group.Tab.ContextualTabGroup)
                        {
                            appearance.BackColor2 = Office2007ColorTable.Colors.RibbonGroupHotTrackedContentAreaGradientLight;

                            requestedProps &= ~AppearancePropFlags.BackColor2;
                        }
                    }
                }

                // GlassTop37 follows the same rule as BackColor2: it applies only to a hot-tracked
                // group without a contextual tab group, and otherwise the bit is left requested.
                if (0 != (AppearancePropFlags.BackGradientStyle & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                {
                    if (groupIsHotTracked)
                    {
                        // BackColor2 shouldn't be changed when the group is a member of contextual tab group.
                        // 
                        if (null == group || null == group.Tab.ContextualTabGroup)
                        {
                            appearance.BackGradientStyle = GradientStyle.GlassTop37;

                            requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                        }
                    }
                }

                // When requested and unset, border colors get a default in Office 2007 whatever
                // the contextual tab group, choosing between two values by hot-track state only.
                if (0 != (AppearancePropFlags.BorderColor & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                {
                    if (groupIsHotTracked)
                        appearance.BorderColor = Office2007ColorTable.Colors.RibbonGroupHotTrackedBorderColor;
                    else
                        appearance.BorderColor = Office2007ColorTable.Colors.RibbonGroupBorderColor;

                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }

                if (0 != (AppearancePropFlags.BorderColor2 & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
                {
                    if (groupIsHotTracked)
                        appearance.BorderColor2 = Office2007ColorTable.Colors.RibbonGroupHotTrackedBorderColor2;
                    else
                        appearance.BorderColor2 = Office2007ColorTable.Colors.RibbonGroupBorderColor2;


                    requestedProps &= ~AppearancePropFlags.BorderColor2;
                }
            }
            else
            {
                // In pre Office 2007 style, initialize the transparent background otherwise we draw
                // 3d look 2005 shade the area in ribbon body background out of the group which
                // doesn't look as it's supposed to.
                // 
                if (0 != (AppearancePropFlags.BackColor & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                {
                    appearance.BackColor = Color.Transparent;
                    requestedProps &= ~AppearancePropFlags.BackColor;
                }
            }
        }

        #endregion // ResolveGroupAppearance

        #region ResolveGroupButtonAppearance

        /// <summary>
        /// Resolves the button shown for a collapsed group. An open or opening group popup counts
        /// as pressed even when the element state is not pressed. Pressed takes precedence over hot
        /// tracked. Each non-normal state resolves its own id first and then Collapsed with
        /// RoleState.Normal. includeAppearance is false here, so only the toolbars manager's
        /// Appearance is merged below.
        /// </summary>
        internal void ResolveGroupButtonAppearance(RibbonGroup group, UIElementButtonState state, 
            ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Use the UIRole when resolving appearances.
            // 
            UIRole role = null != group ? group.UIRoleCollapsed : StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.RibbonGroupCollapsed);

            // If Group Popup is open or is opening in the host, draw the collapsed group button
            // as if it's pressed.
            // 
            bool pressed = Utilities.IsPressed(state);

            // This line reads group directly, so this method needs a non-null group even though
            // the role lookup above handles null.
            if (!pressed)
                pressed = group.IsGroupPopupOpen || group.IsGroupPopupOpening;

            // checkedState holds the same value as pressed and selects the pressed gradient colors
            // below.
            bool checkedState = pressed;

            // Hot tracking also has to be allowed by CanHotTrack(null). When pressed is true, the
            // hot-tracked ids are never chosen, but hotTracked still selects the border colors
            // below.
            bool hotTracked = Utilities.IsHotTracked(state) && this.CanHotTrack(null);

            RibbonGroupSettings.AppearanceIds[] appearanceIds;
            RoleState[] roleStates;

            if (pressed)
            {
                // Collapsed follows with RoleState.Normal as the fallback for properties still
                // requested after the pressed appearance.
                appearanceIds = new RibbonGroupSettings.AppearanceIds[] { RibbonGroupSettings.AppearanceIds.PressedCollapsed, RibbonGroupSettings.AppearanceIds.Collapsed };
                roleStates = new RoleState[] { RoleState.Pressed, RoleState.Normal };
            }
            else if (hotTracked)
            {
                appearanceIds = new RibbonGroupSettings.AppearanceIds[] { RibbonGroupSettings.AppearanceIds.HotTrackCollapsed, RibbonGroupSettings.AppearanceIds.Collapsed };
                roleStates = new RoleState[] { RoleState.HotTracked, RoleState.Normal };
            }
            else
            {
                appearanceIds = new RibbonGroupSettings.AppearanceIds[] { RibbonGroupSettings.AppearanceIds.Collapsed };
                roleStates = new RoleState[] { RoleState.Normal };
            }

            // Passing false skips the plain Appearance objects of the settings, so only the
            // appearances for the chosen ids are merged.
            this.ResolveGroupAppearanceHelper(group, appearanceIds, roleStates, role, ref appearance, ref requestedProps, false);
            
            // Make sure we complete the appearance resolution even if the appearance has been set
            // in the host (up through it's control info).
            // 
            ResolutionOrderInfo order = StyleUtils.GetResolutionOrder(this.ToolbarsManager);
            // The rendering-related bits are masked out before merging the manager's Appearance,
            // so only properties outside AllRenderingRelated can come from it. The masked bits are
            // then restored so the defaults below can fill them. Example: with requestedProps
            // holding one rendering-related bit R and one other bit N, MergeData sees only N, and
            // afterwards R is requested again.
            if (order.UseControlInfo && this.ToolbarsManager.HasAppearance)
            {
                AppearancePropFlags controlInfoNotResolved = requestedProps & Infragistics.Win.AppearancePropFlags.AllRenderingRelated;
                requestedProps = requestedProps & ~controlInfoNotResolved;
                this.toolbarsManager.Appearance.MergeData(ref appearance, ref requestedProps);
                requestedProps = requestedProps | controlInfoNotResolved;
            }

            if (this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007)
            {
                // Back colors follow the precedence pressed, then hot tracked, then normal.
                // BackColor takes the dark end of the matching gradient and BackColor2 the light
                // end.
                if (0 != (AppearancePropFlags.BackColor & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                {
                    if (checkedState)
                    {
                        appearance.BackColor = Office2007ColorTable.Colors.RibbonGroupButtonPressedGradientDark;
                    }
                    else if (hotTracked)
                    {
                        appearance.BackColor = Office2007ColorTable.Colors.RibbonGroupButtonHotTrackedGradientDark;
                    }
                    else
                    {
                        appearance.BackColor = Office2007ColorTable.Colors.RibbonGroupButtonGradientDark;
                    }

                    requestedProps &= ~AppearancePropFlags.BackColor;
                }

                if (0 != (AppearancePropFlags.BackColor2 & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                {
                    if (checkedState)
                    {
                        appearance.BackColor2 = Office2007ColorTable.Colors.RibbonGroupButtonPressedGradientLight;
                    }
                    else if (hotTracked)
                    {
                        appearance.BackColor2 = Office2007ColorTable.Colors.RibbonGroupButtonHotTrackedGradientLight;
                    }
                    else
                    {
                        appearance.BackColor2 = Office2007ColorTable.Colors.RibbonGroupButtonGradientLight;
                    }

                    requestedProps &= ~AppearancePropFlags.BackColor2;
                }

                // The gradient style is the same for every button state.
                if (0 != (AppearancePropFlags.BackGradientStyle & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                {
                    appearance.BackGradientStyle = GradientStyle.GlassTop37;
                    requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                }

                // Border colors depend only on hotTracked. A pressed button that is also hot
                // tracked therefore gets pressed back colors with hot-tracked borders.
                if (0 != (AppearancePropFlags.BorderColor & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                {
                    if (hotTracked)
                        appearance.BorderColor = Office2007ColorTable.Colors.RibbonGroupHotTrackedBorderColor;
                    else
                        appearance.BorderColor = Office2007ColorTable.Colors.RibbonGroupBorderColor;

                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }

                if (0 != (AppearancePropFlags.BorderColor2 & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
                {
                    if (hotTracked)
                        appearance.BorderColor2 = Office2007ColorTable.Colors.RibbonGroupHotTrackedBorderColor2;
                    else
                        appearance.BorderColor2 = Office2007ColorTable.Colors.RibbonGroupBorderColor2;

                    requestedProps &= ~AppearancePropFlags.BorderColor2;
                }

                // ForeColor is an Office2007 specific property.
                // 
                if (0 != (AppearancePropFlags.ForeColor & requestedProps) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                {
                    appearance.ForeColor = Office2007ColorTable.Colors.ButtonForeColor;
                    
                    requestedProps &= ~AppearancePropFlags.ForeColor;
                }
            }

            // Don't resolve the properties that are not rendering related.
            // 
            requestedProps &= AppearancePropFlags.AllRenderingRelated;
        }

        #endregion // ResolveGroupButtonAppearance

        #region ResolveGroupCaptionAppearance

        /// <summary>
        /// Resolves the caption strip of a group. A hot-tracked group resolves HotTrackCaption and
        /// then Caption, while a normal group resolves only Caption; neither merges the plain
        /// settings Appearance objects. After that, the manager's non-rendering properties are
        /// merged and text and image alignment are fixed. The back colors are then chosen by
        /// toolbar style and applied only if still requested and unset.
        /// </summary>
        internal void ResolveGroupCaptionAppearance(RibbonGroup group, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Use the UIRole when resolving appearances.
            // 
            UIRole role = null != group ? group.UIRoleCaption : StyleUtils.GetRole(this.ToolbarsManager, StyleUtils.Role.RibbonGroupCaption);

            bool groupIsHotTracked = null != group ? group.IsHotTrackResolved : false;

            RibbonGroupSettings.AppearanceIds[] appearanceIds;
            RoleState[] roleStates;

            if (groupIsHotTracked)
            {
                appearanceIds = new RibbonGroupSettings.AppearanceIds[] { RibbonGroupSettings.AppearanceIds.HotTrackCaption, RibbonGroupSettings.AppearanceIds.Caption };
                roleStates = new RoleState[] { RoleState.HotTracked, RoleState.Normal };
            }
            else
            {
                appearanceIds = new RibbonGroupSettings.AppearanceIds[] { RibbonGroupSettings.AppearanceIds.Caption };
                roleStates = new RoleState[] { RoleState.Normal };
            }

            this.ResolveGroupAppearanceHelper(group, appearanceIds, roleStates, role, ref appearance, ref requestedProps, false);

            // Make sure we complete the appearance resolution even if the appearance has been set
            // in the host (up through it's control info).
            // 
            ResolutionOrderInfo order = StyleUtils.GetResolutionOrder(this.ToolbarsManager);
            // Same masking as for the collapsed button: only properties outside
            // AllRenderingRelated come from the manager's Appearance.
            if (order.UseControlInfo && this.ToolbarsManager.HasAppearance)
            {
                AppearancePropFlags controlInfoNotResolved = requestedProps & Infragistics.Win.AppearancePropFlags.AllRenderingRelated;
                requestedProps = requestedProps & ~controlInfoNotResolved;
                this.toolbarsManager.Appearance.MergeData(ref appearance, ref requestedProps);
                requestedProps = requestedProps | controlInfoNotResolved;
            }

            // Aligning the caption in the appearance now to be like center middle is required
            // by Office 2007 version of caption area. When non Office 2007 ribbon appearance
            // is used, the effect is the same, so this code will work for both cases.
            // 
            if (0 != ((AppearancePropFlags.TextTrimming & requestedProps)) )
            {
                appearance.TextTrimming = TextTrimming.Word;
                // The check above guarantees the bit is set, so the XOR clears it. These trimming
                // and alignment values are assigned without testing HasPropertyBeenSet.
                requestedProps ^= AppearancePropFlags.TextTrimming;
            }
            if (0 != ((AppearancePropFlags.TextHAlign & requestedProps)) )
            {
                appearance.TextHAlign = HAlign.Center;
                requestedProps ^= AppearancePropFlags.TextHAlign;
            }
            if (0 != ((AppearancePropFlags.TextVAlign & requestedProps)) )
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps ^= AppearancePropFlags.TextVAlign;
            }

            // Use the same alignment as we specify in Office 2007 (see commet above)
            // for the other styles too.
            // 
            if (0 != ((AppearancePropFlags.ImageHAlign & requestedProps)))
            {
                appearance.ImageHAlign = HAlign.Left;
                requestedProps ^= AppearancePropFlags.ImageHAlign;
            }
            if (0 != ((AppearancePropFlags.ImageVAlign & requestedProps)))
            {
                appearance.ImageVAlign = VAlign.Middle;
                requestedProps ^= AppearancePropFlags.ImageVAlign;
            }

            // Defaults for styles the switch does not handle: SystemColors.ControlDark becomes
            // BackColor and SystemColors.Control becomes BackColor2.
            Color backLight = SystemColors.ControlDark, backDark = SystemColors.Control;

            switch (this.ToolbarsManager.StyleResolved)
            {
                // Office 2007 picks one of four color pairs: a contextual tab group's group, hot
                // tracked or not, then a plain group, hot tracked or not. For contextual groups in
                // the Black scheme the Light table entry becomes BackColor, while in other schemes
                // the Dark entry does. A hot-tracked plain group likewise uses its Dark entry for
                // BackColor, and a normal plain group uses its Light entry.
                case ToolbarStyle.Office2007:
                    // Added support for contextual tab groups.
                    // 
                    if (null != group && null != group.Tab.ContextualTabGroup)
                    {
                        if (groupIsHotTracked)
                        {
                            if (Office2007ColorTable.ColorScheme == Office2007ColorScheme.Black)
                            {
                                backLight = Office2007ColorTable.Colors.ContextualTabGroupCaptionHotTrackGradientLight;
                                backDark = Office2007ColorTable.Colors.ContextualTabGroupCaptionHotTrackGradientDark;
                            }
                            else
                            {
                                backLight = Office2007ColorTable.Colors.ContextualTabGroupCaptionHotTrackGradientDark;
                                backDark = Office2007ColorTable.Colors.ContextualTabGroupCaptionHotTrackGradientLight;
                            }
                        }
                        else
                        {
                            if (Office2007ColorTable.ColorScheme == Office2007ColorScheme.Black)
                            {
                                backLight = Office2007ColorTable.Colors.ContextualTabGroupCaptionGradientLight;
                                backDark = Office2007ColorTable.Colors.ContextualTabGroupCaptionGradientDark;
                            }
                            else
                            {
                                backLight = Office2007ColorTable.Colors.ContextualTabGroupCaptionGradientDark;
                                backDark = Office2007ColorTable.Colors.ContextualTabGroupCaptionGradientLight;
                            }
                        }
                    }

                    // Made the colors specific to the hot tracked state.
                    // 
                    else if (groupIsHotTracked)
                    {
                        backLight = Office2007ColorTable.Colors.GroupBoxHotTrackedHeaderAreaGradientDark;
                        backDark = Office2007ColorTable.Colors.GroupBoxHotTrackedHeaderAreaGradientLight;
                    }
                    else
                    {
                        backLight = Office2007ColorTable.Colors.GroupBoxHeaderAreaGradientLight;
                        backDark = Office2007ColorTable.Colors.GroupBoxHeaderAreaGradientDark;
                    }

                    // Caption text color gets a default only in Office 2007; other styles leave
                    // ForeColor requested.
                    if (0 != ((AppearancePropFlags.ForeColor & requestedProps)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                    {
                        appearance.ForeColor = Office2007ColorTable.Colors.TabNonSelectedForeColor;
                        requestedProps &= ~AppearancePropFlags.ForeColor;
                    }
                    break;

                // Both styles share the toolbar gradient, with its dark end used as BackColor.
                case ToolbarStyle.Office2003:
                case ToolbarStyle.VisualStudio2005:
                    backLight = MSColors.ToolbarGradientDark;
                    backDark = MSColors.ToolbarGradientLight;
                    break;
            }

            if (0 != ((AppearancePropFlags.BackColor & requestedProps)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = backLight;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if (0 != ((AppearancePropFlags.BackColor2 & requestedProps)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
            {
                appearance.BackColor2 = backDark;
                requestedProps &= ~AppearancePropFlags.BackColor2;
            }

            // Every style gets a vertical gradient unless one was already set.
            if (AppearancePropFlags.BackGradientStyle == ( AppearancePropFlags.BackGradientStyle & requestedProps )
                && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
            {
                appearance.BackGradientStyle = GradientStyle.Vertical;
                requestedProps &= ~AppearancePropFlags.BackGradientStyle;
            }                       

            // Don't resolve the properties that are not rendering related.
            // 
            requestedProps &= AppearancePropFlags.AllRenderingRelated;
        }

        #endregion // ResolveGroupCaptionAppearance

        #region ResolveGroupAppearanceHelper
		
		/// <summary>
		/// Collects the settings chain for a group: its own settings, its tab's group settings, the
		/// contextual tab group's group settings and the ribbon's group settings. Each is null when
		/// absent or when its owner's Has flag is false, and a null group leaves only the ribbon
		/// settings. ids and states are parallel arrays, so states needs at least as many entries
		/// as ids. Each pair is resolved in array order.
		/// </summary>
		private void ResolveGroupAppearanceHelper( RibbonGroup group, 
            RibbonGroupSettings.AppearanceIds[] ids, Infragistics.Win.AppStyling.RoleState[] states, Infragistics.Win.AppStyling.UIRole role,
            ref AppearanceData appearance, ref AppearancePropFlags requestedProps, 
            bool includeAppearance )
		{
            // A group whose HasSettings is false contributes null, and null sources are skipped in
            // both helpers.
            RibbonGroupSettings groupSettings = null != group && group.HasSettings ? group.Settings : null;
            RibbonTab tab = null != group ? group.Tab : null;
            RibbonGroupSettings tabSettings = null != tab && tab.HasGroupSettings ? tab.GroupSettings : null;
            ContextualTabGroup contextualTabGroup = null != tab ? tab.ContextualTabGroup : null;
            RibbonGroupSettings tabGroupSettings = null != contextualTabGroup && contextualTabGroup.HasGroupSettings ? contextualTabGroup.GroupSettings : null ;
            RibbonGroupSettings ribbonSettings = HasGroupSettings ? this.GroupSettings : null;

            Infragistics.Win.AppStyling.ResolutionOrderInfo order = StyleUtils.GetResolutionOrder(this.ToolbarsManager);

            for ( int i = 0; i < ids.Length; i++ )
			{
                ResolveGroupAppearanceHelper(ref appearance, ref requestedProps, groupSettings, tabSettings, tabGroupSettings, ribbonSettings, ids[i], role, states[i], order);
			}			

            // This code runs only once, after the appearances for the individual states have been resolved.
            // 
            if (includeAppearance)
            {
                // This pass resolves the role with RoleState.Normal, and merges each settings
                // object's plain Appearance in the same order: group, tab, contextual tab group,
                // ribbon. The resolution order decides whether the role runs before the settings,
                // after them, or both.
                if (order.UseStyleBefore && null != role)
                    role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);


                if (order.UseControlInfo)
                {
                    // We are not supposed to resolve the height from the ribbon group appearance. Resolving height changes
                    // the height of the ribbon which needs to re-layout the whole ribbon with everything else and can mess
                    // up the top area of the ribbon (the ribbon tabs due to re-layout using different heights) and the 
                    // ribbon body layout (groups can get placed with more height above them than below). Since we are only
                    // interested in getting the groups to layout properly in the vertical direction, we need to ignore any
                    // height from the ribbon group appearance. Removing the height bit from the requested prop flags.
                    // 
                    AppearancePropFlags hRequested = requestedProps & AppearancePropFlags.Height;
                    requestedProps = requestedProps & ~hRequested;

                    if (null != groupSettings && groupSettings.HasAppearance)
                        groupSettings.Appearance.MergeData(ref appearance, ref requestedProps);

                    if (null != tabSettings && tabSettings.HasAppearance)
                        tabSettings.Appearance.MergeData(ref appearance, ref requestedProps);

                    // Merge the settings of the contextual tab group.
                    // 
                    if (null != tabGroupSettings && tabGroupSettings.HasAppearance)
                        tabGroupSettings.Appearance.MergeData(ref appearance, ref requestedProps);

                    // Restore the height requested bit.
                    // 
                    requestedProps = requestedProps | hRequested;

                    // The height bit is restored at this point, so the ribbon-level group
                    // Appearance and the role after it are the only sources in this pass that can
                    // supply Height.
                    if (null != ribbonSettings && ribbonSettings.HasAppearance)
                        ribbonSettings.Appearance.MergeData(ref appearance, ref requestedProps);
                }   

                if ( order.UseStyleAfter && null != role )
                    role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
            }
        }

        /// <summary>
        /// Resolves one appearance id for one role state. For a non-normal state, heightExcluded
        /// holds the Height bit, which is hidden from every source and restored at the end so the
        /// caller still sees it requested. Example: for RoleState.HotTracked with Height requested,
        /// neither the role nor any settings see Height. For RoleState.Normal the role and the
        /// ribbon settings may resolve it, while group, tab and contextual tab group settings never
        /// do.
        /// </summary>
        private static void ResolveGroupAppearanceHelper(ref AppearanceData appearance, ref AppearancePropFlags requestedProps,
            RibbonGroupSettings groupSettings, RibbonGroupSettings tabSettings, RibbonGroupSettings tabGroupSettings, RibbonGroupSettings ribbonSettings,
            RibbonGroupSettings.AppearanceIds appearanceId, UIRole role, RoleState state, ResolutionOrderInfo order)
        {
            // The height is only resolved for the normal state.
            // 
            bool isNormalState = state == RoleState.Normal;

            AppearancePropFlags heightExcluded = 0;
            if (!isNormalState)
                heightExcluded = requestedProps & AppearancePropFlags.Height;

            requestedProps = requestedProps & ~heightExcluded;

            if (order.UseStyleBefore && null != role)
                role.ResolveAppearance(ref appearance, ref requestedProps, state);

            if (order.UseControlInfo)
            {
                // Don't take the height from the group, tab or contextual tab group settings.
                // 
                AppearancePropFlags hRequested = requestedProps & AppearancePropFlags.Height;
                requestedProps = requestedProps & ~hRequested;

                // MergeAppearance takes the appearance id, so each settings object contributes the
                // appearance it holds for that id. Sources are consulted from the most specific
                // (group) to the least specific (ribbon).
                if (null != groupSettings)
                    groupSettings.MergeAppearance(appearanceId, ref appearance, ref requestedProps);

                if (null != tabSettings)
                    tabSettings.MergeAppearance(appearanceId, ref appearance, ref requestedProps);

                if (null != tabGroupSettings)
                    tabGroupSettings.MergeAppearance(appearanceId, ref appearance, ref requestedProps);

                requestedProps = requestedProps | hRequested;

                if (null != ribbonSettings)
                    ribbonSettings.MergeAppearance(appearanceId, ref appearance, ref requestedProps);
            }

            if (order.UseStyleAfter && null != role)
                role.ResolveAppearance(ref appearance, ref requestedProps, state);

            requestedProps = requestedProps | heightExcluded;
        }
        #endregion // ResolveGroupAppearanceHelper

        #region VerifyAutoCollapseState

        /// <summary>
        /// Re-runs the auto-collapse logic by replaying a resize with the current size of the
        /// dock-within container. It does nothing while the ribbon is initializing or when there is
        /// no such container.
        /// </summary>
        private void VerifyAutoCollapseState()
        {
            if (!this.Initializing && null != this.ToolbarsManager.DockWithinContainer)
                this.OnDockWithinContainerResized(this.ToolbarsManager.DockWithinContainer.Size);
        }

        #endregion // VerifyAutoCollapseState

        #region VerifyFormCaption

        /// <summary>
        /// Reacts to a changed container caption; an unchanged caption does nothing. The caption
        /// area height is read before Metrics is dirtied, so the comparison afterwards can detect a
        /// height change caused by the new caption. If the height changed, the whole dock area is
        /// resized; otherwise only the caption element is dirtied.
        /// </summary>
        private void VerifyFormCaption()
        {
            string lastText = this.lastDockWithinContainerText;
            int oldCaptionAreaHeight = this.Metrics.CaptionAreaHeight;

            if (lastText != this.DockWithinContainerCaption)
            {
                this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.RibbonCaptionChanged);

                // When the caption area height changes, the whole dock area has to be resized.
                // 
                if (oldCaptionAreaHeight != this.Metrics.CaptionAreaHeight)
                    this.RefreshDockAreaSize();
                else
                    this.DirtyRibbonCaptionElement();
            }
        }

        #endregion // VerifyFormCaption

        #region GetObjectData

        /// <summary>
        /// Invoked during the serialization of the object.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion // GetObjectData

        #region OnDeserialization

        /// <summary>
        /// Invoked after the entire object graph has been deserialized.
        /// </summary>
        /// <param name="sender">The object that initiated the callback.</param>
        protected virtual void OnDeserialization(object sender)
        {
        }

        #endregion // OnDeserialization

        #region OnDispose

        /// <summary>
        /// Called when the object is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // Disposes each owned sub-object that exists before the base class finishes disposal.
            // Tab and group settings are checked through HasTabSettings and HasGroupSettings
            // rather than their fields.
            if (null != this.appearances)
                this.appearances.Dispose();

            if (this.HasTabSettings)
                this.TabSettings.Dispose();

            if (this.HasGroupSettings)
                this.GroupSettings.Dispose();

            if (null != this.tabs)
                this.tabs.Dispose();

            if (null != this.contextualTabGroups)
                this.contextualTabGroups.Dispose();

            if (null != this.applicationMenu)
                this.applicationMenu.Dispose();

            if (null != this.quickAccessToolbar)
                this.quickAccessToolbar.Dispose();

            base.OnDispose();
        }

        #endregion // OnDispose

        #region OnSubObjectPropChanged

        /// <summary>
        /// Called when a property has changed on a sub object.
        /// </summary>
        /// <param name="propChange">A structure containing the property change information.</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // Changes that arrive after disposal are dropped without processing or forwarding.
            if (this.Disposed)
                return;

            // ProcessPropChange sees every change before it is mapped and forwarded.
            this.ProcessPropChange(propChange);

            PropertyIds propertyId;

            // The change source is matched by reference against each owned sub-object to choose
            // the property id reported to this ribbon's listeners.
            if (propChange.Source == this.tabs)
            {
                propertyId = PropertyIds.Tabs;
            }
            else if (propChange.Source == this.applicationMenu)
            {
                // The form region depends on the visibility of the application menu.
                // 
                if (null != this.toolbarsManager && this.toolbarsManager.Initialized && PropertyIds.Visible == (PropertyIds)propChange.PropId)
                    this.toolbarsManager.UpdateFormRegion();

                // Only a Visible change of the application menu, after the manager is initialized,
                // updates the form region; every menu change is still forwarded as
                // ApplicationMenu.
                propertyId = PropertyIds.ApplicationMenu;
            }
            else if (propChange.Source == this.quickAccessToolbar)
            {
                propertyId = PropertyIds.QuickAccessToolbar;
            }
            else if (propChange.Source == this.tabSettings)
            {
                propertyId = PropertyIds.TabSettings;
            }
            else if (propChange.Source == this.groupSettings)
            {
                propertyId = PropertyIds.GroupSettings;
            }
            else if (propChange.Source == this.contextualTabGroups)
            {
                propertyId = PropertyIds.ContextualTabGroups;
            }
            else if (propChange.Source == this.appearances)
            {
                // For the appearances collection, the inner change's PropId becomes the ribbon's
                // reported property id. Its Trigger is forwarded in place of the collection-level
                // change.
                propertyId = (PropertyIds)propChange.PropId;
                propChange = propChange.Trigger;
            }
            else
            {
                // Changes from any other source are still forwarded, with PropertyIds.Unknown.
                propertyId = PropertyIds.Unknown;
            }

            this.NotifyPropChange(propertyId, propChange);
        }

        #endregion // OnSubObjectPropChanged

        #region ToString

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <returns>An empty string.</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        #endregion // ToString

        #region IDeserializationCallback Members

        /// <summary>
        /// Re-attaches this ribbon's SubObjectPropChangeHandler to every deserialized sub-object
        /// that exists, so their later changes reach OnSubObjectPropChanged. The appearances
        /// collection is also initialized with null and AppearanceManagerPropIds. The virtual
        /// OnDeserialization runs last, after all handlers are in place.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            if (null != this.contextualTabGroups)
                this.contextualTabGroups.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (null != this.applicationMenu)
                this.applicationMenu.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (null != this.quickAccessToolbar)
                this.quickAccessToolbar.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (null != this.groupSettings)
                this.groupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (null != this.tabs)
                this.tabs.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (null != this.tabSettings)
                this.tabSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            if (null != this.appearances)
            {
                this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                this.appearances.Initialize(null, this.AppearanceManagerPropIds);
            }

            this.OnDeserialization(sender);
        }

        #endregion // IDeserializationCallback Members

        #region ISerializable Members

        /// <summary>
        /// Writes each property only when it differs from its default. Composite members use their
        /// ShouldSerialize methods and references use null checks. The auto-collapse thresholds are
        /// written only when not -1, and the group border style only when not
        /// UIElementBorderStyle.Default. SerializeTag runs after the properties, and the virtual
        /// GetObjectData runs last so derived classes can add their own entries.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this.ShouldSerializeAccessibleDescription())
                Utils.SerializeProperty(info, "AccessibleDescription", this.accessibleDescription);

            if (null != this.appearances && this.appearances.ShouldSerialize())
                Utils.SerializeProperty(info, "Appearances", this.appearances);

            if (this.autoCollapseThresholdHorizontal != -1)
                Utils.SerializeProperty(info, "AutoCollapseThresholdHorizontal", this.autoCollapseThresholdHorizontal);

            if (this.autoCollapseThresholdVertical != -1)
                Utils.SerializeProperty(info, "AutoCollapseThresholdVertical", this.autoCollapseThresholdVertical);

            if (null != this.caption)
                Utils.SerializeProperty(info, "Caption", this.caption);

            if (null != this.captionInactive)
                Utils.SerializeProperty(info, "CaptionInactive", this.captionInactive);

            if (this.ShouldSerializeContextualTabGroups())
                Utils.SerializeProperty(info, "ContextualTabGroups", this.contextualTabGroups);

            if (this.ShouldSerializeApplicationMenu())
                Utils.SerializeProperty(info, "ApplicationMenu", this.applicationMenu);

            if (null != this.applicationMenuButtonImage)
                Utils.SerializeProperty(info, "ApplicationMenuButtonImage", this.applicationMenuButtonImage);

            if (this.groupBorderStyle != UIElementBorderStyle.Default)
                Utils.SerializeProperty(info, "GroupBorderStyle", this.groupBorderStyle);

            if (this.ShouldSerializeGroupSettings())
                Utils.SerializeProperty(info, "GroupSettings", this.groupSettings);

            if (this.ShouldSerializeIsMinimized())
                Utils.SerializeProperty(info, "IsMinimized", this.isMinimized);

            if (this.ShouldSerializeQuickAccessToolbar())
                Utils.SerializeProperty(info, "QuickAccessToolbar", this.quickAccessToolbar);

            if (null != this.selectedTab)
                Utils.SerializeProperty(info, "SelectedTab", this.selectedTab);

            if (this.ShouldSerializeTabs())
                Utils.SerializeProperty(info, "Tabs", this.tabs);

            if (this.ShouldSerializeTabSettings())
                Utils.SerializeProperty(info, "TabSettings", this.tabSettings);

            // Visible is written only when true, so a false value leaves no entry.
            if (this.visible)
                Utils.SerializeProperty(info, "Visible", this.visible);

            this.SerializeTag(info);

            this.GetObjectData(info, context);
        }

        #endregion // ISerializable Members

        #region IKeyTipContainer Members

        /// <summary>
        /// Deactivation needs no work for the ribbon itself, so this member has an empty body.
        /// </summary>
        void IKeyTipContainer.Deactivate()
        {
        }

        #endregion // IKeyTipContainer Members
	}
}
