/*
 * Handles the ribbon's tab behaviour. It reacts to the tab manager's selection and scrolling
 * events, moves keyboard focus between ribbon items when an arrow key is pressed, and turns
 * property-change notifications into the right amount of metric, layout or repaint invalidation. A
 * selection change starts in OnSelectedTabItemChanging, which may cancel it, and finishes in
 * OnSelectedTabItemChanged, which syncs the ribbon's own selected tab and fires the after event.
 * InitializeTabManagerSelectedTab drives the tab manager from code by briefly setting the
 * suppressTabManagerSelectEvents and allowMinimizeRibbonDropDown fields that those handlers read.
 * ProcessPropChange walks a chain of PropChangeInfo triggers, handing tab-level changes to
 * ProcessTabItemPropChange and font checks to IsFontDataChange.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Win;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Layout;
using Infragistics.Shared;
using System.Security.Permissions;
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinToolbars
{
	#region Ribbon Class
	public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{
		#region Methods

		#region Private/Internal

		#region GetStartingTabOperation

		/// <summary>
		/// Maps the type of the focused ribbon item to the tab operation it starts from. A QAT tool
		/// maps to the bottom or top variant depending on whether the QAT sits below the ribbon.
		/// Any unlisted type trips a debug assertion and falls back to SelectedTab.
		/// </summary>
		private Ribbon.RibbonTabOperation GetStartingTabOperation(RibbonItemType type)
		{
			switch (type)
			{
				case RibbonItemType.ApplicationMenu:
				case RibbonItemType.SystemMenu:
					return RibbonTabOperation.FileOrSystemMenu;

				case RibbonItemType.QatTool:
					return this.IsQatBelowRibbon
						? RibbonTabOperation.BottomQatTool
						: RibbonTabOperation.TopQatTool;

				case RibbonItemType.RibbonGroupDialogBoxLauncher:
					return RibbonTabOperation.DialogBoxLauncherInGroup;

				case RibbonItemType.RibbonGroupDropDownButton:
					return RibbonTabOperation.GroupOnSelectedTab;

				case RibbonItemType.RibbonTool:
					return RibbonTabOperation.RibbonGroupTool;

				case RibbonItemType.TabItem:
					return RibbonTabOperation.SelectedTab;

				case RibbonItemType.TabItemToolbarTool:
					return RibbonTabOperation.TabItemTool;
			}

			Debug.Assert(false, "Invalid Item Type!");
			return RibbonTabOperation.SelectedTab;
		} 
		#endregion // GetStartingTabOperation

		#region GetTabChangeType
		/// <summary>
		/// Decides how much of the tab manager must be refreshed after a ribbon property change.
		/// Only the eight listed appearance properties matter; any other property yields None. A
		/// font-related change needs all metrics, a repaint and a font refresh. Image, size,
		/// alignment, orientation or font name ids need metrics and a repaint. Anything else needs
		/// only a repaint. For example, a TabItemAppearance change whose PropId is
		/// AppearancePropIds.Image and is not font-related returns AllMetrics | Invalidate.
		/// </summary>
		private static Ribbon.TabManagerChangeType GetTabChangeType(PropertyIds property, PropChangeInfo propChangeInfo)
		{
			switch (property)
			{
				case PropertyIds.HotTrackAppearance:
				case PropertyIds.HotTrackSelectedAppearance:
				case PropertyIds.Appearance:
				case PropertyIds.SelectedAppearance:
				case PropertyIds.ActiveTabItemAppearance:
				case PropertyIds.HotTrackTabItemAppearance:
				case PropertyIds.SelectedTabItemAppearance:
				case PropertyIds.TabItemAppearance:
					// With no trigger there is no detail about what changed inside the appearance,
					// so the widest refresh is returned.
					if (null == propChangeInfo.Trigger || IsFontDataChange(propChangeInfo))
						return Ribbon.TabManagerChangeType.AllMetrics | Ribbon.TabManagerChangeType.Invalidate | Ribbon.TabManagerChangeType.Font;

					if (
						null != propChangeInfo &&
						propChangeInfo.PropId is AppearancePropIds)
					{
						switch ((AppearancePropIds)propChangeInfo.PropId)
						{
							case AppearancePropIds.Image:
							case AppearancePropIds.ImageSize:
							case AppearancePropIds.TextHAlign:
							case AppearancePropIds.TextVAlign:
							case AppearancePropIds.TextOrientation:
							case AppearancePropIds.FontName:
								return Ribbon.TabManagerChangeType.AllMetrics | Ribbon.TabManagerChangeType.Invalidate;
						}
					}

					return Ribbon.TabManagerChangeType.Invalidate; 
			}

			return Ribbon.TabManagerChangeType.None;
		} 
		#endregion // GetTabChangeType

		#region InitializeTabManagerSelectedTab

		/// <summary>
		/// Convenience overload that passes true for allowMinimizeRibbonDropDown.
		/// </summary>
		internal void InitializeTabManagerSelectedTab(ITabItem tabToSelect, bool ignoreSelectedTabEvents)
		{
			this.InitializeTabManagerSelectedTab(tabToSelect, ignoreSelectedTabEvents, true);
		}

		internal void InitializeTabManagerSelectedTab(ITabItem tabToSelect, bool ignoreSelectedTabEvents, bool allowMinimizeRibbonDropDown)
		{
			// Both flags are read by the selection handlers while SelectedTabItem is being set
			// below. They are saved here and restored in the finally block. Restoring the old
			// values, rather than fixed defaults, keeps nested calls and exceptions from leaving
			// the flags changed.
			bool oldAllowMinimizeRibbonDropDown = this.allowMinimizeRibbonDropDown;
			this.allowMinimizeRibbonDropDown = allowMinimizeRibbonDropDown;

			bool oldValue = this.suppressTabManagerSelectEvents;
			this.suppressTabManagerSelectEvents = ignoreSelectedTabEvents;

			try
			{
				// Any selection events this raises reach OnSelectedTabItemChanging and
				// OnSelectedTabItemChanged while the flags above are in effect.
				this.TabManager.SelectedTabItem = tabToSelect;
			}
			finally
			{
				this.suppressTabManagerSelectEvents = oldValue;

				this.allowMinimizeRibbonDropDown = oldAllowMinimizeRibbonDropDown;
			}
		} 
		#endregion // InitializeTabManagerSelectedTab

		#region IsFontDataChange
		/// <summary>
		/// Walks a change notification to see whether it touches font data. A FontDataPropIds id
		/// answers true at once. A change whose source is an appearance and which has a trigger is
		/// judged by that trigger instead, recursing down the chain. Otherwise only the FontData
		/// and FontName appearance ids count. A null input returns false, which also covers callers
		/// passing a missing trigger.
		/// </summary>
		private static bool IsFontDataChange(PropChangeInfo propChangeInfo)
		{

			if (null == propChangeInfo)
				return false;

			if (propChangeInfo.PropId is FontDataPropIds)
				return true;

			if (propChangeInfo.Source is AppearanceBase && propChangeInfo.Trigger != null)
				return IsFontDataChange(propChangeInfo.Trigger);

			if (!(propChangeInfo.PropId is AppearancePropIds))
				return false;

			switch ((AppearancePropIds)propChangeInfo.PropId)
			{
				case AppearancePropIds.FontData:
				case AppearancePropIds.FontName:
					return true;
			}

			return false;
		} 
		#endregion // IsFontDataChange

		#region OnGroupAreaScrollPositionChanged
		/// <summary>
		/// Keeps the selected tab's own scroll position in step with the group area. With no
		/// selected tab, the new position is dropped.
		/// </summary>
		private void OnGroupAreaScrollPositionChanged(int newScrollPosition)
		{
			if (null != this.SelectedTab)
				this.SelectedTab.ScrollPosition = newScrollPosition;
		} 
		#endregion // OnGroupAreaScrollPositionChanged
	
		#region OnSelectedTabItemChanged
		/// <summary>
		/// Runs after the tab manager's selection has changed. Unless events are suppressed, it
		/// pushes the new tab into the ribbon through SetSelectedTab and fires
		/// AfterRibbonTabSelected when the tab differs from the ribbon's previous selection.
		/// </summary>
		private void OnSelectedTabItemChanged(object sender, UltraWinTabs.TabManager.SelectedTabItemChangedEventArgs e)
		{
			if (this.suppressTabManagerSelectEvents)
				return;

			// Captured before SetSelectedTab runs, so the comparison is against the ribbon's
			// selection from before this change.
			bool tabChanged = e.TabItem != this.selectedTab;

			// Skipped while isSettingSelectingTab is true, so a selection the ribbon is already
			// applying is not applied again. A null tab item is never passed on.
			if (null != e.TabItem && !this.isSettingSelectingTab)
			{
				// The as cast yields null for an item that is not a RibbonTab. The current
				// allowMinimizeRibbonDropDown value is passed along, including any override set by
				// InitializeTabManagerSelectedTab.
				this.SetSelectedTab(e.TabItem as RibbonTab, this.allowMinimizeRibbonDropDown, true);
			}

			if (this.ToolbarsManager != null)
			{
				if ( tabChanged )
					ToolbarsManager.FireEvent(ToolbarEventIds.AfterRibbonTabSelected, new RibbonTabEventArgs(e.TabItem as RibbonTab));
			}
		} 
		#endregion // OnSelectedTabItemChanged

		#region OnSelectedTabItemChanging
		/// <summary>
		/// Runs before the tab manager changes its selection and decides whether to allow the
		/// change. Picking the designer's add-tab placeholder is cancelled and replaced by creating
		/// and selecting a new tab. The change is also cancelled when there is no toolbars manager,
		/// when the manager cannot leave edit mode, or when a BeforeRibbonTabSelected handler
		/// cancels it. If the change proceeds, submenus are closed, the active tool is cleared and
		/// a fade transition starts on the tab element being left.
		/// </summary>
		private void OnSelectedTabItemChanging(object sender, UltraWinTabs.TabManager.SelectedTabItemChangingEventArgs e)
		{
			// If we are supressing the events, and not just selecting a new tab,
			// then we still need to close any open submenus.
			//
			if (this.suppressTabManagerSelectEvents)
			{
				this.CloseAllOpenSubmenus();
				return;
			}

			
			if ( e.TabItem != null &&
				 e.TabItem == this.DesignerAddTab )
			{
				// The placeholder itself is never selected. A tab keyed uniquely from "ribbon" is
				// added and selected instead, and handling stops because the rest of the method
				// applies to the cancelled selection.
				e.Cancel = true;
					
				RibbonTab newTab = this.Tabs.Add( KeyedCollectionEditor.GetUniqueKey( this.Tabs, "ribbon" ) );
				this.SetSelectedTab( newTab, false );

				return;
			}

			UltraToolbarsManager tbManager = this.ToolbarsManager;

			// With no toolbars manager there is nowhere to fire events or clear the active tool,
			// so the change is refused.
			if (tbManager == null)
			{
				e.Cancel = true;
				return;
			}

			// If we cannot exit edit mode, then just get out
			if (!tbManager.ExitEditMode())
			{
				e.Cancel = true;
				return;
			}

			bool eventCancelled = false;

			// The before event fires only for a real change. Reselecting the current tab skips it
			// and goes straight to the cleanup below.
			if (e.TabItem != this.selectedTab)
			{
				BeforeRibbonTabSelectedEventArgs args = new BeforeRibbonTabSelectedEventArgs( e.TabItem as RibbonTab );
				tbManager.FireEvent(ToolbarEventIds.BeforeRibbonTabSelected, args);

				// When EnforceOffice2007Resolution is on, a handler's Cancel is ignored and the
				// handler cannot stop the change. Otherwise the handler's answer becomes the tab
				// manager's answer.
				if ( ! tbManager.EnforceOffice2007Resolution )
					e.Cancel = args.Cancel;

				eventCancelled = e.Cancel;
			}

			if (!eventCancelled)
			{
				this.CloseAllOpenSubmenus();

				// If another owner holds capture, the active tool is cleared and capture is
				// released. If the ribbon itself holds capture, the four-argument overload is used
				// and capture is left in place.
				if (this.ToolbarsManager.ToolOwnerWithCapture != this)
				{
					this.ToolbarsManager.InternalSetActiveTool(null, false, true);
					this.ToolbarsManager.ToolOwnerWithCapture = null;
				}
				else
					ToolbarsManager.InternalSetActiveTool(null, false, true, false);

				// The change has not been applied yet, so the tab manager's selection still refers
				// to the outgoing tab, and the fade starts on the element being left.
				UltraWinTabs.ITabItem selectedTabItem = this.TabManager.SelectedTabItem;
                RibbonTab selectedTab = selectedTabItem as RibbonTab;
                if (selectedTab != null && this.AreTransitionsEnabled)
                {
                    UIElement tabItemElement = this.TabManager.GetUIElement(selectedTab);

                    if (null != tabItemElement)
                    {
                        tabItemElement.InitiateTransition(UltraToolbarsManager.DefaultTransitionSettings, UIElementTransitionType.Fade);
                    }
                }
			}
		} 
		#endregion // OnSelectedTabItemChanging

		#region OnTabItemAreaScrollPositionChanged
		/// <summary>
		/// Only records the tab item area's scroll position in a field; nothing is redrawn here.
		/// </summary>
		private void OnTabItemAreaScrollPositionChanged(int newScrollPosition)
		{
				this.tabItemAreaScrollPos = newScrollPosition;
		} 
		#endregion // OnTabItemAreaScrollPositionChanged

		#region OnTabScrolled
		private void OnTabScrolled(object sender, UltraWinTabs.TabScrolledEventArgs e)
		{
		} 
		#endregion // OnTabScrolled
	
		#region OnTabScrolling
		/// <summary>
		/// Cancels every scroll request while the first displayed tab item is the one at index 0.
		/// With no first displayed item, the scroll is allowed.
		/// </summary>
		private void OnTabScrolling(object sender, UltraWinTabs.TabScrollingEventArgs e)
		{
			if ( this.TabManager.FirstDisplayedTabItem != null &&
				 this.TabManager.FirstDisplayedTabItem.Index == 0 )
				 e.Cancel = true;
		} 
		#endregion // OnTabScrolling

		#region ProcessArrowKey

		/// <summary>
		/// Finds the ribbon item that should get keyboard focus when an arrow key is pressed on
		/// itemWithFocus, or returns null when focus should not move. Where the item sits decides
		/// the route: application or system menu, QAT tool, group tool or collapsed group button,
		/// dialog box launcher, tab item, or tab item toolbar tool. Left and right moves step to
		/// neighbours and fall back to the other end of the row. Up and down moves look in the next
		/// band for an item whose horizontal position overlaps the focused one. Keys not handled
		/// for a type, and unlisted types, return null.
		/// </summary>
		private RibbonItem ProcessArrowKey(Keys keyCode, RibbonItem itemWithFocus)
		{
			if (null == itemWithFocus)
				return null;

			RibbonItem newItem = null;

			switch (itemWithFocus.ItemType)
			{
				case RibbonItemType.ApplicationMenu:
				case RibbonItemType.SystemMenu:
					switch (keyCode)
					{
						case Keys.Left:
							// Left from the menu goes to the right end of the tab row only when
							// the menu overlaps the tab item area: first the tab item toolbar,
							// then the last selectable tab. Otherwise, or if nothing was found,
							// the QAT is tried.
							if (this.Metrics.DoesApplicationMenuIntersectTabItemArea())
							{
								newItem = this.CreateTabItemToolbarItem(false, null);

								if (null == newItem && this.Tabs.VisibleTabsCount > 0)
									newItem = new RibbonItem(RibbonItemType.TabItem, 
										this.tabManager.LastSelectableTabItem);
							}

							if (null == newItem)
								newItem = this.CreateQatItem(false, null, true, false);
							break;

						case Keys.Right:
							// Right tries the QAT first. Only when that yields nothing and the
							// menu overlaps the tab area does focus move to the first selectable
							// tab, then to the tab item toolbar.
							newItem = this.CreateQatItem(true, null, true, false);

							if (null == newItem && 
								this.Metrics.DoesApplicationMenuIntersectTabItemArea())
							{
								if (this.Tabs.VisibleTabsCount > 0)
									newItem = new RibbonItem(RibbonItemType.TabItem, 
										this.TabManager.FirstSelectableTabItem);

								if (null == newItem)
									newItem = this.CreateTabItemToolbarItem(true, null);
							}
							break;

						case Keys.Down:
							RibbonTab currentTab = this.SelectedTab;

							// Down enters the selected tab's groups when the tab page is shown.
							// Otherwise, or when nothing there can be activated, the QAT is tried.
							if (this.IsTabPageInView &&
								null != currentTab)
								newItem = currentTab.GetFirstActivatableItem(true);

							if (null == newItem)
								newItem = this.CreateQatItem(true, null, false, true);
							break;
					}
					break;

				case RibbonItemType.QatTool:
					{
						ToolBase qatTool = itemWithFocus.Context as ToolBase;

						switch (keyCode)
						{
							case Keys.Left:
							case Keys.Right:
								bool isLeft = keyCode == Keys.Left;

								// Left and right step to the adjacent QAT tool. At the end of the
								// QAT, focus goes to the application menu or system menu if one is
								// visible; otherwise CreateQatItem is called again with no
								// starting tool.
								newItem = this.CreateQatItem(!isLeft, qatTool, true, true);

								if (null == newItem)
								{
									if (this.IsApplicationMenuVisible)
										newItem = new RibbonItem(
											RibbonItemType.ApplicationMenu, this);

									else if (this.IsSystemMenuVisibleInCaption(true))
										newItem = new RibbonItem(
											RibbonItemType.SystemMenu, this);
									else
										newItem = this.CreateQatItem(!isLeft, null, true, true);
								}
								break;

							case Keys.Up:
								// Up from a QAT shown below the ribbon looks for the item directly
								// above the tool. It tries, in order, the selected tab's group
								// under the tool's centre, then the tab item toolbar, then the tab
								// items.
								if (this.IsQatBelowRibbon)
								{
									Rectangle qatArea;
									UltraToolbarBase.ToolbarToolRow[] qatRows = this.GetQatRows(out qatArea);
									if (null != qatRows &&
										qatRows.Length > 0)
									{
										// searchRect spans the tool's column across the QAT: its
										// left edge is the QAT's left plus the tool's offset in
										// the first row, and its width is the tool's resolved
										// width. For example, a QAT at x 100 with the tool at
										// offset 40 and width 22 gives a column from 140 to 162,
										// centred at 151.
										int toolOffset = qatRows[0].GetToolOffset(qatTool);

										Rectangle searchRect = new Rectangle(
											qatArea.Left + toolOffset,
											qatArea.Top,
											qatTool.WidthResolved,
											qatArea.Height);

										if (null != this.SelectedTab &&
											this.IsTabPageInView)
										{
											RibbonGroup group = this.Metrics.GetGroupFromOffset(
												this.SelectedTab, 
												searchRect.Left + searchRect.Width / 2);

											if (null != group)
											{
												// A collapsed group has only its drop-down button to
												// focus. A group with an activatable dialog box
												// launcher sends focus to the launcher before any
												// tool is considered.
												if (group.Layout.IsCollapsed)
												{
													newItem = new RibbonItem(RibbonItemType.RibbonGroupDropDownButton, group);
												}
												else if (group.IsDialogBoxLauncherActivatable)
												{
													newItem = new RibbonItem(RibbonItemType.RibbonGroupDialogBoxLauncher, group);
												}
												else
												{
													// Let's find the tool that is closest to the bottom of the group, and is
													// positioned directly above the location most closely corrsponding to the
													// position of the QAT tool.
													//
													Rectangle belowRect = group.Layout.LastPosition;

													// Shrink belowRect down to one line
													Rectangle searchBelowRect = new Rectangle(
														searchRect.Left,
														belowRect.Bottom,
														searchRect.Width,
														1);

													// Item positions are recalculated before the search
													// so FindClosestToolLayoutItem works from the
													// current layout rectangles.
													group.Layout.CalculateItemPositions();

													RibbonToolLayoutItem toolLayout = 
														group.Layout.FindClosestToolLayoutItem(
														null, searchBelowRect, RibbonLayoutItemDirection.Above, true);

													if (null != toolLayout)
													{
														newItem = new RibbonItem(RibbonItemType.RibbonTool, toolLayout.Tool);
													}
												}
											}
										}

										if (null == newItem &&
											this.IsTabItemToolbarVisible)
										{
											Rectangle tabItemToolbarRect = this.Metrics.GetTabItemToolbarRect();
											UltraToolbarBase.ToolAreaInformation tabItemToolArea =
												UltraToolbarBase.ToolAreaInformation.FromToolbar(TabItemToolbar, tabItemToolbarRect);

											UltraToolbarBase.ToolbarToolRow[] tabItemToolRows = tabItemToolArea.ToolbarMetrics.GetToolRows();
											if (null != tabItemToolRows &&
												tabItemToolRows.Length > 0)
											{
												int tabItemToolOffset = searchRect.Left + searchRect.Width / 2;

												// Need to offset by the left edge of the tabItemToolRect because the
												// tool rows think they start at 0,0
												tabItemToolOffset -= tabItemToolbarRect.Left;

												ToolBase tool = tabItemToolRows[0].GetToolAtOffset(tabItemToolOffset, true);

												if (null != tool)
													newItem = new RibbonItem(RibbonItemType.TabItemToolbarTool, tool);
											}
										}

										if (null == newItem && this.IsTabPageInView)
										{
											int tabItemLabelMiddle = searchRect.Left + searchRect.Width / 2;

											RibbonTab tab = this.Metrics.GetTabItemFromOffset(tabItemLabelMiddle);
											if (null != tab)
												newItem = new RibbonItem(RibbonItemType.TabItem, tab);
										}
									}
								}
								break;

							case Keys.Down:
								// Down from a QAT above the ribbon moves to the tab item beneath
								// the tool's centre. Failing that, focus goes into the selected
								// tab's groups when the page is shown.
								if (this.IsQatAboveRibbon)
								{
									RibbonTab tab = null;
									Rectangle qatArea;
									UltraToolbarBase.ToolbarToolRow[] qatToolRows = this.GetQatRows(out qatArea);
									// The quick-customize tool is handled apart from the tool
									// rows. Its centre is taken as the right edge of the QAT area,
									// widened by the fixed amounts below, plus half the customize
									// button's width.
									if (qatTool is QatQuickCustomizeTool)
									{
										qatArea.Width += 9;
										qatArea.Width += 1;

										int tabItemLabelMiddle = qatArea.Right + this.Metrics.QatCustomizeButtonWidth / 2;

										tab = this.Metrics.GetTabItemFromOffset(tabItemLabelMiddle);
									}
									else if (null != qatToolRows &&
											 qatToolRows.Length > 0)
									{
										// For other tools, the centre is the QAT's left plus the
										// tool's row offset plus half its width. With a QAT left
										// of 100, an offset of 40 and a width of 22, that is 151.
										int toolOffset = qatToolRows[0].GetToolOffset(qatTool);

										toolOffset += qatArea.Left + qatTool.WidthResolved / 2;

										tab = this.Metrics.GetTabItemFromOffset(toolOffset);
									}

									if (null != tab)
										newItem = new RibbonItem(RibbonItemType.TabItem, tab);

									else if (null != this.SelectedTab &&
											 this.IsTabPageInView)
										newItem = this.SelectedTab.GetFirstActivatableItem(true);
								}
								break;
						}
					}
					break;

				case RibbonItemType.RibbonTool:
				case RibbonItemType.RibbonGroupDropDownButton:
					{
						ToolBase tool = itemWithFocus.Context as ToolBase;
						// A group drop-down button carries its group as context. A tool carries
						// itself, and its group comes from OwningRibbonGroup.
						RibbonGroup group = tool == null
							? itemWithFocus.Context as RibbonGroup
							: tool.OwningRibbonGroup;
						if (null != group)
						{
							// Looked up before the tab handles the key, so its last position can
							// serve as the search area for a Down move into a QAT below the
							// ribbon.
							RibbonToolLayoutItem originatingLayoutItem = null != tool
								? group.Layout.FindToolLayoutItem(tool)
								: null;

							// The tab gets the first chance to move focus within its groups. Only
							// if it returns null do the ribbon-level moves below apply: Up goes to
							// the group's tab item, and Down goes to the QAT tool under the item
							// when the QAT is below the ribbon.
							newItem = group.Tab.ProcessArrowKey(keyCode, itemWithFocus);

							if (null == newItem)
							{
								switch (keyCode)
								{
									case Keys.Up:
										newItem = new RibbonItem(RibbonItemType.TabItem, group.Tab);
										break;

									case Keys.Down:
										if (this.IsQatBelowRibbon)
										{
											// Without a layout item, as for a collapsed group's
											// button, the whole group's last position is searched.
											Rectangle searchRect = (null != originatingLayoutItem)
												? originatingLayoutItem.LastPosition
												: group.Layout.LastPosition;
											ToolBase qatTool = this.GetIntersectingQatTool(searchRect, true);

											if (null != qatTool)
											{
												newItem = new RibbonItem(RibbonItemType.QatTool, qatTool);
											}
										}
										break;
								}
							}
						}
					}
					break;

				case RibbonItemType.RibbonGroupDialogBoxLauncher:
					{
						RibbonGroup group = itemWithFocus.Context as RibbonGroup;

						// As with tools, the tab handles the key first. Down then falls back to an
						// intersecting QAT tool below the ribbon, and Up to the group's tab item,
						// each only when the tab returned nothing.
						newItem = group.Tab.ProcessArrowKey(keyCode, itemWithFocus);

						switch (keyCode)
						{
							case Keys.Down:
								if (null == newItem && this.IsQatBelowRibbon)
								{
									Rectangle searchRect = group.Layout.LastPosition;

									ToolBase qatTool = this.GetIntersectingQatTool(searchRect, true);

									if (null != qatTool)
										newItem = new RibbonItem(RibbonItemType.QatTool, qatTool);
								}
								break;

							case Keys.Up:
								if (null == newItem)
								{
									newItem = new RibbonItem(RibbonItemType.TabItem, group.Tab);
								}
								break;
						}
					}
					break;

				case RibbonItemType.TabItem:
					RibbonTab tab2 = itemWithFocus.Context as RibbonTab;

					switch (keyCode)
					{
						case Keys.Left:
							// Left moves to the previous selectable tab. From the first tab it
							// goes to the application menu when that overlaps the tab area,
							// otherwise to the tab item toolbar. If both give nothing, it returns
							// to the last selectable tab.
							RibbonTab previousTab = this.TabManager.GetPreviousSelectableTabItem(tab2, false) as RibbonTab;
							if (null != previousTab)
								newItem = new RibbonItem(RibbonItemType.TabItem, previousTab);
							else
							{
								if (this.IsApplicationMenuVisible &&
									this.Metrics.DoesApplicationMenuIntersectTabItemArea())
									newItem = new RibbonItem(RibbonItemType.ApplicationMenu, this);
								else
									newItem = this.CreateTabItemToolbarItem(false, null);
							}
							if (null == newItem)
								newItem = new RibbonItem(RibbonItemType.TabItem, this.TabManager.LastSelectableTabItem);
							break;

						case Keys.Right:
							// Right mirrors Left: next tab, then the tab item toolbar, then an
							// overlapping application menu, then back to the first selectable tab.
							RibbonTab nextTab = this.TabManager.GetNextSelectableTabItem(tab2, false) as RibbonTab;
							if (null != nextTab)
								newItem = new RibbonItem(RibbonItemType.TabItem, nextTab);
							else
								newItem = this.CreateTabItemToolbarItem(true, null);

							if (null == newItem)
							{
								if (this.IsApplicationMenuVisible &&
									this.Metrics.DoesApplicationMenuIntersectTabItemArea())
									newItem = new RibbonItem(RibbonItemType.ApplicationMenu, this);
							}

							if (null == newItem)
								newItem = new RibbonItem(RibbonItemType.TabItem, this.TabManager.FirstSelectableTabItem);
							break;

						case Keys.Down:
							// Down enters the tab's first activatable item only when the tab page
							// is shown, then falls back to the QAT.
							if (this.IsTabPageInView)
								newItem = tab2.GetFirstActivatableItem(true);

							if (null == newItem)
								newItem = this.CreateQatItem(true, null, false, true);
							break;

						case Keys.Up:
							// Up acts only when the QAT is above the ribbon, picking the QAT tool
							// that overlaps the tab item's rectangle.
							if (this.IsQatAboveRibbon)
							{
								Rectangle tabRect = this.Metrics.CalculateTabItemRect(tab2);
								ToolBase qatTool = this.GetIntersectingQatTool(tabRect, false);

								if (null != qatTool)
									newItem = new RibbonItem(RibbonItemType.QatTool, qatTool);
							}
							break;
					}
					break;

				case RibbonItemType.TabItemToolbarTool:
					ToolBase tabItemTool = itemWithFocus.Context as ToolBase;

					switch (keyCode)
					{
						case Keys.Left:
							// Left steps within the tab item toolbar. Past its first tool, focus
							// goes to the last selectable tab, or with no visible tabs to an
							// overlapping application menu. If neither applies, the toolbar search
							// restarts with no starting tool.
							newItem = this.CreateTabItemToolbarItem(false, tabItemTool);
							if (null != newItem)
								break;

							if (this.Tabs.VisibleTabsCount > 0)
							{
								RibbonTab t = (RibbonTab)this.TabManager.LastSelectableTabItem;
								newItem = new RibbonItem(RibbonItemType.TabItem, t);
							}
							else if (
								this.IsApplicationMenuVisible &&
								this.Metrics.DoesApplicationMenuIntersectTabItemArea())
							{
								newItem = new RibbonItem(RibbonItemType.ApplicationMenu, this);
							}

							if (null == newItem)
								newItem = this.CreateTabItemToolbarItem(false, null);
							break;

						case Keys.Right:
							// Right mirrors Left, going to the first selectable tab past the
							// toolbar's last tool.
							newItem = this.CreateTabItemToolbarItem(true, tabItemTool);
							if (null != newItem)
								break;

							if (this.Tabs.VisibleTabsCount > 0)
							{
								RibbonTab t = (RibbonTab)this.TabManager.FirstSelectableTabItem;
								newItem = new RibbonItem(RibbonItemType.TabItem, t);
							}
							else if (
								this.IsApplicationMenuVisible &&
								this.Metrics.DoesApplicationMenuIntersectTabItemArea())
							{
								newItem = new RibbonItem(RibbonItemType.ApplicationMenu, this);
							}

							if (null == newItem)
								newItem = this.CreateTabItemToolbarItem(true, null);
							break;

						case Keys.Down:
							RibbonTab currentTab = this.SelectedTab;

							// Unlike the tab item case, Down does nothing here when the tab page
							// is hidden or no tab is selected. The QAT fallback applies only when
							// the page is shown but has nothing to activate.
							if (this.IsTabPageInView &&
								null != currentTab)
							{
								newItem = currentTab.GetFirstActivatableItem(true);
							
								if (null == newItem)
									newItem = this.CreateQatItem(true, null, false, true);
							}
							break;
					}
					break;

			}

			return newItem;
		} 
		#endregion // ProcessArrowKey
	
		#region ProcessPropChange
		/// <summary>
		/// Turns a change notification into targeted invalidation, choosing by the change's source.
		/// Null notifications, and those whose id is not a PropertyIds value, are ignored. Each
		/// recognised source handles its own ids and returns. An unrecognised source is stepped
		/// past by recursing into its Trigger, so a nested change is handled at the level whose
		/// source is recognised. For example, with the tabs collection as source and a trigger from
		/// a RibbonTab whose change found by FindTrigger is Visible, the visible tabs are dirtied
		/// and the method stops.
		/// </summary>
		private void ProcessPropChange(PropChangeInfo propChange)
		{
			if (    propChange == null
				 || !(propChange.PropId is PropertyIds)
				 )
				return;

			PropertyIds id = (PropertyIds)propChange.PropId;
			object source = propChange.Source;

			// When ProcessTabItemPropChange reports the change as unhandled, control falls through
			// to the source checks below.
			if ( source == this.tabs &&
				 propChange.Trigger != null &&
				 this.ProcessTabItemPropChange( propChange.Trigger ) )
				return;

			// A change raised directly by a tab collection, with no trigger, is handled by
			// re-evaluating which tabs are visible.
			if (    source is RibbonTabCollection
				 && propChange.Trigger == null )
			{
				this.DirtyVisibleTabs();
				return;
			}

			// Only the application menu's own Visible change dirties ribbon metrics. Its other
			// direct changes stop here, while changes that carry a trigger fall through to later
			// checks.
			if (    source is ApplicationMenu
				 && propChange.Trigger == null )
			{
				if ( id == PropertyIds.Visible )
					this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.ApplicationMenuVisibility);

				return;
			}

			if (    source is ContextualTabGroupCollection
				 && propChange.Trigger == null )
			{
				this.DirtyVisibleTabs();
				return;
			}

			// Any ContextualTabGroup change stops here, nested or not. Only Visible dirties both
			// the visible tabs and the collection's visible groups.
			if ( source is ContextualTabGroup )
			{
				if ( id == PropertyIds.Visible )
				{
					this.DirtyVisibleTabs();
					this.ContextualTabGroups.DirtyVisibleTabGroups();
				}

				return;
			}						

			if ( source is QuickAccessToolbar )
			{
				// Moving or hiding the QAT dirties its location metrics. A Settings change is
				// unwrapped and handled by the QuickAccessToolbarSettings branch on the next call,
				// provided the trigger's source is that settings object.
				if (    id == PropertyIds.Location
					 || id == PropertyIds.Visible )
				{
					this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.QatLocationChanged);
				}
				else if ( id == PropertyIds.Settings )
				{
					this.ProcessPropChange( propChange.Trigger );
				}

				return;
			}

			if ( source is QuickAccessToolbarSettings )
			{
				// Only the listed padding, spacing and image-size settings dirty the QAT size
				// metrics; other settings stop here with no invalidation.
				switch (id)
				{
					case PropertyIds.PaddingTop:
					case PropertyIds.PaddingBottom:
					case PropertyIds.PaddingLeft:
					case PropertyIds.PaddingRight:
					case PropertyIds.ToolSpacing:
					case PropertyIds.UseLargeImages:
						this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.QatSizeChanged);
						break;
				}

				return;
			}

			if (source == this.groupSettings)
			{
				// For group settings, a tool appearance change dirties all metrics only when it
				// has no trigger or involves font data. Caption appearance does the same for just
				// the group caption metrics. CanCollapse invalidates the group layouts, and other
				// ids are ignored.
				if (id == PropertyIds.ToolAppearance)
				{
					if (null == propChange.Trigger ||
						IsFontDataChange(propChange.Trigger))
						this.DirtyAllMetrics();

					return;
				}

				if (id == PropertyIds.CaptionAppearance)
				{
					if (null == propChange.Trigger ||
						IsFontDataChange(propChange.Trigger))
					{
						this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.GroupCaptionAppearance);
					}

					return;
				}

				if (id == PropertyIds.CanCollapse)
				{
					this.InvalidateGroupLayouts(true);
				}

				return;
			}

			if (source == this.appearances)
			{
				// For the ribbon's own appearances, only font changes in the two caption area
				// appearances dirty the caption metrics. With no trigger, IsFontDataChange returns
				// false, so a bare change here does nothing, and this branch never recurses.
				if ( ( id == PropertyIds.CaptionAreaAppearance ||
					   id == PropertyIds.CaptionAreaActiveAppearance ) &&
						 IsFontDataChange( propChange.Trigger ) )
					this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.RibbonCaptionChanged);
			}
			else
				this.ProcessPropChange(propChange.Trigger);
		}
		#endregion // ProcessPropChange

		#region ProcessTabItemPropChange
		/// <summary>
		/// Handles a change whose source is a single RibbonTab and reports whether it was handled.
		/// The change returned by FindTrigger(null) decides the work. Visible and
		/// ContextualTabGroup dirty the visible tabs, and the latter also dirties the tab item;
		/// other PropertyIds return false so the caller keeps looking. Appearance ids always count
		/// as handled: FontName passes true for all three flags, Image and ImageSize pass true,
		/// true, false, alignment and orientation pass true, false, true, and any other id passes
		/// only the first.
		/// </summary>
		private bool ProcessTabItemPropChange(PropChangeInfo propChange)
		{
			RibbonTab tab = propChange.Source as RibbonTab;

			if (!(tab is RibbonTab))
				return false;

			PropertyIds id;
			AppearancePropIds appearancePropId;

			PropChangeInfo metricsPropChange = propChange.FindTrigger(null);

			if (metricsPropChange.PropId is PropertyIds)
			{
				id = (PropertyIds)metricsPropChange.PropId;

				switch (id)
				{
					case PropertyIds.Visible:
						this.DirtyVisibleTabs();
						break;

					case PropertyIds.ContextualTabGroup:
						this.DirtyVisibleTabs();
						this.DirtyTabItem( tab, true, false, true );
						break;

					default:
						return false;
				}
			}
			else if (metricsPropChange.PropId is AppearancePropIds)
			{
				appearancePropId = (AppearancePropIds)metricsPropChange.PropId;

				switch (appearancePropId)
				{
					case AppearancePropIds.FontName:
						this.DirtyTabItem( tab, true, true, true );
						break;

					case AppearancePropIds.Image:
					case AppearancePropIds.ImageSize:
						this.DirtyTabItem( tab, true, true, false );
						break;

					case AppearancePropIds.TextHAlign:
					case AppearancePropIds.TextVAlign:
					case AppearancePropIds.TextOrientation:
						this.DirtyTabItem( tab, true, false, true );
						break;

					default:
						this.DirtyTabItem( tab, true, false, false );
						break;
				}
			}
			else
			{
				return false;
			}

			return true;
		}
		#endregion // ProcessTabItemPropChange

		#region RefreshDockAreaSize
		/// <summary>
		/// Guards against re-entry: if refreshing the dock area size leads back here before it
		/// finishes, the nested call returns at once.
		/// </summary>
		private void RefreshDockAreaSize()
		{
			if (this.refreshingDockAreaSize)
				return;

			bool oldValue = this.refreshingDockAreaSize;
			this.refreshingDockAreaSize = true;

			try
			{
				this.RibbonContainer.RefreshDockAreaSize();
			}
			finally
			{
				// The saved value is restored even if the refresh throws, so later refreshes are
				// not blocked.
				this.refreshingDockAreaSize = oldValue;
			}
		} 
		#endregion // RefreshDockAreaSize

		#region ResolveDefaultToolAppearance
		/// <summary>
		/// Fills in the default tool appearance by merging two sources into the same AppearanceData
		/// and requested-property flags. The group settings' tool appearance is merged first, when
		/// settings and that appearance both exist, then the toolbars manager's appearance. Because
		/// the flags are passed on by reference, the order decides which source is consulted first
		/// for each property.
		/// </summary>
		private void ResolveDefaultToolAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( this.HasGroupSettings && this.GroupSettings.HasToolAppearance )
				this.GroupSettings.ToolAppearance.MergeData( ref appearance, ref requestedProps );

			if (this.ToolbarsManager.HasAppearance)
				this.ToolbarsManager.Appearance.MergeData( ref appearance, ref requestedProps );
		}
		#endregion // ResolveDefaultToolAppearance

		#endregion Private/Internal

		#endregion // Methods
	}
	#endregion // Ribbon Class
}
