/*
 * Fills in the default look of a tool for one step of a multi-phase appearance resolution, and
 * holds the helpers that link a tool to the underlying tool it mirrors.
 * ResolveAppearancePhaseDefaults is called with the current phase (Initial, HotTrack, Pressed,
 * Tool, ToolOwner, Final). It only writes properties that are still flagged in requestedProps,
 * then clears each flag it fills, so later phases and callers skip what is already resolved.
 * ResolveToolLevelAppearanceHelper merges instance and shared appearances in a fixed order of
 * precedence. HookUnderlyingTool and UnhookUnderlyingTool pair up the event subscription and the
 * cached owner key and occurrence number that CacheInstanceIDInfo stores for sorting.
 */
#region Using directives

using System;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;

#endregion // Using directives

namespace Infragistics.Win.UltraWinToolbars
{
    #region ToolBase Class

    /// <summary>
    /// Represents an base class for tools used in the UltraToolbar.
    /// </summary>
    public abstract partial class ToolBase : Infragistics.Shared.KeyedSubObjectBase,
        System.IComparable, IKeyTipProvider
    {
        /// <summary>
        /// Overridable. Resolve the appearance.
        /// </summary>
        /// <param name="phaseInfo">Contains information about the resolution phase we are currently in.</param>
        /// <param name="appearance">The resolved appearance to modify</param>
        /// <param name="requestedProps">The requested appearance props</param>
        internal virtual void ResolveAppearancePhaseDefaults(ref ResolveAppearancePhaseInfo phaseInfo,
            ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Refactored the code from main appearance resolution function.
            //
            // Desired Forecolor/Backcolor.
            //

            bool onMenu = phaseInfo.MenuSettings != null || this.OwnerIsApplicationMenuArea;
            // onMenu, just above, is true both for tools on a popup menu (MenuSettings present)
            // and for tools in the application menu area. The ribbon-button flag chooses between
            // the Office2007 early-exit path below and the ordinary per-phase defaults.
            bool office2007RibbonButtonStyle = this.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton;

            #region Office2007RibbonButton Changes

            // For Office2007 ribbon buttons, some phases hand the background work to
            // ButtonUIElementBase instead of the MSColors and XP tables used further down. Phases
            // not listed in the switch leave resolveCanceled false and fall through to the normal
            // switch.
            if (office2007RibbonButtonStyle)
            {
                // When this flag is set, the ribbon-button resolver supplies the colors for this
                // phase. When it stays false, the generic phase handling below runs as for any
                // other button style.
                bool resolveCanceled = false;

                // There is no need to resolve anything for initial and final phases. There must be backgrounds
                // to be drawn so just return.
                //                
                switch (phaseInfo.Phase)
                {
                    // In the ToolOwner phase a ribbon button always uses the ribbon resolver, so
                    // the transparent owner background set later in the ToolOwner case is never
                    // reached on the ribbon-context path.
                    case AppearanceResolutionPhase.ToolOwner:
                        resolveCanceled = true; // Just resolve the forecolor without touching backcolor.
                        break;
                    // A ListTool keeps the ordinary Pressed handling. Every other tool type takes
                    // the ribbon resolver in the Pressed phase.
                    case AppearanceResolutionPhase.Pressed:
                        resolveCanceled = !(this is ListTool);
                        break;
                    // HotTrack uses the ribbon resolver only while the tool is drawn as active. An
                    // inactive hot-track pass falls through to the normal switch.
                    case AppearanceResolutionPhase.HotTrack:
                        resolveCanceled = this.DrawAsActive;
                        break;
                }

                // Both branches below resolve backgrounds through ButtonUIElementBase. The
                // ribbon-context branch returns at once; the menu branch falls through to the
                // phase switch. If neither branch applies, the gradient style computed here is not
                // used.
                if (resolveCanceled)
                {
                    // Large ribbon tools get a vertical gradient with a glass top, and all other
                    // ribbon tools get a horizontal gradient with a glass left edge.
                    GradientStyle buttonGradientStyle =
                        this.IsLargeRibbonTool ?
                        GradientStyle.VerticalWithGlassTop50 :
                        GradientStyle.HorizontalWithGlassLeft50;

                    // The phase context carries the live mouse and state-button state. Only when
                    // that context is present is the full ribbon resolver called with the gradient
                    // style.
                    if (phaseInfo.Context is ResolveAppearanceRibbonButtonInfo)
                    {
                        ResolveAppearanceRibbonButtonInfo context = (ResolveAppearanceRibbonButtonInfo)phaseInfo.Context;

                        // Override this here since not supported in method below.
                        //
                        if (!context.IsMouseDown && !context.IsStateButton && !context.IsStateButtonDown && !context.IsMouseOver &&
                            this.OwnerIsToolbarInternal && this.OwningToolbarInternal is ApplicationMenuFooterToolbar)
                        {
                            // This runs only for a resting footer tool, with no mouse down, no
                            // state button, not checked and no hover. It writes the footer
                            // gradient before the shared resolver and clears the flags, so the
                            // resolver cannot overwrite them. Unlike most blocks here, it does not
                            // check HasPropertyBeenSet.
                            if ((requestedProps & AppearancePropFlags.BackColor) != 0)
                            {
                                appearance.BackColor = Office2007ColorTable.Colors.ApplicationMenuFooterToolGradientDark;
                                requestedProps &= ~AppearancePropFlags.BackColor;
                            }

                            if ((requestedProps & AppearancePropFlags.BackColor2) != 0)
                            {
                                appearance.BackColor2 = Office2007ColorTable.Colors.ApplicationMenuFooterToolGradientLight;
                                requestedProps &= ~AppearancePropFlags.BackColor2;
                            }

                            if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0)
                            {
                                appearance.BackGradientStyle = GradientStyle.HorizontalWithGlassLeft50;
                                requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                            }
                        }

                        // The resolver receives requestedProps already stripped of any footer
                        // flags cleared above, so it fills in only what is still missing.
                        ButtonUIElementBase.ResolveOffice2007RibbonButtonAppearance(ref appearance, ref requestedProps, this.EnabledResolved,
                            context.IsMouseDown, context.IsStateButton, context.IsStateButtonDown, context.IsMouseOver,
                            buttonGradientStyle);
                        // Returning here skips the whole phase switch below, so none of the
                        // MSColors, XP or system-color defaults apply to a ribbon button that has
                        // a ribbon context.
                        return;
                    }
                    else if (onMenu)
                    {
                        // The menu fore color is set only if no earlier level set it. This keeps a
                        // user fore color ahead of the ribbon menu default.
                        if ((requestedProps & AppearancePropFlags.ForeColor) != 0 &&
                            !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                        {
                            appearance.ForeColor = Office2007ColorTable.Colors.MenuItemForeColor;
                            requestedProps &= ~AppearancePropFlags.ForeColor;
                        }

                        // menuItemDown is true only in the HotTrack phase, and the ribbon branch
                        // above reaches HotTrack only when DrawAsActive is set. It is passed in
                        // the slot that the context call fills with IsMouseOver, so the item is
                        // drawn hovered without mouse-down or state flags. There is no return
                        // afterwards, so the normal phase switch still runs.
                        bool menuItemDown = phaseInfo.Phase == AppearanceResolutionPhase.HotTrack;
                        ButtonUIElementBase.ResolveOffice2007RibbonButtonAppearance(ref appearance, ref requestedProps, this.EnabledResolved,
                            false, false, false, menuItemDown);
                    }
                }
            }

            #endregion // Office2007RibbonButton Changes

            // Each case below follows the same pattern: act only if the bit is still in
            // requestedProps (and in most cases only if appearance has not had it set), assign a
            // default, then clear the bit. A property cleared here cannot be overridden by a later
            // case or phase.
            switch (phaseInfo.Phase)
            {
                // The Initial phase sets defaults that must win over later phases. Examples are
                // the text-box look of an edit area and the dimmed back color of unused Office2000
                // menu items.
                case AppearanceResolutionPhase.Initial:
                    {
                        // An edit area takes window text color and left-aligned text, like a
                        // standard text box, unless something earlier set them.
                        if (phaseInfo.EditArea)
                        {
                            if ((((AppearancePropFlags.ForeColor) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                            {
                                appearance.ForeColor = SystemColors.WindowText;
                                requestedProps &= ~AppearancePropFlags.ForeColor;
                            }

                            if ((((AppearancePropFlags.TextHAlign) & requestedProps)) != 0 &&
                                !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
                            {
                                appearance.TextHAlign = HAlign.Left;
                                requestedProps &= ~AppearancePropFlags.TextHAlign;
                            }
                        }
                        else if (onMenu && phaseInfo.Manager.StyleResolved == ToolbarStyle.Office2000 &&
                            !phaseInfo.DrawAsActive && !phaseInfo.Manager.AlwaysShowMenusExpandedResolved)
                        {
                            // This applies to an Office2000 menu that is collapsed to recently
                            // used items and is not drawn active. A tool with instance props that
                            // is not recently used gets ControlLight behind it. Here
                            // HasPropertyBeenSet is not checked, only the requested bit.
                            if (null != this.InstanceProps &&
                                !this.RecentlyUsedResolved &&
                                (((AppearancePropFlags.BackColor) & requestedProps)) != 0)
                            {
                                appearance.BackColor = SystemColors.ControlLight;
                                requestedProps &= ~AppearancePropFlags.BackColor;
                            }
                        }

                        break;
                    }
                // HotTrack has two paths, menu items and toolbar or ribbon-group tools, and both
                // need the manager's MSColors table. A menu item without MSColors falls out
                // through the break below with nothing set.
                case AppearanceResolutionPhase.HotTrack:
                    {
                        #region Office2000/Office2002 Hightlight Resolution

                        // JJD 11/21/01
                        // Use the new highlight backcolor if we are in office 2000 or 2002
                        //
                        if (onMenu)
                        {
                            // Toolbar colors
                            //
                            if (null != phaseInfo.Manager.MSColors)
                            {
                                // Menu items get only a back color here. BackColor2 and the
                                // gradient style are left for other phases or levels.
                                if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0
                                    && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                                {
                                    // SSP 10/26/04 - Highlight color of menu items.
                                    //
                                    appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPopupMenuItem;

                                    requestedProps &= ~AppearancePropFlags.BackColor;
                                }

                                // This returns even when BackColor was not requested or was
                                // already set, so no later code in this method runs for a
                                // hot-tracked menu item when MSColors exists.
                                return;
                            }
                        }
                        else if ((null != phaseInfo.ToolbarSettingsBase ||
                            phaseInfo.OwnerSettings is RibbonGroupSettings) &&
                            null != phaseInfo.Manager.MSColors)
                        {
                            // The back color depends on the tool type. A popup tool is checked
                            // first, then a state button, a text editor, and a task-pane
                            // navigation tool shown in the navigation area. Anything else gets the
                            // plain not-pressed highlight.
                            if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                            {
                                // For example, a popup tool drawn pressed whose resolved drop-down
                                // arrow style is SegmentedStateButton gets
                                // HighlightPressedGradientDark here. Otherwise an open popup gets
                                // the open-menu light color, and a closed one the not-pressed
                                // highlight light color.
                                if (this is PopupToolBase)
                                {
                                    PopupToolBase t = this as PopupToolBase;

                                    if (phaseInfo.DrawAsPressed && t.DropDownArrowStyleResolved == DropDownArrowStyle.SegmentedStateButton)
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedGradientDark;
                                    else if (t.IsOpen)
                                        appearance.BackColor = phaseInfo.Manager.MSColors.PopupMenuToolOpenGradientLight;
                                    else
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightNotPressedGradientLight;
                                }
                                else if (this is StateButtonTool)
                                {
                                    StateButtonTool t = this as StateButtonTool;

                                    if (t.Checked)
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedGradientLight;
                                    else
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightNotPressedGradientLight;
                                }
                                else if (this is TextEditorToolBase)
                                {
                                    // A text editor tool stays transparent on hover so its own
                                    // edit area shows. Its gradient style is set to None below, so
                                    // BackColor2 has no visible effect.
                                    appearance.BackColor = Color.Transparent;
                                }
                                else if (this is TaskPaneNavigationTool &&
                                    this.OwnerIsToolbarInternal &&
                                    null != this.OwningToolbarInternal.OwningTaskPaneToolbar &&
                                    this.OwningToolbarInternal.OwningTaskPaneToolbar.IsToolDisplayedInNavigationArea(this))
                                {
                                    if (phaseInfo.DrawAsPressed)
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedTaskPaneNavigationAreaButton;
                                    else
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightNotPressedTaskPaneNavigationAreaButton;
                                }
                                else
                                {
                                    appearance.BackColor = phaseInfo.Manager.MSColors.HighlightNotPressedGradientLight;
                                }

                                requestedProps &= ~AppearancePropFlags.BackColor;
                            }

                            // BackColor2 mirrors the BackColor choices above with light and dark
                            // swapped. Text editors have no separate branch here and land in the
                            // final else.
                            if ((((AppearancePropFlags.BackColor2) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                            {
                                // The pressed segmented case pairs HighlightPressedGradientDark
                                // (BackColor) with HighlightPressedGradientLight (BackColor2). The
                                // open case pairs PopupMenuToolOpenGradientLight with
                                // PopupMenuToolOpenGradientDark.
                                if (this is PopupToolBase)
                                {
                                    PopupToolBase t = this as PopupToolBase;

                                    if (phaseInfo.DrawAsPressed && t.DropDownArrowStyleResolved == DropDownArrowStyle.SegmentedStateButton)
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedGradientLight;
                                    else if (t.IsOpen)
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.PopupMenuToolOpenGradientDark;
                                    else
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightNotPressedGradientDark;
                                }
                                else if (this is StateButtonTool)
                                {
                                    StateButtonTool t = this as StateButtonTool;

                                    if (t.Checked)
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedGradientDark;
                                    else
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightNotPressedGradientDark;
                                }
                                else if (this is TaskPaneNavigationTool &&
                                    this.OwnerIsToolbarInternal &&
                                    null != this.OwningToolbarInternal.OwningTaskPaneToolbar &&
                                    this.OwningToolbarInternal.OwningTaskPaneToolbar.IsToolDisplayedInNavigationArea(this))
                                {
                                    if (phaseInfo.DrawAsPressed)
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedTaskPaneNavigationAreaButton;
                                    else
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightNotPressedTaskPaneNavigationAreaButton;
                                }
                                else
                                {
                                    appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightNotPressedGradientDark;
                                }

                                requestedProps &= ~AppearancePropFlags.BackColor2;
                            }

                            if ((((AppearancePropFlags.BackGradientStyle) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                            {
                                // The gradient direction is chosen by arrangement. For example, a
                                // popup on a vertical toolbar uses Vertical while open and
                                // Horizontal while closed. Popups on horizontal toolbars always
                                // use Vertical, and other tools use Horizontal when arranged
                                // vertically and Vertical otherwise.
                                if (this is TextEditorToolBase)
                                {
                                    appearance.BackGradientStyle = GradientStyle.None;
                                }
                                else if (this is PopupToolBase)
                                {
                                    PopupToolBase t = this as PopupToolBase;

                                    if (this.IsArrangedVertically)
                                    {
                                        if (t.IsOpen)
                                            appearance.BackGradientStyle = GradientStyle.Vertical;
                                        else
                                            appearance.BackGradientStyle = GradientStyle.Horizontal;
                                    }
                                    else
                                    {
                                        appearance.BackGradientStyle = GradientStyle.Vertical;
                                    }
                                }
                                else if (this.IsArrangedVertically)
                                {
                                    appearance.BackGradientStyle = GradientStyle.Horizontal;
                                }
                                else
                                {
                                    appearance.BackGradientStyle = GradientStyle.Vertical;
                                }

                                requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                            }

                            // As in the menu path, this returns even if none of the three
                            // properties was requested, so the rest of the switch is skipped for
                            // this phase.
                            return;
                        }
                        #endregion // Office2000/Office2002 Hightlight Resolution

                        break;
                    }
                // The Pressed phase covers the down or checked look. Menu items are left to the
                // menu resolution, and toolbar and ribbon-group tools use MSColors pressed
                // gradients, with a fallback for the Office XP style.
                case AppearanceResolutionPhase.Pressed:
                    {
                        // SSP 10/26/04 - Toolbar colors
                        // If we are a menu, let the menu resolution take care of us.
                        //
                        if (onMenu)
                            break;

                        // The rule is the same as in HotTrack. MSColors is needed, and the tool
                        // must sit on a toolbar (ToolbarSettingsBase) or in a ribbon group.
                        if ((null != phaseInfo.ToolbarSettingsBase ||
                            phaseInfo.OwnerSettings is RibbonGroupSettings) &&
                            null != phaseInfo.Manager.MSColors)
                        {
                            if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                            {
                                // A state button uses pressed colors in this phase whether or not
                                // it is drawn pressed. A popup uses them only when
                                // phaseInfo.DrawAsPressed is set; otherwise it falls to the active
                                // or not-active branches further down. DrawAsActive switches
                                // between the highlighted-pressed and plain pressed colors.
                                if (this is StateButtonTool)
                                {
                                    if (phaseInfo.DrawAsActive)
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedGradientLight;
                                    else
                                        appearance.BackColor = phaseInfo.Manager.MSColors.PressedGradientLight;
                                }
                                else if (this is PopupToolBase && phaseInfo.DrawAsPressed)
                                {
                                    if (phaseInfo.DrawAsActive)
                                        appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedGradientLight;
                                    else
                                        appearance.BackColor = phaseInfo.Manager.MSColors.PressedGradientLight;
                                }
                                else if (this is TaskPaneNavigationTool &&
                                    this.OwnerIsToolbarInternal &&
                                    null != this.OwningToolbarInternal.OwningTaskPaneToolbar &&
                                    this.OwningToolbarInternal.OwningTaskPaneToolbar.IsToolDisplayedInNavigationArea(this))
                                {
                                    // A task-pane navigation tool gets the same color for
                                    // BackColor and BackColor2 below, so its pressed background is
                                    // flat whatever the gradient style.
                                    appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedTaskPaneNavigationAreaButton;
                                }
                                else if (phaseInfo.DrawAsActive)
                                    appearance.BackColor = phaseInfo.Manager.MSColors.HighlightPressedGradientLight;
                                else
                                    appearance.BackColor = phaseInfo.Manager.MSColors.PressedGradientLight;

                                requestedProps &= ~AppearancePropFlags.BackColor;
                            }

                            if ((((AppearancePropFlags.BackColor2) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                            {
                                if (this is StateButtonTool)
                                {
                                    if (phaseInfo.DrawAsActive)
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedGradientDark;
                                    else
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.PressedGradientDark;
                                }
                                else if (this is PopupToolBase && phaseInfo.DrawAsPressed)
                                {
                                    if (phaseInfo.DrawAsActive)
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedGradientDark;
                                    else
                                        appearance.BackColor2 = phaseInfo.Manager.MSColors.PressedGradientDark;
                                }
                                else if (this is TaskPaneNavigationTool &&
                                    this.OwnerIsToolbarInternal &&
                                    null != this.OwningToolbarInternal.OwningTaskPaneToolbar &&
                                    this.OwningToolbarInternal.OwningTaskPaneToolbar.IsToolDisplayedInNavigationArea(this))
                                {
                                    appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedTaskPaneNavigationAreaButton;
                                }
                                else if (phaseInfo.DrawAsActive)
                                    appearance.BackColor2 = phaseInfo.Manager.MSColors.HighlightPressedGradientDark;
                                else
                                    appearance.BackColor2 = phaseInfo.Manager.MSColors.PressedGradientDark;

                                requestedProps &= ~AppearancePropFlags.BackColor2;
                            }

                            if ((((AppearancePropFlags.BackGradientStyle) & requestedProps)) != 0
                                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                            {
                                // The rule here is simpler than in HotTrack: Horizontal when
                                // arranged vertically, else Vertical, with no special popup
                                // handling.
                                if (this.IsArrangedVertically)
                                    appearance.BackGradientStyle = GradientStyle.Horizontal;
                                else
                                    appearance.BackGradientStyle = GradientStyle.Vertical;

                                requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                            }
                        }

                        // If in Office XP mode, resolve to hightlight mouse down color
                        //
                        if (phaseInfo.Manager.StyleResolved == ToolbarStyle.OfficeXP
                            && (((AppearancePropFlags.BackColor) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                        {
                            // This reaches a tool only if BackColor is still requested and unset,
                            // for example when the tool is not on a toolbar or in a ribbon group,
                            // or when MSColors is null. Active tools get the mouse-over highlight
                            // and inactive ones the pressed state-tool color.
                            if (phaseInfo.DrawAsActive)
                                appearance.BackColor = Infragistics.Shared.XPItemColor.HighlightMouseOver;
                            else
                                appearance.BackColor = Infragistics.Shared.XPItemColor.HighlightStateToolPressed;

                            requestedProps &= ~AppearancePropFlags.BackColor;
                        }

                        break;
                    }
                // The Tool phase adds only the active (hovered or selected) look. Nothing is set
                // when phaseInfo.DrawAsActive is false.
                case AppearanceResolutionPhase.Tool:
                    {
                        #region Active Settings

                        if (phaseInfo.DrawAsActive)
                        {
                            // Non-Office2000 styles get a solid highlight with a border.
                            // Office2000 menus get the system highlight in the else-branch. These
                            // assignments check only requestedProps, not HasPropertyBeenSet.
                            if (phaseInfo.Manager.IsNonOffice2000Style)
                            {
                                // The default for the fore color should still come from the BorderMouseOver constant.
                                //
                                if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0)
                                {
                                    appearance.BackColor = Infragistics.Shared.XPItemColor.HighlightMouseOver;

                                    requestedProps &= ~AppearancePropFlags.BackColor;
                                }

                                if ((((AppearancePropFlags.BackGradientStyle) & requestedProps)) != 0)
                                {
                                    // Use solid backcolor instead of gradienting.
                                    //
                                    appearance.BackGradientStyle = GradientStyle.None;

                                    requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                                }

                                // Because this block runs only when DrawAsActive is true, the
                                // border is ToolBorderMouseDown when the tool is also drawn
                                // pressed, and ToolBorderHighlight otherwise. Without MSColors the
                                // XP highlight border is used.
                                if ((((AppearancePropFlags.BorderColor) & requestedProps)) != 0)
                                {
                                    // Toolbar colors
                                    if (null != phaseInfo.Manager.MSColors)
                                    {
                                        if (phaseInfo.DrawAsActive && phaseInfo.DrawAsPressed)
                                            appearance.BorderColor = phaseInfo.Manager.MSColors.ToolBorderMouseDown;
                                        else if (phaseInfo.DrawAsActive)
                                            appearance.BorderColor = phaseInfo.Manager.MSColors.ToolBorderHighlight;
                                        else
                                            appearance.BorderColor = phaseInfo.Manager.MSColors.ToolBorder;
                                    }
                                    else
                                    {
                                        // Use the BorderMouseOver color in all phases.
                                        //
                                        appearance.BorderColor = Infragistics.Shared.XPItemColor.HighlightBorder;
                                    }

                                    requestedProps &= ~AppearancePropFlags.BorderColor;
                                }
                            }
                            else if (onMenu)
                            {
                                // This branch is reached only for the Office2000 style, since
                                // non-Office2000 styles take the branch above. It gives the
                                // classic solid selected menu item: system highlight behind
                                // highlight text.
                                if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0)
                                {
                                    appearance.BackColor = SystemColors.Highlight;
                                    requestedProps &= ~AppearancePropFlags.BackColor;
                                }

                                if ((((AppearancePropFlags.ForeColor) & requestedProps)) != 0)
                                {
                                    appearance.ForeColor = SystemColors.HighlightText;
                                    requestedProps &= ~AppearancePropFlags.ForeColor;
                                }

                                if ((((AppearancePropFlags.BackGradientStyle) & requestedProps)) != 0)
                                {
                                    appearance.BackGradientStyle = GradientStyle.None;
                                    requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                                }
                            }
                        }

                        #endregion // Active Settings
                        break;
                    }
                // ToolOwner defaults come from the container. The fore color depends on enabled
                // state and on whether the tool is on the main menu bar, and toolbar and
                // ribbon-group tools get a see-through background.
                case AppearanceResolutionPhase.ToolOwner:
                    {
                        #region ToolOwner Settings

                        // MainMenuBar fonts were not resolving to menu fonts. Added OwnerIsToolbarInternal
                        // condition in there.
                        //
                        if (null != phaseInfo.Manager.MSColors
                            && (((AppearancePropFlags.ForeColor) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                        {
                            // The main menu bar has its own fore color set in MSColors. This flag
                            // picks between the MainMenuTool and Tool variants in each branch
                            // below.
                            bool isInMainMenuBar = this.OwnerIsToolbarInternal &&
                                this.OwningToolbarInternal.IsMainMenuBarInternal;

                            // The order of checks matters here. Disabled wins over everything;
                            // then active and pressed; then active only; then normal. For example,
                            // a disabled tool that is hovered still gets the disabled color.
                            if (!this.EnabledResolved)
                                appearance.ForeColor = isInMainMenuBar ? phaseInfo.Manager.MSColors.MainMenuToolDisabledForecolor
                                    : phaseInfo.Manager.MSColors.ToolDisabledForecolor;
                            else if (phaseInfo.DrawAsActive && phaseInfo.DrawAsPressed)
                                appearance.ForeColor = isInMainMenuBar ? phaseInfo.Manager.MSColors.MainMenuToolHighlightPressedForecolor
                                    : phaseInfo.Manager.MSColors.ToolHighlightPressedForecolor;
                            else if (phaseInfo.DrawAsActive)
                                appearance.ForeColor = isInMainMenuBar ? phaseInfo.Manager.MSColors.MainMenuToolHighlightForecolor
                                    : phaseInfo.Manager.MSColors.ToolHighlightForecolor;
                            else
                                appearance.ForeColor = isInMainMenuBar ? phaseInfo.Manager.MSColors.MainMenuToolForecolor
                                    : phaseInfo.Manager.MSColors.ToolForecolor;

                            requestedProps &= ~AppearancePropFlags.ForeColor;
                        }

                        // The rest only applies if we are not on a menu
                        //
                        if (onMenu)
                            break;

                        // Toolbar and ribbon-group tools get a transparent, unhatched, imageless
                        // background, so the owner's background shows behind them unless a higher
                        // level already set these. None of these checks use HasPropertyBeenSet.
                        if (null != phaseInfo.ToolbarSettingsBase ||
                            phaseInfo.OwnerSettings is RibbonGroupSettings)
                        {
                            #region Add-in UI/Others

                            if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0)
                            {
                                appearance.BackColor = Color.Transparent;
                                requestedProps &= ~AppearancePropFlags.BackColor;
                            }

                            if ((((AppearancePropFlags.BackGradientStyle) & requestedProps)) != 0)
                            {
                                appearance.BackGradientStyle = GradientStyle.None;
                                requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                            }

                            if ((((AppearancePropFlags.BackHatchStyle) & requestedProps)) != 0)
                            {
                                appearance.BackHatchStyle = BackHatchStyle.None;
                                requestedProps &= ~AppearancePropFlags.BackHatchStyle;
                            }

                            if ((((AppearancePropFlags.ImageBackground) & requestedProps)) != 0)
                            {
                                appearance.ImageBackground = null;
                                requestedProps &= ~AppearancePropFlags.ImageBackground;
                            }

                            if ((((AppearancePropFlags.ImageBackgroundDisabled) & requestedProps)) != 0)
                            {
                                appearance.ImageBackgroundDisabled = null;
                                requestedProps &= ~AppearancePropFlags.ImageBackgroundDisabled;
                            }

                            #endregion // Add-in UI/Others
                        }

                        #endregion // ToolOwner Settings
                        break;
                    }
                // Final is the catch-all. Any property still requested and unset gets a fixed
                // default here, and a few props are then cleared to be resolved later by the
                // tool's UI element.
                case AppearanceResolutionPhase.Final:
                    {
                        if ((((AppearancePropFlags.BackColor) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                        {
                            // The menu back color has an order of fallbacks. The Office XP style
                            // wins; then the MSColors dropped-menu color; then system Highlight or
                            // Control depending on active state. Non-menu tools use the tool's own
                            // DefaultBackColor.
                            if (onMenu)
                            {
                                // Give preference to Office XP colors. JAS.
                                if (phaseInfo.Manager.StyleResolved == ToolbarStyle.OfficeXP)
                                    appearance.BackColor = Infragistics.Shared.XPItemColor.MenuDroppedBackColor;
                                else if (null != phaseInfo.Manager.MSColors)
                                    appearance.BackColor = phaseInfo.Manager.MSColors.MenuDroppedBackColor;
                                else if (phaseInfo.DrawAsActive)
                                    appearance.BackColor = SystemColors.Highlight;
                                else
                                    appearance.BackColor = SystemColors.Control;
                            }
                            else
                                appearance.BackColor = this.DefaultBackColor;

                            requestedProps &= ~AppearancePropFlags.BackColor;
                        }

                        if ((((AppearancePropFlags.ForeColor) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                        {
                            // HighlightText is used only for an active Office2000 menu item, to
                            // match the Highlight back color that the Tool phase gives such items.
                            // Every other case uses the tool's DefaultForeColor.
                            if (onMenu
                                && phaseInfo.Manager.StyleResolved == ToolbarStyle.Office2000
                                && phaseInfo.DrawAsActive)
                                appearance.ForeColor = SystemColors.HighlightText;
                            else
                                appearance.ForeColor = this.DefaultForeColor;

                            requestedProps &= ~AppearancePropFlags.ForeColor;
                        }

                        if ((((AppearancePropFlags.BorderColor) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                        {
                            // Without MSColors the border falls back to the manager's default fore
                            // color, not to a system color.
                            if (null != phaseInfo.Manager.MSColors)
                                appearance.BorderColor = phaseInfo.Manager.MSColors.ToolBorder;
                            else
                                appearance.BorderColor = phaseInfo.Manager.DefaultForeColor;

                            requestedProps &= ~AppearancePropFlags.BorderColor;
                        }

                        // The image default is centered both ways, and the text default is
                        // vertically centered. Horizontal text alignment is Left for menu items
                        // and DefaultTextHAlign for other tools.
                        if ((((AppearancePropFlags.ImageHAlign) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
                        {
                            appearance.ImageHAlign = HAlign.Center;
                            requestedProps &= ~AppearancePropFlags.ImageHAlign;
                        }

                        if ((((AppearancePropFlags.ImageVAlign) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
                        {
                            appearance.ImageVAlign = VAlign.Middle;
                            requestedProps &= ~AppearancePropFlags.ImageVAlign;
                        }

                        if ((((AppearancePropFlags.TextHAlign) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
                        {
                            // Added onMenu check so we could be sure we got the
                            // left text alignment for the menu items
                            //
                            if (onMenu)
                                appearance.TextHAlign = HAlign.Left;
                            else
                                appearance.TextHAlign = this.DefaultTextHAlign;

                            requestedProps &= ~AppearancePropFlags.TextHAlign;
                        }

                        if ((((AppearancePropFlags.TextVAlign) & requestedProps)) != 0
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
                        {
                            appearance.TextVAlign = VAlign.Middle;
                            requestedProps &= ~AppearancePropFlags.TextVAlign;
                        }

                        #region ThemedElementAlpha

                        // Set the default alpha of the combo box edit area to Alpha.UseAlphaLevel.
                        //
                        if (phaseInfo.EditArea && this.UnderlyingTool is ComboBoxTool
                            && !appearance.HasPropertyBeenSet(AppearancePropFlags.ThemedElementAlpha)
                            && (((AppearancePropFlags.ThemedElementAlpha)) & requestedProps) != 0)
                        {
                            // This applies only to a combo box edit area where the themed alpha is
                            // still requested and unset. UnderlyingTool is tested, so a tool that
                            // mirrors a ComboBoxTool qualifies too.
                            appearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
                            requestedProps &= ~AppearancePropFlags.ThemedElementAlpha;
                        }

                        #endregion // ThemedElementAlpha

                        #region Office2007 Changes

                        // Update the font so that the property can be used for notification purposes.
                        //
                        if (onMenu && this.FormattedDescriptionOnMenuResolved != null &&
                            ((long)requestedProps & (long)AppearancePropFlags.FontData) != 0)
                        {
                            // A menu tool with a resolved formatted description gets a bold font
                            // here, and the FontData bit is cleared. The FontData bit is also in
                            // propsToClear below, so it ends up cleared whether or not this branch
                            // ran.
                            appearance.FontData.Bold = DefaultableBoolean.True;
                            requestedProps &= ~AppearancePropFlags.FontData;
                        }

                        #endregion // Office2007 Changes

                        // reset any requested props which need to be resolved by the ui element
                        // Generally these are images that need to be resolved relative to the
                        // rect of an individual tool rect so we have to defer that to the
                        // tool's UIElement itself.
                        const AppearancePropFlags propsToClear =
                            AppearancePropFlags.Image |
                            AppearancePropFlags.FontData |
                            AppearancePropFlags.ImageBackgroundStyle |
                            AppearancePropFlags.ImageBackgroundOrigin |
                            AppearancePropFlags.ImageBackgroundStretchMargins |
                            AppearancePropFlags.ImageBackgroundAlpha;

                        // After this, requestedProps no longer asks for these image and font
                        // props. Callers see them as handled, and the UI element resolves them
                        // against its own rectangle.
                        requestedProps &= ~propsToClear;
                        break;
                    }
            }
        }

        // JM 10-19-02 Added this method to resolve basic editor appearances
        //
        //JJD 1/22/02
        // made virtual and protected.
        //
        protected internal virtual bool ResolveEditorAppearance(ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps, Infragistics.Win.EmbeddableEditorArea area,
            bool hotTracking, string customArea)
        {
            // The base class only worries about the editor area/button cases
            switch (area)
            {
                // Display and DropDown areas are resolved through the tool's normal appearance
                // resolution. The first argument is true only for the drop-down area, and
                // IsActiveTool gives the active state.
                case EmbeddableEditorArea.Display:
                case EmbeddableEditorArea.DropDown:
                    ResolveAppearance(area == EmbeddableEditorArea.DropDown,
                                      ref appearance,
                                      ref requestedProps,
                                      this.IsActiveTool,
                                      false); //always use normal appearance

                    // Returning true tells the caller the area was handled. Any other area returns
                    // false so the caller's default resolution runs.
                    return true;
            }

            // let the default behavior continue
            return false;

        }

        /// <summary>
        /// This forwards to the shared props and passes this tool's ExtraSharedPropsCount, so the
        /// shared props store sees the index together with the slot count this tool type declares.
        /// </summary>
        protected void SetExtraSharedProps(object extraSharedProps, int extraSharedPropsIndex)
        {
            this.SharedProps.SetExtraSharedProps(extraSharedProps, extraSharedPropsIndex, this.ExtraSharedPropsCount);
        }

        #region Sorted support

        /// <summary>
        /// Stores, once per underlying tool, the owner's lowercase interned key, whether the owner
        /// is a popup menu, and the underlying tool's occurrence number in the owner's Tools
        /// collection.
        /// </summary>
        private void CacheInstanceIDInfo()
        {
            // if we have already done this exit
            if (this.underlyingToolOwnerKey != null)
                return;

            // Caching is skipped when there is no underlying tool, when it is a root tool, or when
            // it has no instance props. In these cases the key stays null, so a later call tries
            // again.
            if (null == this.underlyingTool || this.underlyingTool.IsRootTool || null == this.underlyingTool.InstanceProps)
                return;

            object owner = this.underlyingTool.ParentCollectionOwner;

            // Only an UltraToolbar or a PopupMenuTool owner is supported. Any other owner leaves
            // all three cached fields unchanged.
            if (!(owner is UltraToolbar) && !(owner is PopupMenuTool))
                return;

            // Both branches read the same interface key. They differ only in which Tools
            // collection is cast out for the occurrence lookup.
            this.underlyingToolOwnerIsMenu = owner is PopupMenuTool;

            ToolsCollection tools;

            if (this.underlyingToolOwnerIsMenu)
            {
                this.underlyingToolOwnerKey = ((Infragistics.Shared.IKeyedSubObjectEx)owner).KeyLowercaseInterned;
                tools = ((PopupMenuTool)owner).Tools;
            }
            else
            {
                this.underlyingToolOwnerKey = ((Infragistics.Shared.IKeyedSubObjectEx)owner).KeyLowercaseInterned;
                tools = ((UltraToolbar)owner).Tools;
            }

            // The occurrence number tells apart repeated instances of the same tool within one
            // owner. For example, the second copy of a tool on a toolbar gets the number
            // GetOccurrenceNumber returns for that instance.
            this.underlyingToolOwnerOccurrence = tools.GetOccurrenceNumber(this.underlyingTool);
        }

        #endregion // Sorted support

        #region EnsureInstancePropsIsUniqueInParent

        // Added EnsureInstancePropsIsUniqueInParent methdod on the ToolBase takes care of ensuring that the instance
        // propsRecords are unique in the parent collection.
        //
        [System.Diagnostics.Conditional("DEBUG")]
        private void EnsureInstancePropsIsUniqueInParent()
        {
            // The Conditional("DEBUG") attribute means calls to this method are compiled only in
            // DEBUG builds. A tool with no parent collection returns at once.
            if (null == this.ParentCollection)
                return;

            foreach (ToolBase tool in this.ParentCollection)
            {
                if (tool == this)
                    continue;

                bool debug = tool.HasInstanceProps;
            }
        }

        #endregion // EnsureInstancePropsIsUniqueInParent

        #region GetOwnerElement

        /// <summary>
        /// Finds the UI element that hosts this tool, chosen by owner kind: toolbar, popup menu,
        /// ribbon group or application menu area. It returns null when there is no manager or no
        /// owner kind matches.
        /// </summary>
        private UIElement GetOwnerElement()
        {
            UltraToolbarsManager manager = this.ToolbarsManager;

            if (null == manager)
                return null;

            UIElement ownerElement = null;

            if (this.OwnerIsToolbarInternal)
            {
                // A special tool on a floating toolbar takes the floating window's UIElement. If
                // the manager has no floating window for that toolbar, the result stays null.
                if (this.IsSpecialTool &&
                    this.OwningToolbarInternal.IsFloating)
                {
                    FloatingToolbarWindowBase floatingWindow =
                        manager.GetFloatingWindow(this.OwningToolbarInternal as UltraToolbar);

                    if (floatingWindow != null)
                        ownerElement = floatingWindow.UIElement;
                }
                else
                {
                    // A docked or non-special toolbar tool asks the manager for the element of the
                    // toolbar's own UIElementType tied to this owner.
                    ownerElement = manager.GetUIElement(this.OwningToolbarInternal.UIElementType, this.OwnerInternal);
                }
            }
            else if (OwnerIsMenuInternal)
            {
                ownerElement = manager.GetUIElement(typeof(PopupMenuItemAreaUIElement), this.OwnerInternal);
            }
            else if (OwnerIsRibbonGroup)
            {
                ownerElement = manager.GetUIElement(typeof(RibbonGroupUIElement), this.OwnerInternal);
            }
            else if (OwnerIsApplicationMenuArea)
            {
                ownerElement = manager.GetUIElement(typeof(MenuItemAreaUIElement), this.OwnerInternal);
            }

            // The element is null when no branch matched or the manager lookup found nothing.
            // Callers must allow for that.
            return ownerElement;
        }

        #endregion // GetOwnerElement

        /// <summary>
        /// Subscribes to the underlying tool's property changes and fills the instance ID cache.
        /// UnhookUnderlyingTool removes the same handler, so hook and unhook must be called in
        /// pairs to avoid a lingering subscription.
        /// </summary>
        private void HookUnderlyingTool()
        {
            if (null == this.underlyingTool)
                return;

            this.underlyingTool.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            this.CacheInstanceIDInfo();
        }

        private void ResolveToolLevelAppearanceHelper(AppearanceResolutionPhase phase,
            ref AppearanceData appearance, ref AppearancePropFlags requestedProps,
            bool largeImages, bool onMenu, bool onRibbonGroup)
        {
            // Merges appearances in four passes, each skipped once requestedProps is empty:
            // instance props for the given level (menu, toolbar item or ribbon group), shared
            // props for that level, instance props with no level, and shared props with no level.
            // For example, if the instance menu appearance lacks BackColor but the shared menu
            // appearance has it, the shared menu value wins over any instance generic value.
            // onToolbarItem is true only when the tool is neither on a menu nor in a ribbon group.
            // With largeImages true, the method then recurses once with largeImages false, so
            // small-image appearances fill any props that are still missing.
            bool onToolbarItem = !onMenu && !onRibbonGroup;

            // JJD 1/21/02
            // the InstanceProps will serve as the caption manager during
            // deserialization until after the toolbar is connected to the
            // its manager
            //
            if (null != this.InstanceProps && requestedProps != 0)
                this.InstanceProps.MergeAppearance(phase,
                    ref appearance, ref requestedProps, largeImages, onMenu, onToolbarItem, onRibbonGroup);

            // JJD 1/21/02
            // now do the shared props level
            //
            if (requestedProps != 0)
                this.SharedProps.MergeAppearance(phase,
                    ref appearance, ref requestedProps, largeImages, onMenu, onToolbarItem, onRibbonGroup);

            // JJD 1/21/02
            // now do the instance props level
            //
            if (null != this.InstanceProps && requestedProps != 0)
                this.InstanceProps.MergeAppearance(phase,
                    ref appearance, ref requestedProps, largeImages, false, false, false);

            // JJD 1/21/02
            // now do the shared props level - now pass false for onMenu/onToolbarItem/onRibbonGroup params
            // now pass false for onMenu param since we have alreay done the level resolution
            // only for the large/small icon passed in
            //
            if (requestedProps != 0)
                this.SharedProps.MergeAppearance(phase,
                    ref appearance, ref requestedProps, largeImages, false, false, false);

            // SSP 2/27/02
            // Since we process large image in the the smallimage loop, process the small image
            // in the large image loop as well. That way the appearance info in the small image
            // gets resolved to large image phases.
            //
            if (largeImages && requestedProps != 0)
                ResolveToolLevelAppearanceHelper(phase, ref appearance, ref requestedProps,
                    false, onMenu, onRibbonGroup);
        }

        #region UnhookUnderlyingTool

        /// <summary>
        /// Reverses HookUnderlyingTool and detaches this tool from the underlying tool. It does
        /// nothing if no underlying tool is set.
        /// </summary>
        private void UnhookUnderlyingTool()
        {
            if (null == this.underlyingTool)
                return;

            // A tool whose contained control is shared is first taken off the manager's shared
            // contained-control list. This is done while underlyingTool is still set.
            if (this.underlyingTool.IsControlContainer && this.underlyingTool.IsContainedControlShared)
            {
                // This will remove the tool from the manager's shared contained control
                // tool list
                //
                this.SetToolWithContainedControl(false, null);
            }

            // The handler removed here must be the same SubObjectPropChangeHandler that
            // HookUnderlyingTool added.
            this.underlyingTool.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

            // Don't destory instance props specific to this tool when it is being removed.
            //
            if (this.underlyingTool.instanceProps == this.instanceProps)
                this.InternalSetInstanceProps(null);

            // Clearing the reference last lets the earlier steps still reach the underlying tool.
            // The instance props check just above runs while it is still set: if both tools point
            // to the same instance props object, this tool's reference is cleared.
            this.underlyingTool = null;
        }
        #endregion // UnhookUnderlyingTool
    }

    #endregion // ToolBase Class
}
