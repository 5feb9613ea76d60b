/*
 * Holds the Ribbon's internal and private workings for appearance resolution, keyboard focus, tab
 * selection, consistency checks and scrolling items into view. The Resolve*Appearance methods fill
 * an AppearanceData in layers: an application-style role and the control's own settings, in the
 * order the toolbars manager's resolution order gives, then style defaults. Each layer clears the
 * bits of requestedProps it has resolved. Focus moves through the itemWithFocus field, and
 * SetNestedItemWithFocus hands grouped items to their tab or group. Tab selection updates
 * selectedTab and raises the before/after events, while the BringIntoView overloads turn clipped
 * element or layout rectangles into pager scroll positions.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A class that provides for implementation of a ribbon UI similar to the one provided in Microsoft Office 2007 applications.
    /// </summary>
    public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
    {
        #region Private Methods

        #region ResolveQatBottomAreaAppearance

        /// <summary>
        /// Resolves the QAT bottom area appearance. requestedProps is the set of properties still
        /// unresolved: every source below may only fill bits still present, and it clears each bit
        /// it fills, so later sources never override earlier ones for the same property.
        /// </summary>
        internal void ResolveQatBottomAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// get the resolution order
			//
			ResolutionOrderInfo order = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			// Where the style role is applied, before or after the control settings, decides
			// whether the application style or the control's own QAT bottom-area appearance takes
			// precedence.
			if ( order.UseStyleBefore )
			{
				// GetRole can return null when there is no role for this area, so each use is
				// null-checked.
				UIRole RibbonRole = StyleUtils.GetRole( this.ToolbarsManager, StyleUtils.Role.QuickAccessToolbarBottom );

				if ( null!= RibbonRole )
					RibbonRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );
			}
		
			if ( order.UseControlInfo )
			{
				this.QuickAccessToolbar.Settings.MergeAppearance( QuickAccessToolbarSettings.AppearanceIds.BottomArea, ref appearance, ref requestedProps );
			}

			if ( order.UseStyleAfter )
			{
				UIRole RibbonRole = StyleUtils.GetRole( this.ToolbarsManager, StyleUtils.Role.QuickAccessToolbarBottom );

				if ( null!= RibbonRole )
					RibbonRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );
			}

			// Fallback defaults by resolved style. Each one is written only when its bit is still
			// requested and the property has not been set, and the bit is then cleared so callers
			// see it as resolved.
			switch ( this.ToolbarsManager.StyleResolved )
			{
				case ToolbarStyle.Office2007:
					// Office2007 paints a vertical gradient from the color table's dark QAT color
					// (BackColor) to its light one (BackColor2).
					if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						appearance.BackColor = Office2007ColorTable.Colors.RibbonQATBottomBackColorGradientDark;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
					{
						appearance.BackColor2 = Office2007ColorTable.Colors.RibbonQATBottomBackColorGradientLight;
						requestedProps &= ~AppearancePropFlags.BackColor2;
					}

					if ( ( requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
					{
						appearance.BackGradientStyle = GradientStyle.Vertical;
						requestedProps &= ~AppearancePropFlags.BackGradientStyle;
					}


					if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					{
						appearance.BorderColor = Office2007ColorTable.Colors.RibbonQATBottomBorderColor;
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}

      			    // Both border colors get the same value, so no border gradient is visible.
      			    if ( ( requestedProps & AppearancePropFlags.BorderColor2) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor2))
					{
						appearance.BorderColor2 = Office2007ColorTable.Colors.RibbonQATBottomBorderColor;
						requestedProps &= ~AppearancePropFlags.BorderColor2;
					}
					break;

				// Office2003 and VisualStudio2005 use the manager's MSColors gradient, running
				// light to dark, the reverse of the Office2007 order.
				case ToolbarStyle.Office2003:
				case ToolbarStyle.VisualStudio2005:

					if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						appearance.BackColor = this.MSColors.ToolbarGradientLight;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
					{
						appearance.BackColor2 = this.MSColors.ToolbarGradientDark;
						requestedProps &= ~AppearancePropFlags.BackColor2;
					}

					if ( ( requestedProps & AppearancePropFlags.BackGradientStyle ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle ) )
					{
						appearance.BackGradientStyle = GradientStyle.Vertical;
						requestedProps &= ~AppearancePropFlags.BackGradientStyle;
					}


					if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					{
						// The border color is the only difference between these two styles:
						// Office2003 reuses the dark gradient color, while VisualStudio2005 uses
						// the popup menu border color.
						Color color = ( this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2003 ) ? 
							this.MSColors.ToolbarGradientDark : this.MSColors.PopupMenuBorder;

						appearance.BorderColor = color;
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}
					break;

				// Flat styles: one color is used for both back and border. OfficeXP lightens the
				// manager's default back color and Office2000 uses it unchanged. BackColor2 and
				// the gradient style are not set here, so they stay requested.
				case ToolbarStyle.Office2000:
				case ToolbarStyle.OfficeXP:

					Color linkZoneColor = this.ToolbarsManager.StyleResolved == ToolbarStyle.OfficeXP ?
						UltraToolbarsManager.LightenColor( this.ToolbarsManager.DefaultBackColor ) :
						this.ToolbarsManager.DefaultBackColor;

					if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						appearance.BackColor = linkZoneColor;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					{
						appearance.BorderColor = linkZoneColor;
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}
					break;

			}
        }
        #endregion //ResolveQatBottomAreaAppearance

        #region ResolveRibbonAreaAppearance

        /// <summary>
        /// Resolves the whole ribbon area, merging the Ribbon role and RibbonAreaAppearance in
        /// resolution order, then forcing any still-requested BackColor to transparent.
        /// </summary>
        internal void ResolveRibbonAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// get the resolution order
			//
			ResolutionOrderInfo OrderInfo = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			// The out parameter replaces the order read on the line above, so the before/after
			// decisions use the order returned together with the Ribbon role.
			UIRole RibbonRole = StyleUtils.GetRole( this.ToolbarsManager, StyleUtils.Role.Ribbon, out OrderInfo );

			if ( OrderInfo.UseStyleBefore )
			{
				if ( null!= RibbonRole )
					RibbonRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );
			}
		
			// Control-level settings are merged only when a ribbon area appearance exists.
			if ( OrderInfo.UseControlInfo && this.HasRibbonAreaAppearance )
				this.RibbonAreaAppearance.MergeData( ref appearance, ref requestedProps );

			if ( OrderInfo.UseStyleAfter )
			{
				if ( null!= RibbonRole )
					RibbonRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );
			}

			// Let the UIElement take care of the background color.
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				// Any BackColor still requested after all layers becomes transparent so the
				// element paints its own background. XOR is used to clear the bit, which is only
				// correct because the if has just proved the bit is set.
				appearance.BackColor = Color.Transparent;
				requestedProps = requestedProps ^ AppearancePropFlags.BackColor;
			}
        }
        #endregion //ResolveRibbonAreaAppearance

        #region ResolveTabAreaAppearance

        /// <summary>
        /// Same layering as the ribbon area, but with the tab item area role and TabAreaAppearance.
        /// </summary>
        internal void ResolveTabAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// get the resolution order
			//
			ResolutionOrderInfo OrderInfo = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			UIRole uir = StyleUtils.GetRole( this.ToolbarsManager, StyleUtils.Role.RibbonTabItemArea, out OrderInfo );

			if ( OrderInfo.UseStyleBefore )
			{
				if ( null != uir )
				uir.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );
			}
		
			if ( OrderInfo.UseControlInfo && this.HasTabAreaAppearance )
				this.TabAreaAppearance.MergeData( ref appearance, ref requestedProps );

			if ( OrderInfo.UseStyleAfter )
			{
				if ( null != uir )
				uir.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );
			}

			// Unlike the ribbon area, the transparent default applies only when no layer has set
			// BackColor. A back color set by a role or TabAreaAppearance is kept.
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = Color.Transparent;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
        }
        #endregion //ResolveTabAreaAppearance

        #region ResolveTabHeaderAreaAppearance

        /// <summary>
        /// No role or control appearance applies to the tab header area. Only a requested BackColor
        /// is answered, with Transparent, and all other bits are left for the caller.
        /// </summary>
        internal void ResolveTabHeaderAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			// Let the UIElement take care of the background color.
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = Color.Transparent;
				requestedProps ^= AppearancePropFlags.BackColor;
			}
		}
        #endregion //ResolveTabHeaderAreaAppearance

        #region SetItemWithFocus

        /// <summary>
        /// The field is switched before either item is notified, so during Deactivate and Activate
        /// itemWithFocus already refers to the new item. Null clears focus. Passing the current
        /// item deactivates it and then activates it again.
        /// </summary>
        internal void SetItemWithFocus(RibbonItem newItemWithFocus)
        {
			RibbonItem oldItemWithFocus = this.itemWithFocus;
			this.itemWithFocus = newItemWithFocus;

			if ( null != oldItemWithFocus )
			{
				oldItemWithFocus.Deactivate();
				oldItemWithFocus.Invalidate();
			}
            
            if (this.itemWithFocus != null)
            {
                this.itemWithFocus.Activate();
				this.itemWithFocus.Invalidate();
            }
        }
        #endregion //SetItemWithFocus

        #region SetNestedItemWithFocus

        /// <summary>
        /// Routes a focus request to whoever owns the item. Top-level items are focused directly,
        /// drop-down buttons go to their group's tab, and group tools and dialog box launchers go
        /// to their RibbonGroup. newItemWithFocus must not be null, because its ItemType is read at
        /// once.
        /// </summary>
        internal void SetNestedItemWithFocus(RibbonItem newItemWithFocus, bool bringIntoView)
        {
            RibbonGroup group = null;

            switch (newItemWithFocus.ItemType)
            {
                case RibbonItemType.ApplicationMenu:
                case RibbonItemType.QatTool:
                case RibbonItemType.SystemMenu:
                case RibbonItemType.TabItem:
                case RibbonItemType.TabItemToolbarTool:
                    this.SetItemWithFocus(newItemWithFocus);
                    return;

                // The Context of a group drop-down button is cast, not tested, so it must be a
                // RibbonGroup.
                case RibbonItemType.RibbonGroupDropDownButton:
                    ((RibbonGroup)newItemWithFocus.Context).Tab.SetNestedItemWithFocus(newItemWithFocus, bringIntoView);
                    return;

                case RibbonItemType.RibbonTool:
                    ToolBase tool = newItemWithFocus.Context as ToolBase;

                    // A tool that is missing or not owned by a ribbon group has no group to route
                    // through, so it is focused on the ribbon itself.
                    if (tool == null || !tool.OwnerIsRibbonGroup)
                    {
                        this.SetItemWithFocus(newItemWithFocus);
                        return;
                    }
                    else
                    {
                        group = tool.OwningRibbonGroup;
                    }
                    break;

                case RibbonItemType.RibbonGroupDialogBoxLauncher:
                    group = newItemWithFocus.Context as RibbonGroup;
                    break;
            }

            // Reached with null for a launcher whose Context is not a RibbonGroup and for item
            // types not listed in the switch. These fall back to direct focus.
            if (group == null)
            {
                this.SetItemWithFocus(newItemWithFocus);
                return;
            }

            group.SetNestedItemWithFocus(newItemWithFocus, bringIntoView);
        }
        #endregion //SetNestedItemWithFocus

        #region SetSelectedTab

        /// <summary>
        /// Changes the selected tab
        /// </summary>
        /// <param name="tab">The new selected tab</param>
        /// <remarks>This methods fires the BeforeRibbonTabSelected and AfterRibbonTabSelected events.</remarks>
        internal void SetSelectedTab(RibbonTab tab, bool expandRibbonIfCollapsed)
        {
            this.SetSelectedTab(tab, expandRibbonIfCollapsed, false);
        }

        /// <summary>
        /// Selects a tab. When the ribbon is expanded, a tab popup is open or events are skipped,
        /// the tab manager makes the selection. When the ribbon is minimized with no popup, only
        /// the selectedTab field changes and the events are raised here.
        /// </summary>
        internal void SetSelectedTab(RibbonTab tab, bool expandRibbonIfCollapsed, bool forceSkipEvents)
        {
            // The previous flag value is saved and restored in the finally block, so a nested call
            // returns the flag to the outer call's value rather than to false.
            bool oldSettingSelectingTab = this.isSettingSelectingTab;
            this.isSettingSelectingTab = true;

            try
            {
                // The tab manager may decline the new tab, for example when its own selection
                // handling cancels it. selectedTab follows only when the manager's SelectedTabItem
                // really is the new tab.
                if (!this.IsMinimized || this.IsTabPopupOpen || forceSkipEvents)
                {
                    this.InitializeTabManagerSelectedTab(tab, forceSkipEvents);

                    if (tab == (RibbonTab)this.TabManager.SelectedTabItem)
                    {
                        this.selectedTab = tab;

                        // Dirtying the tab area's children makes it rebuild them with the new
                        // selection on the next verification.
                        UIElement ribbonTabAreaUIElement = this.GetRibbonElement(typeof(RibbonTabAreaUIElement));
                        if (ribbonTabAreaUIElement != null)
                            ribbonTabAreaUIElement.DirtyChildElements();
                    }
                }
                else if (this.selectedTab != tab)
                {
                    // Minimized path: the tab manager is not touched, and BeforeRibbonTabSelected
                    // is raised directly with the new tab.
                    UltraToolbarsManager manager = this.ToolbarsManager;
                    if (manager != null)
                    {
                        BeforeRibbonTabSelectedEventArgs beforeArgs = new BeforeRibbonTabSelectedEventArgs(tab);
                        manager.FireEvent(ToolbarEventIds.BeforeRibbonTabSelected, beforeArgs);

                        // With EnforceOffice2007Resolution set, a Cancel from the before event is
                        // ignored and the tab is selected anyway.
                        if (manager.EnforceOffice2007Resolution || beforeArgs.Cancel == false )
                        {
                            this.selectedTab = tab;

                            RibbonTabEventArgs afterArgs = new RibbonTabEventArgs(tab);
                            manager.FireEvent(ToolbarEventIds.AfterRibbonTabSelected, afterArgs);
                        }
                    }
                    else
                    {
                        // Without a toolbars manager no events can be raised, so the field is
                        // assigned directly.
                        this.selectedTab = tab;
                    }
                }

                // Expands a minimized ribbon through DropDown, but not while the tab menu agent is
                // already opening, which prevents starting a second drop-down.
                if (expandRibbonIfCollapsed && this.IsMinimized && this.CanExpandRibbon)
				{
					if (this.tabMenuAgent == null || this.tabMenuAgent.IsOpening == false )
						this.DropDown(); 
				}
            }
            finally
            {
                this.isSettingSelectingTab = oldSettingSelectingTab;
            }

            // Raised after the finally block on every call, including calls where the selection
            // was cancelled or did not change.
            this.NotifyPropChange(PropertyIds.SelectedTab);
        }

        /// <summary>
        /// Selects through the tab manager with events enabled. While customizing, the customize
        /// dialog is then told which tab is selected.
        /// </summary>
        internal void SelectTabViaDesigner(ITabItem tabItem)
        {
            this.InitializeTabManagerSelectedTab(tabItem, false);
            if (this.TabManager.SelectedTabItem != null && this.toolbarsManager != null && this.toolbarsManager.Customizing)
            {
                this.toolbarsManager.CustomizeDialog.OnTabClicked(this.SelectedTab);
            }
        }
        #endregion //SetSelectedTab   
     
        #region ToggleItemWithFocus

        /// <summary>
        /// With nothing focused, picks the first candidate available: the selected tab (ribbon
        /// expanded with visible tabs), the application menu, the caption system menu, a QAT tool,
        /// then a tab item toolbar tool. It returns whether one was found. With an item already
        /// focused, it clears focus and returns true.
        /// </summary>
        internal bool ToggleItemWithFocus()
        {
            if (this.itemWithFocus == null)
            {
                RibbonItem newItemWithFocus = null;

                if (!this.IsMinimized && this.Tabs.VisibleTabsCount > 0 && this.SelectedTab != null)
                    newItemWithFocus = new RibbonItem(RibbonItemType.TabItem, this.SelectedTab);

                if (newItemWithFocus == null)
                {
                    if (this.IsApplicationMenuVisible)
                        newItemWithFocus = new RibbonItem(RibbonItemType.ApplicationMenu, this);
                    else if (this.IsSystemMenuVisibleInCaption(true))
                        newItemWithFocus = new RibbonItem(RibbonItemType.SystemMenu, this);
                    else
                        newItemWithFocus = this.CreateQatItem(true, null, true, true);
                }

                // CreateQatItem yields null when the QAT is positioned outside its allowed
                // placement or has no tool to offer.
                if (newItemWithFocus == null)
                    newItemWithFocus = this.CreateTabItemToolbarItem(true, null);

                this.SetItemWithFocus(newItemWithFocus);

                return this.itemWithFocus != null;
            }
            else
            {
                this.SetItemWithFocus(null);
                return true;
            }
        }
        #endregion //ToggleItemWithFocus       

        #region VerifyContextualTabs
        /// <summary>
        /// Repairs the two-way links between contextual tab groups and tabs. The first pass drops
        /// tabs from a group when the tab has left the ribbon or now points to another group. The
        /// second pass clears or re-adds each tab's group link.
        /// </summary>
        internal void VerifyContextualTabs()
        {
            // Verify the tabs in the tab collections.
            //
            for (int i = 0; i < this.ContextualTabGroups.Count; i++)
            {
                ContextualTabGroup group = this.ContextualTabGroups[i];

                // If the group has already been removed from the collection or if it shows
                // tabs that are no longer from this ribbon, remove the tab from the collection.
                //
                for (int j = group.Tabs.Count - 1; j >= 0; j--)
                {
                    RibbonTab checkTab = group.Tabs[j];

                    // Index below zero means the tab is no longer in a collection. The loop runs
                    // from the end so that RemoveAt does not shift entries not yet visited.
                    if (checkTab.Index < 0 || checkTab.ContextualTabGroup != group)
                        group.Tabs.RemoveAt(j);
                }
            }

            // Verify the contextual tab group collection and any referenced objects.
            //
            for (int i = 0; i < this.Tabs.Count; i++)
            {
                RibbonTab tab = this.Tabs[i];

                // For each tab with a group: a group that has left the collection or belongs to
                // another ribbon is unlinked. Otherwise, a ContextualTabGroupIndex below zero
                // means the group's Tabs list has lost the tab, so it is added back.
                if (tab.ContextualTabGroup == null)
                    continue;

                // If the group has already been removed from the collection or if it shows
                // tabs that are no longer from this ribbon, remove the group from the tab.
                //
                if (tab.ContextualTabGroup.Index < 0 || tab.ContextualTabGroup.Ribbon != this)
                    tab.ContextualTabGroup = null;

                // If the tab is shows as being part of a group but is no longer in the group's
                // tab collection, add it back.
                //
                else if (tab.ContextualTabGroupIndex < 0)
                    tab.ContextualTabGroup.Tabs.Add(tab);
            }
        }

        #endregion //VerifyContextualTabs

        #region VerifySelectedTab
        /// <summary>
        /// Replaces a selected tab that is missing, foreign, removed, disposed or hidden, and then
        /// assigns the result through the SelectedTab property.
        /// </summary>
        internal void VerifySelectedTab()
        {
            RibbonTab newSelectedTab = this.SelectedTab;

            if (this.SelectedTab == null ||
                this.SelectedTab.Ribbon != this ||
                this.SelectedTab.Index < 0 ||
                this.SelectedTab.Disposed )
            {
                // An invalid tab falls back to the first visible tab, or to null when no tab is
                // visible.
                if (this.Tabs.VisibleTabsCount > 0)
                    newSelectedTab = (RibbonTab)this.TabManager.FirstVisibleTabItem;
                else
                    newSelectedTab = null;
            }
            else if (!this.SelectedTab.VisibleResolved)
            {
                // In design mode a hidden selected tab moves to a neighbour: the next visible tab,
                // or the previous one when there is no next tab or the next tab is the designer's
                // add tab. At run time the first visible tab is used.
                if (this.IsDesignMode)
                {
                    newSelectedTab = (RibbonTab)this.TabManager.GetNextVisibleTabItem(this.SelectedTab, false);

                    if (newSelectedTab == null || newSelectedTab == this.DesignerAddTab)
                        newSelectedTab = (RibbonTab)this.TabManager.GetPreviousVisibleTabItem(this.SelectedTab, false);
                }
                else
                {
                    newSelectedTab = (RibbonTab)this.TabManager.FirstVisibleTabItem;
                }
            }

            // The designer add tab is never left selected.
            if (newSelectedTab == this.DesignerAddTab)
                newSelectedTab = null;

            this.SelectedTab = newSelectedTab;
        }
        #endregion //VerifySelectedTab

        #region Private Helpers

        #region BringIntoView

        /// <summary>
        /// Checks run in a fixed order and only the first failure is reported. With
        /// canThrowExceptions false, any failure silently returns without scrolling.
        /// </summary>
        private void BringIntoView(RibbonGroup group, bool canThrowExceptions)
        {
            Exception exception = null;

            if (group == null)
                exception = new ArgumentNullException("group");
			else if (group.Ribbon != this)
				exception = new ArgumentException(SR.GetString("Ribbon_SpecifiedItemDoesNotBelongToRibbon"));
			else if (!group.Visible)
				exception = new ArgumentException(SR.GetString("Ribbon_SpecifiedGroupIsHidden"));
			else if (!this.VisibleResolved)
				exception = new InvalidOperationException(SR.GetString("Ribbon_MustBeVisible"));
			else if (group.Tab == null || !group.Tab.VisibleResolved)
                exception = new ArgumentException(SR.GetString("Ribbon_TabIsHidden"));

            if (exception != null)
            {
                if (canThrowExceptions)
                    throw exception;
                else
                    return;
            }

            // A collapsed group shows only its drop-down button, so that button element is the one
            // scrolled into view.
            UIElement itemElement = group.Layout.IsCollapsed ? group.DropDownButtonUIElement : group.UIElement;
            RibbonLayoutItemBase layoutItem = group.Layout;

            this.BringIntoView(itemElement, layoutItem, group, null);
        }

        /// <summary>
        /// Same validation pattern as the group overload. No layout item is passed, and the shared
        /// overload looks one up when the tool has no UI element.
        /// </summary>
        private void BringIntoView(ToolBase tool, bool canThrowExceptions)
        {
            RibbonGroup group = tool != null ? tool.OwningRibbonGroup : null;
            Exception exception = null;

            if (tool == null)
                exception = new ArgumentNullException("tool");
			else if (group == null || group.Ribbon != this)
				exception = new ArgumentException(SR.GetString("Ribbon_SpecifiedItemDoesNotBelongToRibbon"));
			else if (!tool.VisibleResolved)
				exception = new ArgumentException(SR.GetString("Ribbon_ToolIsHidden"));
			else if (!this.VisibleResolved)
				exception = new InvalidOperationException(SR.GetString("Ribbon_MustBeVisible"));
            else if (!group.Visible)
                exception = new ArgumentException(SR.GetString("Ribbon_ContainingGroupIsHidden"));
			else if (group.Tab == null || !group.Tab.VisibleResolved)
                exception = new ArgumentException(SR.GetString("Ribbon_TabIsHidden"));

            if (exception != null)
            {
                if (canThrowExceptions)
                    throw exception;
                else
                    return;
            }

            UIElement itemElement = tool.UIElement;
            RibbonLayoutItemBase layoutItem = null;

            this.BringIntoView(itemElement, layoutItem, group, tool);
        }

        /// <summary>
        /// Scrolls the group area so the element or layout item shows, stores the result in the
        /// tab's ScrollPosition, and selects the tab and drops down the ribbon or group as needed.
        /// </summary>
        private void BringIntoView(UIElement itemElement, RibbonLayoutItemBase layoutItem, RibbonGroup group, ToolBase tool)
        {
            bool groupInCurrentTab = group.Tab == this.SelectedTab;
            // The current pager position is only meaningful for the selected tab. For any other
            // tab, scrolling starts from 0.
            int currentPagerPosition = groupInCurrentTab ? this.CurrentGroupAreaScrollPosition : 0;

            // Collapsed groups require a special layout so make sure the
            // item is visible in the expanded group.
            //
            this.Metrics.VerifyTabLayout(group.Tab, false);

            // If we don't have an UIElement to bring into view, try and get it from the collapsed group.
            // In order to walk the layout heirarchie we must be sure the layout is up to date based on
            // the current space that's available.
            //
            if (itemElement == null && tool != null)
            {
                // A collapsed group's tools are laid out in its group menu agent. Positions are
                // recalculated before the lookup so LastPosition reflects the current space.
                RibbonGroupLayoutItem groupLayout = group.Layout.IsCollapsed ? group.GroupMenuAgent.GroupLayout : group.Layout;

                groupLayout.CalculateItemPositions();

                layoutItem = groupLayout.FindToolLayoutItem(tool);
            }

            // The pager element is moved only when the group is on the selected tab. Otherwise
            // only the computed position is returned.
            int newPagerPosition = this.BringIntoView(itemElement, layoutItem, typeof(RibbonGroupAreaUIElement), null, currentPagerPosition, groupInCurrentTab);
            
            group.Tab.ScrollPosition = newPagerPosition;

            // This should not be happening if the tab is not selected and the group is in a popup.
            //
            if (group.Tab != this.SelectedTab && group.OwningPopupTool == null)
            {
                // Groups shown inside a popup tool do not switch the selected tab.
                this.SelectedTab = group.Tab;
            }

            // If the target tab is not currently selected we have to bring it into view...
            //
            if (group.Tab == this.SelectedTab)
            {
				// A minimized ribbon must drop down for the tab page to show. A collapsed group is
				// dropped down only for a tool target, and only when the tab page is in view.
				if ( this.IsMinimized )
					this.DropDown();

                // If the group or tool is in a collapsed group, drop that down so they're visible.
                //
                if (this.IsTabPageInView && group.Layout.IsCollapsed && tool != null)
                    group.DropDown();

            }
            else
            {
                // The group's tab is not selected (the group is in a popup), so the scroll
                // position stored above is reset to 0.
                group.Tab.ScrollPosition = 0;
            }
        }

        /// <summary>
        /// Returns the new pager position. With an element, the offset is how far its clipped edge
        /// sticks out. Example: rect X=300, Right=400, clip X=300, Right=360: the right edge is
        /// clipped, so the offset is 400-360=40. With clip X=330, the left edge is clipped, giving
        /// 300-330=-30. Equal widths return the position unchanged.
        /// </summary>
        private int BringIntoView(UIElement itemElement, RibbonLayoutItemBase layoutItem, Type contentElementType, object contentElementContext, int currentPagerPosition, bool updatePagerElement)
        {
            int offset = 0;

            if (itemElement != null)
            {
                Rectangle itemRect = itemElement.Rect;
                Rectangle itemClipRect = itemElement.ClipRect;

                // If the clip rect is the same as the element, it 
                // doesn't need to be moved...
                //
                if (itemClipRect.Width == itemRect.Width)
                    return currentPagerPosition;

                // See which edge is off the screen...
                //
                if (itemClipRect.X == itemRect.X)
                    offset = itemRect.Right - itemClipRect.Right;
                else
                    offset = itemRect.Left - itemClipRect.Left;
            }

            // The pager is found as an ancestor of the content element located by type and
            // context.
            UIElement pagerElement = this.ToolbarsManager.GetUIElement(contentElementType, contentElementContext);

            if (pagerElement != null)
            {
                // Child elements are verified first so the pager rectangles used below are
                // current.
                pagerElement.VerifyChildElements();

                RibbonPagerAreaUIElement pagerAreaUIElement = pagerElement.GetAncestor(typeof(RibbonPagerAreaUIElement)) as RibbonPagerAreaUIElement;

                if (pagerAreaUIElement != null)
                {
                    // If we didn't get an element rectangle, then see where the
                    // tool should be according to its layout.
                    //
                    if (offset == 0)
                    {
                        // Offset is still 0 only when no element was given, so the layout item's
                        // last rectangle is used and must exist. Example: group Left 50, pager
                        // Left 100, button extent 12 gives 50-100-12=-62. Group Right 700, pager
                        // Right 600 gives 100+12=112.
                        Rectangle groupRect = layoutItem.LastPosition;

                        if (groupRect.Left < pagerAreaUIElement.Rect.Left)
                            offset = groupRect.Left - pagerAreaUIElement.Rect.Left + -pagerAreaUIElement.ButtonExtentResolved;
                        else
                            offset = groupRect.Right - pagerAreaUIElement.Rect.Right + pagerAreaUIElement.ButtonExtentResolved;
                    }

                    // At position 0 the scroll buttons are not yet counted in the position, so
                    // their extent is added before the offset. Example: 0 + 12 + 40 = 52.
                    if (offset != 0)
                    {
                        // If the scroll position is still 0, compensate for the
                        // forward and backward buttons, including the initial gap.
                        //
                        if (currentPagerPosition == 0)
                            currentPagerPosition += pagerAreaUIElement.ButtonExtentResolved;

                        currentPagerPosition += offset;

                        // The pager is written, dirtied and re-verified only on request, but the
                        // computed position is returned either way.
                        if (updatePagerElement)
                        {
                            pagerAreaUIElement.Position = currentPagerPosition;
                            pagerAreaUIElement.DirtyChildElements();
                            pagerAreaUIElement.VerifyChildElements();
                        }
                    }
                }
            }

            return currentPagerPosition;
        }

        private void BringIntoView(RibbonTab tab, bool canThrowExceptions)
        {
            this.BringIntoView(tab, canThrowExceptions, false);
        }

        /// <summary>
        /// Scrolls the tab strip so the tab header shows, and optionally selects the tab and drops
        /// down a minimized ribbon.
        /// </summary>
        private void BringIntoView(RibbonTab tab, bool canThrowExceptions, bool selectTabAndDropDown)
        {
            Exception exception = null;

            if (tab == null)
                exception = new ArgumentNullException("tab");
			else if (tab.Ribbon != this)
				exception = new ArgumentException(SR.GetString("Ribbon_SpecifiedItemDoesNotBelongToRibbon"));
			else if (!tab.VisibleResolved)
				exception = new ArgumentException(SR.GetString("Ribbon_SpecifiedTabIsHidden"));
			else if (!this.VisibleResolved)
				exception = new InvalidOperationException(SR.GetString("Ribbon_MustBeVisible"));

            if (exception != null)
            {
                if (canThrowExceptions)
                    throw exception;
                else
                    return;
            }

            UIElement tabElement = this.TabManager.GetUIElement(tab);

            int offset = 0;
            bool tabElementVisible = true;

            // An unclipped tab (equal widths) skips the pager entirely. When the tab manager has
            // no element, the offset stays 0 and the position is computed from the tab widths
            // instead.
            if (tabElement != null)
            {
                Rectangle itemRect = tabElement.Rect;
                Rectangle itemClipRect = tabElement.ClipRect;

                // If the clip rect is the same as the element, it 
                // doesn't need to be moved...
                //
                if (itemClipRect.Width != itemRect.Width)
                {
                    // See which edge is off the screen...
                    //
                    if (itemClipRect.X == itemRect.X)
                        offset = itemRect.Right - itemClipRect.Right;
                    else
                        offset = itemRect.Left - itemClipRect.Left;
                }
                else
                    tabElementVisible = false;
            }

            if (tabElementVisible)
            {
                RibbonTabItemAreaUIElement tabItemAreaUIElement = this.GetRibbonElement(typeof(RibbonTabItemAreaUIElement)) as RibbonTabItemAreaUIElement;

                if (tabItemAreaUIElement != null)
                {
                    tabItemAreaUIElement.VerifyChildElements();

                    RibbonPagerAreaUIElement pagerAreaUIElement = tabItemAreaUIElement.GetAncestor(typeof(RibbonPagerAreaUIElement)) as RibbonPagerAreaUIElement;

                    if (pagerAreaUIElement != null)
                    {
                        if (offset != 0)
						{
                            // The same button-extent compensation as for the group area: at
                            // position 0 the buttons' extent is added before the offset.
                            if (pagerAreaUIElement.Position == 0)
                                pagerAreaUIElement.Position += pagerAreaUIElement.ButtonExtentResolved;

                            pagerAreaUIElement.Position = pagerAreaUIElement.Position + offset;
						}
                        else
                        {
                            // The position of the RibbonPagerAreaUIElement is based on TabHeaderPlacement which 
                            // it doesn't know about.  We really shouldn't need to set the position here since it would already
                            // be done by DirtyTabItem but just to be safe, we'll keep it to do it as well.
                            //
                            int tabsWidth = 0;

                            // Sums the widths plus spacing of the visible tabs before the target.
                            // Example: widths 60 and 80, spacing 4, give 148. If the position
                            // exceeds this, it becomes 148 so the tab starts the strip. Otherwise,
                            // with sum 400, pager width 300, tab width 70 and extent 12, it is
                            // 400-300+70+24=194.
                            IList visibleTabs = this.Tabs.VisibleTabs;
                            int tabSpacing = this.TabManager.InterTabSpacingResolved;
                            
                            for ( int i = 0; i < visibleTabs.Count; i++ )
                            {
                                RibbonTab visibleTab = ( RibbonTab )visibleTabs[i];
                        
                                // Entries in VisibleTabs are checked again, so a tab not visible
                                // when resolved adds no width.
                                if ( visibleTab.VisibleResolved )
                                {
                                    if ( visibleTab == tab )
                                        break;
                        
                                    tabsWidth += this.TabManager.GetTabItemSize( visibleTab ).Width;
                                    tabsWidth += tabSpacing;
                                }
                            }
                        
                            if ( tabsWidth < pagerAreaUIElement.Position )
                            {
                                pagerAreaUIElement.Position = tabsWidth;
                            }
                            else
                            {
                                pagerAreaUIElement.Position = tabsWidth - pagerAreaUIElement.Rect.Width
                                        + this.TabManager.GetTabItemSize( tab ).Width + pagerAreaUIElement.ButtonExtentResolved * 2;
                            }
                        }

                        // The children are rebuilt against the new position.
                        pagerAreaUIElement.DirtyChildElements();
                        pagerAreaUIElement.VerifyChildElements();
                    }
                }
            }

            // Selects the tab if needed, and drops down only when it is minimized and the
            // selection actually took effect.
            if (selectTabAndDropDown)
            {
                if (tab != this.SelectedTab)
                    this.SelectedTab = tab;

                if (this.IsMinimized && tab == this.SelectedTab)
                    this.DropDown();
            }
        }
        #endregion //BringIntoView

        #region CreateAppearancesManager

        /// <summary>
        /// Builds the appearances manager from the ribbon's appearance property ids and forwards
        /// its sub-object changes to this ribbon's handler. It shares the toolbars manager's
        /// Appearances collection when a manager is attached.
        /// </summary>
        private void CreateAppearancesManager()
        {
			Enum[] apPropIds = this.AppearanceManagerPropIds;
			this.appearances = new AppearancesManager(apPropIds);
			this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
	
			if (this.toolbarsManager != null)
				this.appearances.Appearances = this.toolbarsManager.Appearances;
        }
        #endregion //CreateAppearancesManager

        #region CreateQatItem

        /// <summary>
        /// Proceeds when canBeOnTop matches IsQatAboveRibbon or canBeOnBottom matches
        /// IsQatBelowRibbon. With both true, as ToggleItemWithFocus passes, that means the QAT is
        /// above or below the ribbon. first searches forward from startingTool, otherwise backward.
        /// </summary>
        private RibbonItem CreateQatItem(bool first, ToolBase startingTool, bool canBeOnTop, bool canBeOnBottom)
        {
            if ((canBeOnTop == this.IsQatAboveRibbon || canBeOnBottom == this.IsQatBelowRibbon))
            {
                ToolBase tool = first ? this.QuickAccessToolbar.GetNextTool(startingTool, true, true) : this.QuickAccessToolbar.GetPreviousTool(startingTool, true, true);

                if (tool != null)
                    return new RibbonItem(RibbonItemType.QatTool, tool);
            }

            return null;
        }
        #endregion //CreateQatItem

        #region CreateTabItemToolbarItem

        /// <summary>
        /// Yields a focus item for the next or previous tool of the tab item toolbar, and only
        /// while that toolbar is visible.
        /// </summary>
        private RibbonItem CreateTabItemToolbarItem(bool first, ToolBase startingTool)
        {
            if (this.IsTabItemToolbarVisible)
            {
                ToolBase tool = first ? this.TabItemToolbar.GetNextTool(startingTool, true, true) : this.TabItemToolbar.GetPreviousTool(startingTool, true, true);

                if (tool != null)
                    return new RibbonItem(RibbonItemType.TabItemToolbarTool, tool);
            }

            return null;
        }
        #endregion //CreateTabItemToolbarItem

        #region CreateTabMetricsFont
        /// <summary>
        /// Builds one font for measuring tabs. The base is the dock container's font, or the
        /// default control font. The disabled, hot, normal and selected tab font appearances are
        /// resolved, and the largest resulting font is created, so measured sizes fit every state.
        /// </summary>
        private Font CreateTabMetricsFont()
        {
            UltraToolbarsManager tbm = this.ToolbarsManager;

            Font font = tbm != null && tbm.DockWithinContainer != null ? tbm.DockWithinContainer.Font : System.Windows.Forms.Control.DefaultFont;

            RibbonTabSettings tabSetting = this.HasTabSettings ? this.TabSettings : null;
            UIRole uir = StyleUtils.GetRole( this.ToolbarsManager, StyleUtils.Role.RibbonTabItem );

			ResolutionOrderInfo orderInfo = StyleUtils.GetResolutionOrder(this.ToolbarsManager);

			AppearanceData resolvedAppearanceActive = RibbonTab.ResolveTabFontAppearance(TabState.Selected, tabSetting, uir, orderInfo);
			AppearanceData resolvedAppearanceHot = RibbonTab.ResolveTabFontAppearance(TabState.Hot, tabSetting, uir, orderInfo);
			AppearanceData resolvedAppearanceNormal = RibbonTab.ResolveTabFontAppearance(TabState.Normal, tabSetting, uir, orderInfo);
			AppearanceData resolvedAppearanceDisabled = RibbonTab.ResolveTabFontAppearance(TabState.Disabled, tabSetting, uir, orderInfo);

            AppearanceData[] appearances = new AppearanceData[]{
                                                              resolvedAppearanceDisabled,
                                                              resolvedAppearanceHot,
                                                              resolvedAppearanceNormal,
                                                              resolvedAppearanceActive};

            return Utilities.CreateLargestFont(appearances, font, DrawUtility.GetGdiDrawStringFlags(tbm));
        }
        #endregion //CreateTabMetricsFont

        #region DirtyTabManager

        /// <summary>
        /// Reads the backing field, so nothing happens before a tab manager exists. Font changes
        /// dirty the font first, then the invalidate, collection and metric flags go to one Dirty
        /// call, and finally the ribbon metrics learn the tab font changed.
        /// </summary>
        internal void DirtyTabManager(TabManagerChangeType changeType)
        {
            if (this.tabManager == null)
                return;

            if (changeType == TabManagerChangeType.None)
                return;

            if ((changeType & TabManagerChangeType.Font) != 0)
                this.TabManager.DirtyFont();

            bool invalidate = (changeType & TabManagerChangeType.Invalidate) != 0;
            bool collection = (changeType & TabManagerChangeType.Collection) != 0;
            bool metrics = (changeType & TabManagerChangeType.AllMetrics) != 0;

            if (invalidate || collection || metrics)
                this.TabManager.Dirty(invalidate, collection, metrics);

            if ((changeType & TabManagerChangeType.Font) != 0)
                this.Metrics.Dirty(RibbonMetricsFlags.TabFontChanged);
        }
        #endregion //DirtyTabManager

        #region DirtyTabItem

        /// <summary>
        /// Invalidation is suppressed without a toolbars manager or while it is updating. Text and
        /// image changes are still passed on so the tab is remeasured.
        /// </summary>
        internal void DirtyTabItem(RibbonTab tab, bool invalidate, bool textChanged, bool imageChanged)
        {
            if (this.toolbarsManager == null || this.toolbarsManager.IsUpdating)
            	invalidate = false;

            this.TabManager.DirtyTabItem(tab, invalidate, textChanged, imageChanged);
        }
        #endregion //DirtyTabItem

        #region DirtyVisibleTabs

        private void DirtyVisibleTabs()
        {
            this.Tabs.DirtyVisibleTabs();
        }
        #endregion //DirtyVisibleTabs

        #region GetIntersectingQatTool

        /// <summary>
        /// Hit-tests by the horizontal midpoint of rect. Example: Left 100, width 30 gives 115.
        /// Past a top QAT's right edge, it tests the quick-customize button, which starts 10 pixels
        /// beyond the QAT. Otherwise the midpoint becomes an offset into the first row. The last
        /// tool is the optional fallback.
        /// </summary>
        private ToolBase GetIntersectingQatTool(Rectangle rect, bool returnLastToolIfNoIntersection)
        {
            Rectangle qatRect;
            UltraToolbarBase.ToolbarToolRow[] rows = this.GetQatRows(out qatRect);

            int point = rect.Left + rect.Width / 2;
            ToolBase tool = null;

            if (this.IsQatAboveRibbon && point >= qatRect.Right)
            {
                Rectangle intersectRect = qatRect;

                intersectRect.X = qatRect.Right;
                intersectRect.X += 9;
                intersectRect.X += 1;
                intersectRect.Width = this.Metrics.QatCustomizeButtonWidth;

                if ((intersectRect.X <= point && intersectRect.Right >= point) ||
                    RibbonContainerLayoutItem.RectangleIntersectsWith(rect, intersectRect, Orientation.Horizontal))
                {
                    tool = this.QuickAccessToolbar.QuickCustomizeTool;
                }
            }
            else if (rows != null && rows.Length > 0)
            {
                // Example: with qatRect.Left 40, midpoint 115 becomes offset 75. Only the first
                // tool row is consulted.
                point -= qatRect.Left;
                tool = rows[0].GetToolAtOffset(point, true);
            }

            if (returnLastToolIfNoIntersection && tool == null)
                tool = this.QuickAccessToolbar.GetPreviousTool(null, true, true);

            return tool;
        }
        #endregion //GetIntersectingQatTool

        #region GetQatRows

        /// <summary>
        /// The QAT width is adjusted before its rectangle is calculated, so the rows are laid out
        /// within the current bounds. The rectangle is returned through qatRect for hit-testing.
        /// </summary>
        private UltraToolbarBase.ToolbarToolRow[] GetQatRows(out Rectangle qatRect)
        {
            this.Metrics.AdjustQatWidthIfNecessary();

            qatRect = this.Metrics.CalculateQatRect();

            UltraToolbarBase.ToolAreaInformation toolArea = UltraToolbarBase.ToolAreaInformation.FromToolbar(this.QuickAccessToolbar, qatRect);

            return toolArea.ToolbarMetrics.GetToolRows();
        }
        #endregion //GetQatRows 
   
        #endregion //Private Helpers  

        #endregion //Private Methods

    }
}
