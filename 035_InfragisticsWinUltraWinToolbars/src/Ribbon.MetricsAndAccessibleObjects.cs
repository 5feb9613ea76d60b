/*
 * Computes the pixel geometry of the ribbon: the caption area height, group tool row heights, and
 * the rectangles for the quick access toolbar, tab items, tab pages and the tab item toolbar. It
 * also exposes the ribbon, its caption area, its caption buttons and its tab item area to
 * accessibility clients. The metrics methods build on one another. Caption height feeds the QAT,
 * tab item, tab page and tab item toolbar rectangles. Most horizontal positions start from the
 * rounded form border width, then add the application menu button width and the tab manager's
 * spacing, and take off the tab scroll position. VerifyTabLayout must set a tab's extent before
 * its rectangle and item positions are calculated. The accessible objects each hold their Ribbon,
 * convert element rectangles to screen coordinates for their bounds, fall back to resource strings
 * when no name is set, and hand directional navigation back to the ribbon.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{
        #region RibbonMetrics

        internal partial class RibbonMetrics
        {
            /// <summary>
            /// Fixed size of the application menu button. Its width shifts the QAT and the first
            /// tab to the right, and its height decides whether the button reaches below the
            /// caption area.
            /// </summary>
            internal static readonly System.Drawing.Size ApplicationMenuButtonSize = new System.Drawing.Size(43, 43);

            #region RibbonMetrics properties and methods

            /// <summary>
            /// Calculates the caption area height.
            /// </summary>
            /// <returns>Caption area height.</returns>
            private int CalculateCaptionAreaHeight()
            {
                // A hidden caption area takes no space, so none of the measuring below runs.
                if ( !this.ribbon.IsCaptionAreaVisible )
                    return 0;

                // calculate the caption area height based on the text height.
                int heightTallest = 0;

                // Starts from the tallest form caption button, ignoring MDI child activation, so
                // the caption is never shorter than its buttons.
                Size minSize = this.GetCaptionButtonsSize(false);

				heightTallest = minSize.Height;

				// A visible QAT needs its own height plus three pixels of room. Example: buttons
				// 21 high and a QAT 22 high give 25.
				if ( this.ribbon.QuickAccessToolbar.VisibleResolved )
					heightTallest = Math.Max( heightTallest, this.QatHeight + 1 + 2 );

				// get the caption area resolved appearance.
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags flags = (AppearancePropFlags)0x1FFFFFFFFFL;

                // get caption height from the caption area default appearance.
				this.ribbon.ResolveCaptionAreaAppearance( true, ref appearance, ref flags );

                // The caption text is measured once with the active appearance and once with the
                // inactive one, because either may be drawn and the taller of the two must fit.
                System.Drawing.Size sz =
                    this.ParsedRibbonCaption.CalcSize(this.ribbon.RibbonContainer, ref appearance, 0);

                int textHeight = sz.Height;

				// get caption height from the caption area inactive appearance.
				appearance = new AppearanceData();
				// The appearance and the flags are both reset before the second resolve, since the
				// first call received them by reference and filled them in.
				flags = (AppearancePropFlags)0x1FFFFFFFFFL;
				this.ribbon.ResolveCaptionAreaAppearance( false, ref appearance, ref flags );

                sz = ParsedRibbonCaptionInactive.CalcSize(this.ribbon.RibbonContainer, ref appearance, 0);

                int textHeightInActive = sz.Height;
                // Takes the largest of the buttons/QAT height and both text heights, then adds six
                // pixels for vertical centring. Example: 25 against text heights of 15 and 17
                // stays 25, so 31 is returned.
                heightTallest = Math.Max( heightTallest, Math.Max( textHeight, textHeightInActive ) );

                // Minor adjustments so text sits in the middle ( vertically ).
                heightTallest += 6;

                return heightTallest;
            }

            /// <summary>
            /// Calculates the height for the tool group based on the lage tools
            /// setting. The calculated height includes borders etc... NOTE: this is the
            /// height allocatd per group.
            /// </summary>
            /// <param name="largeTools"></param>
            /// <returns></returns>
            private int CalculateGroupToolHeight(bool largeTools)
            {
                int height;

                UltraToolbarsManager mgr = this.ribbon.ToolbarsManager;
                // The default tool width and height are handed to the size helper alongside the
                // measured text and image sizes.
                Size toolSize = new Size(ToolBase.DEFAULT_TOOL_WIDTH, ToolBase.DEFAULT_TOOL_HEIGHT);

                AppearanceData defaultToolAppearanceData = new AppearanceData();
                AppearancePropFlags flags = (AppearancePropFlags)0x3E00008;
                // Tools are measured with the ribbon's default tool appearance, so the font
                // resolved there sets the row height rather than any particular tool's font.
                this.ribbon.ResolveDefaultToolAppearance(ref defaultToolAppearanceData, ref flags);

                if (largeTools)
                {
                    // Large tools reserve two lines of text. A fixed two-line sample string is
                    // measured, so the result never depends on real tool captions.
                    Size stringMeasurementSize = mgr.MeasureString(ref defaultToolAppearanceData, null, "Wj\r\nWj",false, HotkeyPrefix.None);
                    // The large image size and the two-line text size are combined by the same
                    // helper that button tools use, with the text placement used for large tools.
                    Size toolsize =
                        ButtonTool.CalculateLogicalSizeOfToolInstanceHelper(mgr.ImageSizeLarge, stringMeasurementSize, (TextPlacement)2, toolSize);
                    height = toolsize.Height;
                }
                else
                {
                    // get the calculated height of the text plus image and return that.
                    Size stringMeasurementSize = mgr.MeasureString(ref defaultToolAppearanceData, null, "Wj", false, HotkeyPrefix.None);
                    Size toolsize =
                        ButtonTool.CalculateLogicalSizeOfToolInstanceHelper(mgr.ImageSizeSmall, stringMeasurementSize, (TextPlacement)4, toolSize);
                    height = toolsize.Height;
                }


                // The height is allocated per tool row of a group. It is the same for every tool
                // of that size, whatever its caption.
                return height;
            }

            /// <summary>
            /// Calculates the rectangle the qat will fit into.
            /// </summary>
            /// <returns>returns the rectangle the qat will fit into.</returns>
            internal Rectangle CalculateQatRect()
            {
                // Starts as an all-zero rectangle. When the QAT is neither above nor below the
                // ribbon, only the border offset is applied and the rectangle comes back with zero
                // size.
                Rectangle qatLayoutRect;
                qatLayoutRect = new Rectangle();

                // from the form border.
                qatLayoutRect.X += ribbon.ToolbarsManager.RoundedFormBorderWidth;

                // based on where we want to display qat.
                if (this.ribbon.IsQatAboveRibbon)
                {
                    // Above the ribbon, the QAT sits in the caption after the application menu
                    // button plus a 5 pixel gap, or after the system menu icon when that is shown
                    // instead.
                    if (this.ribbon.IsApplicationMenuVisible)
                    {
                        qatLayoutRect.X += ApplicationMenuButtonSize.Width;
                        qatLayoutRect.X += 5;
                    }
                    else if (this.ribbon.IsSystemMenuVisibleInCaption(true))
                        qatLayoutRect.X += this.SystemMenuIconSize.Width;


                    // Example: a border of 4 with the application menu visible gives X = 4 + 43 +
                    // 5 + 2 = 54.
                    qatLayoutRect.X += 2;

                    // The two vertical steps together place the QAT 6 pixels down from the top of
                    // the caption area.
                    qatLayoutRect.Y += 4;

                    qatLayoutRect.Y += 2;
                    qatLayoutRect.Y = qatLayoutRect.Y;
                    qatLayoutRect.Width = this.QatWidthActual;
                    // The height is at least the QAT's own height and grows with a tall caption.
                    // Example: a 40 pixel caption with a 22 pixel QAT gives 31.
                    qatLayoutRect.Height = Math.Max(this.QatHeight, this.CaptionAreaHeight - 9);
                }
                else if (this.ribbon.IsQatBelowRibbon)
                {
                    // Below the ribbon, the QAT lives in its own bottom area. It is placed inside
                    // that area's borders, under the caption and tab areas, plus one pixel.
                    UIElementBorderWidths borderWidths = this.ribbon.CalculateBorderWidths(this.QatBottomAreaBorderStyle);
                    qatLayoutRect.X += borderWidths.Left;
                    qatLayoutRect.Y += this.CaptionAreaHeight + this.TabAreaHeight + 1 + borderWidths.Top;
                    // The width here is what the bottom area leaves for tools, not the QAT's
                    // measured width as used in the caption.
                    qatLayoutRect.Width = this.QatBottomToolWidthAvailable;
                    qatLayoutRect.Height = this.QatHeight;
                }

                return qatLayoutRect;
            }

            /// <summary>
            /// Calculates the bounding rectangle of tab page's ribbon group area. The
            /// tab page layout passed in must be a tab's layout.
            /// </summary>
            /// <param name="tabLayout"></param>
            /// <returns></returns>
            internal Rectangle CalculateTabPageLayoutRect(RibbonTabPageLayoutItem tabLayout)
            {
                // get from the tabs layout manager and adjust size to account for this control.
                UIElementBorderWidths tabLaytBorders;
                Rectangle tabLaytRect;

				// When the tab's groups are shown through a group menu agent, the rectangle starts
				// with zero borders. Otherwise the tab page border style supplies them.
				if ( null != tabLayout.GroupMenuAgent )
				{
					tabLaytBorders = new UIElementBorderWidths();
				}
				else
				{
					tabLaytBorders = this.ribbon.CalculateBorderWidths(TabPageBorderStyle);
				}
                
                // Width comes from the layout's preferred size; height is the tab page height less
                // the top and bottom borders. Example: TabPageHeight 93 with 1 pixel borders gives
                // 91.
                tabLaytRect = new Rectangle(tabLaytBorders.Left, 
                    tabLaytBorders.Top,
                    ((ILayoutItem)tabLayout).PreferredSize.Width,
                    TabPageHeight - (tabLaytBorders.Top + tabLaytBorders.Bottom));

                //If the group menu agent is not null then we need to 
                //subtract off FROM the tab page height a few additional pixels so the tab page doesnt 
                //overlap the ribbon caption area and the tab items.
                if (null != tabLayout.GroupMenuAgent)
                {

                    // With an agent the borders were zero above, so they are taken off the height
                    // here instead, plus two more pixels. Example: 93 becomes 93 - 2 - 2 = 89,
                    // with X and Y left at 0.
                    UIElementBorderWidths borderWidths = ribbon.CalculateBorderWidths(this.TabPageBorderStyle);

                    tabLaytRect.Height -= borderWidths.Top + borderWidths.Bottom;

                    tabLaytRect.Height -= 2;

                }

				// Only a tab page without an agent on a non-minimized ribbon is moved into ribbon
				// coordinates. It shifts right past the form border and down below the caption and
				// tab item areas, less the overlap by which the page slides up under the tabs.
				if ( null == tabLayout.GroupMenuAgent && !ribbon.IsMinimized )
                {
                    tabLaytRect.X += ribbon.ToolbarsManager.RoundedFormBorderWidth;

					tabLaytRect.Y += this.CaptionAreaHeight + this.TabItemAreaElementHeight + -TabPageVerticalOverlap;
                }

                return tabLaytRect;
            }

            /// <summary>
            /// Calculates tab item's bounding rect.
            /// </summary>
            /// <param name="tab"></param>
            /// <returns></returns>
            internal Rectangle CalculateTabItemRect(RibbonTab tab)
            {
                // account for the borders.
                int offsetX = ribbon.ToolbarsManager.RoundedFormBorderWidth;

                // account for the app menu button.
                if (this.ribbon.IsApplicationMenuVisible)
                    offsetX += ApplicationMenuButtonSize.Width;

                //Get each visible tab item's size
                IList tabs = ribbon.Tabs.VisibleTabs;
                // Tab positions are rebuilt by summing widths in visible-tab order.
                // GetTabItemFromOffset walks the same sequence, so the two must stay in step.
                TabManager space = this.ribbon.TabManager;

                int interTabSpacing = space.InterTabSpacingResolved;

                // Example: a border of 4, the 43 pixel application menu button and 2 pixels before
                // the tabs put the first tab at X = 49.
                offsetX += space.SpaceBeforeTabsResolved;

                //Increment offset by each tab item's width + inter tab spacing,
                //up to but not including the tab that we are currently interested in.
                RibbonTab currentTab;
                // Each tab before the target adds its width and one inter-tab spacing. Example:
                // with 60 pixel tabs and a spacing of 3, the third tab lands at 49 + 63 + 63 =
                // 175.
                for (int i = 0, count = tabs.Count; i < count; i++)
                {
                    currentTab = (RibbonTab)tabs[i];

                    // The loop stops at the target tab. If the tab is not among the visible tabs,
                    // the loop runs to the end and X lands after the last tab.
                    if (currentTab == tab)
                        break;

                    if (currentTab.VisibleResolved)
                    {
                        offsetX += space.GetTabItemSize(currentTab).Width;
                        offsetX += interTabSpacing;
                    }
                }
                // Tab items start one pixel below the caption area.
                int tabHeight = this.CaptionAreaHeight;

                tabHeight++;

                System.Drawing.Size sz = space.GetTabItemSize(tab);
                // Scrolling is subtracted after summing, so the rectangle is in visible
                // coordinates. X can be negative for a tab scrolled off the left.
                offsetX -= this.ribbon.tabItemAreaScrollPos;
                return new Rectangle(offsetX, tabHeight, sz.Width, sz.Height);
            }

			/// <summary>
			/// Used to determine if the mouse position is over the application menu 
			/// or the area around it which is used to resize the maximized form.
			/// </summary>
			/// <returns></returns>
			internal bool DoesApplicationMenuIntersectTabItemArea()
			{
				// The 43 pixel button plus 4 pixels overhangs any caption shorter than 47 pixels,
				// so the button then reaches into the tab item row. Example: a 31 pixel caption
				// returns true.
				return this.CaptionAreaHeight < ApplicationMenuButtonSize.Height + 4;
			}

            /// <summary>
            /// Gets the border style for the specified button style.
            /// </summary>
            /// <param name="buttonStyle"></param>
            /// <returns></returns>
            internal static UIElementBorderStyle GetBorderStyleRegion(UIElementButtonStyle buttonStyle)
            {
                // Only this one button style maps to the alternative border style; every other
                // style gets the same default.
                if (buttonStyle == (UIElementButtonStyle)17)
                    return (UIElementBorderStyle)10;

                return (UIElementBorderStyle)4;
            }


            /// <summary>
            /// Gets the number of buttons that need to be displayed.
            /// </summary>
            internal static int GetButtonCount(FormCaptionButtons buttons)
            {
                // Counts only the close, maximize, minimize and restore flags, so the result is 0
                // to 4 and any other flag is ignored.
                int buttonCount = 0;

                if ((buttons & FormCaptionButtons.Close) != 0)
                    buttonCount++;
                if ((buttons & FormCaptionButtons.Maximize) != 0)
                    buttonCount++;
                if ((buttons & FormCaptionButtons.Minimize) != 0)
                    buttonCount++;
                if ((buttons & FormCaptionButtons.Restore) != 0)
                    buttonCount++;

                return buttonCount;
            }

            /// <summary>
            /// Gets the size of a caption button.
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            internal Size GetCaptionButtonSize(SystemButtonId id)
            {
                UltraToolbarsManager mgr = this.ribbon.toolbarsManager;
                // Without a toolbars manager there is no style to go by, so an empty size is
                // returned.
                if (null == mgr)
                	return Size.Empty;

                // Office 2007 style draws square buttons sized by the system caption button
                // height.
                if (mgr.StyleResolved == ToolbarStyle.Office2007)
                {
                    return new Size( SystemInformation.CaptionButtonSize.Height, SystemInformation.CaptionButtonSize.Height);
                }
                else if(mgr.ThemesActive == true)
                {

                    // With themes active, the theme's caption button metrics for the mapped button
                    // type are used unchanged.
                    ThemedWindow.SystemButtonType themedWindowSystemButtonType = RibbonMetrics.GetThemedWindowSystemButtonType(id);

                    return Infragistics.Win.XPThemes.Window.GetCaptionButtonSize(themedWindowSystemButtonType, false);
				}
                else
                {
					// Otherwise the system size is trimmed, using its height for both sides.
					// Example: an 18 pixel system height gives 16 by 14.
					Size sizeCaptionButton = SystemInformation.CaptionButtonSize;

					return new Size( sizeCaptionButton.Height - 2, sizeCaptionButton.Height - 4 );
				}
            }

			/// <summary>
			/// Calculates the size the caption area form buttons use to be based on the hMdiChildActivation parameter.
			/// </summary>
			/// <param name="honorMdiChildActivation"></param>
			/// <returns></returns>
            internal Size GetCaptionButtonsSize(bool honorMdiChildActivation)
            {
                int totalSize = 0;
                int maxHeight = 0;

                // get button cnt
                FormCaptionButtons formCaptionButtons = ribbon.GetCaptionAreaButtons(honorMdiChildActivation);
                // The button count is only used for the themed spacing below.
                int buttonCount = RibbonMetrics.GetButtonCount(formCaptionButtons);

                // Widths add up because the buttons sit side by side; the height is that of the
                // tallest button.
                if ((formCaptionButtons & FormCaptionButtons.Close) != 0)
                {
                    Size closeSize = this.GetCaptionButtonSize(SystemButtonId.Close);

                    maxHeight = Math.Max(maxHeight, closeSize.Height);
                    totalSize += closeSize.Width;
                }

                if ((formCaptionButtons & FormCaptionButtons.Maximize) != 0)
                {
                    Size minSize = this.GetCaptionButtonSize(SystemButtonId.Maximize);
                    maxHeight = Math.Max(maxHeight, minSize.Height);
                    totalSize += minSize.Width;
                }
                if ((formCaptionButtons & FormCaptionButtons.Minimize) != 0)
                {
                    Size minSize = this.GetCaptionButtonSize(SystemButtonId.Minimize);
                    maxHeight = Math.Max(maxHeight, minSize.Height);
                    totalSize += minSize.Width;
                }
                if ((formCaptionButtons & FormCaptionButtons.Restore) != 0)
                {
                    Size minSize = this.GetCaptionButtonSize(SystemButtonId.Restore);
                    maxHeight = Math.Max(maxHeight, minSize.Height);
                    totalSize += minSize.Width;
                }

				UltraToolbarsManager toolbarsManager = this.ribbon.toolbarsManager;
				// Outside Office 2007 style, spacing is added. Themed buttons get 2 pixels per
				// gap, so 3 buttons add 4; unthemed buttons add a flat 2.
				if ( toolbarsManager.StyleResolved != ToolbarStyle.Office2007 )
                {
					if ( toolbarsManager.ThemesActive )
						totalSize += 2 * ( buttonCount - 1 );
					else
						totalSize += 2;
                }

                return new Size( totalSize, maxHeight );
            }



            /// <summary>
            /// Gets the actual value of HideRibbonArea before auto resizing comes
            /// into play a adjusts the HideRibbonArea value for the Ribbon.
            /// </summary>
            /// <returns></returns>
            internal DefaultableBoolean GetUnverifiedHideRibbonState()
            {
                // Reads the stored field directly. No size threshold such as the one in
                // ShouldHideRibbonArea is applied.
                return this.hideRibbonArea;
            }


			/// <summary>
			/// Gets the tab item given the x-pos in caption area coordinates.
			/// </summary>
			/// <param name="offsetX"></param>
			/// <returns></returns>
			internal RibbonTab GetTabItemFromOffset(int offsetX)
			{
                // offsetX is compared with each tab's right edge. The edges are built as in
                // CalculateTabItemRect, but scrolling is subtracted up front.
                IList tabs = ribbon.Tabs.VisibleTabs;
				TabManager space = this.ribbon.TabManager;
                int interTabSpacing = space.InterTabSpacingResolved;
                
                // lastOffset holds the right edge of the previous visible tab. It is only read
                // once lastTab has been set.
                int lastOffset = Int32.MinValue;
                RibbonTab lastTab = null;

                int offset = ribbon.ToolbarsManager.RoundedFormBorderWidth;

                // account for the app menu button.
                if (this.ribbon.IsApplicationMenuVisible)
                    offset += ApplicationMenuButtonSize.Width;

				// account for any scrolling in the tab item area.
				offset -= this.ribbon.tabItemAreaScrollPos;

				offset += space.SpaceBeforeTabsResolved;

                //Get each visible tab item's size
                for ( int i = 0, count = tabs.Count; i < count; i++ )
                {
                    RibbonTab tab = (RibbonTab)tabs[i];
                	// Hidden tabs take no space and are never returned.
                	if ( !tab.VisibleResolved )
                		continue;

					// Get the width and height of the item.
					System.Drawing.Size sz = space.GetTabItemSize( tab );

					//Increment offset by each tab item's width + inter tab spacing,
					//up to the tab that we are currently interested in.
					offset += sz.Width;
					// The first tab whose right edge reaches offsetX is the candidate. A point
					// before the first tab returns that tab, since there is no previous one.
					if (offset >= offsetX)
					{
						if (lastTab != null)
						{
							// A point left of this tab's left edge lies in the spacing gap and
							// goes to the nearer neighbour, with ties going to the right-hand tab.
							// Example: the previous tab ends at 100 and this one starts at 110;
							// 107 returns this tab, 102 the previous one, and 105 this tab.
							if ( offsetX < offset - sz.Width)
							{
								// Distance from the point to this tab's left edge.
								int lastTabDiff = ( offset - sz.Width - offsetX );

								// Distance from the previous tab's right edge to the point.
								int currTabDiff = ( offsetX - lastOffset );

								if ( lastTabDiff <= currTabDiff )
									return tab;

								return lastTab;
							}
						}
                                
						return tab;
					}

					// Remember the last right bound.
					lastOffset = offset;
					lastTab = tab;

					// Increment the right bound to include the inter tab spacing.
					offset += interTabSpacing;
				}

				// A point beyond the last visible tab, or having no visible tabs at all, gives
				// null.
				return null;
            }


			/// <summary>
			/// Gets the rectangle for the tab item toolbars pertaining to it's position within the caption area.
			/// </summary>
			/// <returns></returns>
			internal Rectangle GetTabItemToolbarRect()
			{
				// Stays empty when the tab item toolbar is hidden.
				Rectangle rect = Rectangle.Empty;

				if (this.ribbon.IsTabItemToolbarVisible)
				{
					// The toolbar is right-aligned in the tab item row, with its right edge at the
					// form border plus the container extent. Example: border 4, extent 800 and
					// width 120 give X = 684.
					rect.Width = this.TabItemToolbarWidth;
					rect.Height = this.TabItemAreaElementHeight;
					rect.Y += this.CaptionAreaHeight;
					rect.X += this.ribbon.ToolbarsManager.RoundedFormBorderWidth;
					rect.X += this.ribbon.RibbonContainerExtent;
					rect.X -= rect.Width;
				}

				return rect;
			}

			/// <summary>
			/// Gets the group component that is should be focused when arrow key navigating.
			/// </summary>
			/// <param name="offsetX"></param>
			/// <returns></returns>
			internal RibbonGroup GetGroupFromOffset(RibbonTab tab, int offsetX)
			{
				//this should be current no need to force it.
				this.VerifyTabLayout(tab, false);

				// Group positions come from each layout's LastPosition, so the tab layout is
				// verified first. For the selected tab that call recalculates nothing.
				RibbonGroupCollection groups = tab.Groups;
				int groupCount = groups.Count;
				RibbonGroup group;
				for (int i = 0; i < groupCount; i++)
				{
					group = groups[i];
					if (group.Visible)
					{
						Rectangle pos = group.Layout.LastPosition;
						// The Y passed is the group's own top, so only the horizontal range is
						// really tested. The left edge counts as inside and the right edge does
						// not.
						if (pos.Contains(offsetX, group.Layout.LastPosition.Top))
							return group;
					}
				}

				// Returns null when offsetX falls between groups or past the last visible group.
				return null;
			}

            /// <summary>
            /// Assures the specified tabs layout is current w.r.t the current length extent.
            /// </summary>
            /// <param name="tab"></param>
            /// <param name="force"></param>
            internal void VerifyTabLayout(RibbonTab tab, bool force)
            {
                // we only used and cached the layout of the tab being displayed.
                if (force || tab != this.ribbon.SelectedTab)
                {
                    // Non-selected tabs, or any tab when forced, are laid out at the container
                    // width less the tab page's left and right borders.
                    int tabPageWidth = this.ribbon.RibbonContainerExtent;
                    UIElementBorderWidths tabLaytBorders = this.ribbon.CalculateBorderWidths(TabPageBorderStyle);
                    tabPageWidth -= tabLaytBorders.Left + tabLaytBorders.Right;
                    // The extent is set before the rectangle is calculated, because
                    // CalculateTabPageLayoutRect reads the layout's preferred size. Item positions
                    // are calculated last.
                    tab.Layout.SetCurrentExtent(tabPageWidth);
                    tab.Layout.LastPosition = CalculateTabPageLayoutRect(tab.Layout);
                    tab.Layout.CalculateItemPositions();
                }
            }

            /// <summary>
            /// Decides auto-collapse from the form size. The ribbon area hides when either
            /// dimension falls below its resolved threshold, and never in design mode. Example:
            /// thresholds of 300 by 250 and a 280 by 400 form return true.
            /// </summary>
            internal bool ShouldHideRibbonArea(System.Drawing.Size formSize)
            {
                if (this.ribbon.IsDesignMode)
                {
                    return false;
                }

                return formSize.Width < this.ribbon.AutoCollapseThresholdHorizontalResolved || formSize.Height < this.ribbon.AutoCollapseThresholdVerticalResolved;
            }


            /// <summary>
            /// Maps a system button id to the system button type.
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            internal static ThemedWindow.SystemButtonType GetThemedWindowSystemButtonType(SystemButtonId id)
            {
                switch (id)
                {
                    case SystemButtonId.Close:
                        return ThemedWindow.SystemButtonType.Close;

                    case SystemButtonId.Maximize:
                        return ThemedWindow.SystemButtonType.Maximize;

                    case SystemButtonId.Minimize:
                        return ThemedWindow.SystemButtonType.Minimize;

                    case SystemButtonId.Restore:
                        return ThemedWindow.SystemButtonType.Restore;

                    // Any unrecognised id falls back to the close button type.
                    default:
                        return ThemedWindow.SystemButtonType.Close;
                }
            }


            /// <summary>
            /// Marks the QAT size dirty only when the manager's tool layout version differs from
            /// the version recorded here. A null manager, or an unchanged version, triggers no
            /// re-measure.
            /// </summary>
            internal void OnToolsChanged(PropChangeInfo pci)
            {
                UltraToolbarsManager mgr = this.ribbon.ToolbarsManager;
                if (mgr != null && this.toolsLayoutVersion != mgr.ToolLayoutVersion)
                {
                    this.Dirty(RibbonMetricsFlags.QatSizeChanged);
                }
            }


            #endregion //RibbonMetrics properties and methods

        }
        #endregion //RibbonMetrics
        #region RibbonAccessibleObject

        /// <summary>
        /// Class used to represent the behavior in relation to being accessible.
        /// </summary>
        public partial class RibbonAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// The ribbon whose parts this object exposes, set once in the constructor.
            /// </summary>
            private Ribbon ribbon;

            public RibbonAccessibleObject(Ribbon ribbon)
            {
                this.ribbon = ribbon;
            }

            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    // Bounds are the ribbon element's rectangle converted to screen coordinates
                    // through its owning control. Before the element exists, an empty rectangle is
                    // returned.
                    UIElement ribbonElement = this.ribbon.UIElement;

                    if (ribbonElement == null)
                        return Rectangle.Empty;

                    return ribbonElement.Control.RectangleToScreen(ribbonElement.Rect);
                }
            }

            public override string Description
            {
                get
                {
                    // Passes through the ribbon's own accessible description.
                    return ribbon.AccessibleDescription;
                }
            }

            /// <summary>
            /// Children are fixed slots in this order: QAT, its quick customize tool, caption area,
            /// minimize, maximize and close buttons, tab item area, tab item toolbar, application
            /// menu button, group area, then the manager's focused object at index 10. Any other
            /// index gives null.
            /// </summary>
            public override AccessibleObject GetChild(int index)
            {
                switch (index)
                {
                    case 0:
                        return ribbon.QuickAccessToolbar.AccessibilityObject;

                    case 1:
                        return ribbon.QuickAccessToolbar.QuickCustomizeTool.AccessibilityObject;

                    case 2:
                        return ribbon.RibbonCaptionAreaAccessibilityObject;

                    case 3:
                        return ribbon.RibbonCaptionMinimizeButtonAccessibilityObject;

                    case 4:
                        return ribbon.RibbonCaptionMaximizeButtonAccessibilityObject;

                    case 5:
                        return ribbon.RibbonCaptionCloseButtonAccessibilityObject;

                    case 6:
                        return ribbon.RibbonTabItemAreaAccessibilityObject;

                    case 7:
                        return ribbon.TabItemToolbar.AccessibilityObject;

                    case 8:
                        return ribbon.ApplicationMenu.ApplicationMenuButtonAccessibilityObject;

                    case 9:
                        return ribbon.RibbonGroupAreaAccessibilityObject;

                    case 10:
                        return ribbon.ToolbarsManager.GetFocusedAccessibleObject();
                }

                return null;
            }

            public override int GetChildCount()
            {
                return 10;
            }
			
			/// <summary>
			/// Focus is looked up through the toolbars manager rather than among the fixed
			/// children.
			/// </summary>
			public override AccessibleObject GetFocused()
			{
				return this.Ribbon.ToolbarsManager.GetFocusedAccessibleObject();
			}

			/// <summary>
			/// Returns the associated UltraToolbarsManager instance's DockWithinCotainer for
			/// synchronizing events between the thread hosting this object and the UI.
			/// </summary>
            protected override Control GetMarshallingControl()
            {
                UltraToolbarsManager toolbarsManager = this.ribbon.ToolbarsManager;
                // Without a manager there is no control to marshal calls through, so null is
                // returned.
                if (toolbarsManager == null)
                    return null;

                return toolbarsManager.DockWithinContainer;
            }

            public override string Name
            {
                get
                {
                    // Returning null or empty will instruct us to provide a default name
                    //
                    if (false == String.IsNullOrEmpty(base.Name))
                        return base.Name;

                    // The localized default ribbon name applies only when no name has been set.
                    return SR.GetString("AccessibleName_Ribbon");
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// FirstChild gives the QAT. LastChild asks for the child two below the count, which is
            /// index 8, the application menu button. Every other direction returns null.
            /// </summary>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                int index;

                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                        return this.GetChild(0);

                    case AccessibleNavigation.LastChild:
                        index = this.GetChildCount() - 2;
                        return this.GetChild(index);
                }

                return null;
            }

            /// <summary>
            /// Returns the ribbon container's associated AccessibilityObject. This prevents
            /// issues when the object traverses from a child accessible object to a parent.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    // The parent is the ribbon container's accessible object, so walking up from
                    // the ribbon leaves through its hosting control.
                    return this.ribbon.RibbonContainer.AccessibilityObject;
                }
            }

            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.PropertyPage;
                }
            }

            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates states = AccessibleStates.None;

                    // Only visibility is reported: a hidden ribbon is Invisible and all other
                    // states stay clear.
                    if (!this.ribbon.VisibleResolved)
                        states |= AccessibleStates.Invisible;

                    return states;
                }
            }

            public Ribbon Ribbon
            {
                get
                {
                    return this.ribbon;
                }
            }
        }
        #endregion //RibbonAccessibleObject
        #region RibbonCaptionAreaAccessibilityObject

        /// <summary>
        /// Class that represents the ribbon caption area in accessibility scenarios.
        /// </summary>
        public partial class RibbonCaptionAreaAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// The ribbon whose caption area this object describes.
            /// </summary>
            private Ribbon ribbon;

            public RibbonCaptionAreaAccessibleObject(Ribbon ribbon)
            {
                this.ribbon = ribbon;
            }

            private RibbonCaptionAreaUIElement RibbonCaptionAreaUIElement
            {
                get
                {
                    // Looks up the live caption area element. When the lookup finds none, the
                    // result is null, and State reports Invisible.
                    return this.ribbon.GetRibbonElement(typeof(RibbonCaptionAreaUIElement)) as RibbonCaptionAreaUIElement;
                }
            }

            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    Rectangle rect = Rectangle.Empty;
                    RibbonCaptionAreaUIElement element = this.RibbonCaptionAreaUIElement;

                    // The caption rectangle includes the contextual tab group headers. Without an
                    // element, the empty rectangle is still converted, giving a zero-size
                    // rectangle at the container's screen origin.
                    if (element != null)
                        rect = element.captionAreaRectIncludingContextualTabGroups;

                    rect = this.ribbon.RibbonContainer.RectangleToScreen(rect);
                    return rect;
                }
            }

            public override AccessibleObject GetChild(int index)
            {
                // Children are exactly the ribbon's contextual tab groups, in collection order.
                return this.ribbon.ContextualTabGroups[index].ContextualTabGroupAccessibilityObject;
			}

			public override int GetChildCount()
			{
				return this.ribbon.contextualTabGroups.Count;
            }

            /// <summary>
			/// Returns the associated UltraToolbarsManager instance's DockWithinCotainer for
			/// synchronizing events between the thread hosting this object and the UI.
			/// </summary>
            protected override Control GetMarshallingControl()
            {
                UltraToolbarsManager toolbarsManager = this.ribbon.ToolbarsManager;
                // With no toolbars manager, null is returned because there is no hosting control.
                if (toolbarsManager == null)
                    return null;

                return toolbarsManager.DockWithinContainer;
            }

            public override string Name
            {
                get
                {
                    string name = base.Name;
                    if (string.IsNullOrEmpty(name) == false)
                        return name;

                    // Falls back to the localized caption name when no name has been set.
                    return SR.GetString("AccessibleName_RibbonCaption");
                }
                set
                {
                    base.Name = value;
                }
            }

            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                int index;
                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                        // FirstChild and LastChild both return null when there are no contextual
                        // tab groups.
                        if (ribbon.ContextualTabGroups.Count == 0)
                            return null;
                        return ribbon.ContextualTabGroups[0].ContextualTabGroupAccessibilityObject;

                    case AccessibleNavigation.LastChild:
                        index = ribbon.ContextualTabGroups.Count - 1;
                        if (index < 0)
                            return null;
                        return ribbon.ContextualTabGroups[index].ContextualTabGroupAccessibilityObject;

                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        // Sibling and directional moves are resolved by the ribbon, which is told
                        // the request comes from the caption area.
                        return ribbon.Navigate(RibbonAccessibleChildItem.RibbonCaption, navdir);
                }

                return null;
            }

            /// <summary>
            /// Returns the parent RibbonAccessibilityObject's AccessibilityObject. This prevents
            /// issues when the object traverses from a child accessible object to a parent.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    return ribbon.AccessibilityObject;
                }
            }

            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.TitleBar;
                }
            }

            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates states = AccessibleStates.None;

                    // Only presence is reported: Invisible when the caption element cannot be
                    // found, and no other state.
                    if (null == this.RibbonCaptionAreaUIElement)
                        states |= AccessibleStates.Invisible;

                    return states;
                }
            }

			/// <summary>
			/// Returns the Caption of the Form associated with the Ribbon.
			/// </summary>
			/// <remarks>
			/// <para class="body">If a value has been set, that value is returned instead.</para>
			/// </remarks>
            public override string Value
            {
                get
                {
                    // An explicitly set value wins. Otherwise the hosting form's caption text is
                    // reported, and when the host is not a Form the unset base value is returned.
                    string value = base.Value;
                    if (null != value && value.Length > 0)
                        return value;

                    Form form = ribbon.ToolbarsManager.DockWithinContainer as Form;

                    if (form == null)
                        return value;

                    return form.Text;
                }
                set
                {
                    base.Value = value;
                }
            }
        }
        #endregion //RibbonCaptionAreaAccessibilityObject
        #region RibbonCaptionButtonAccessibilityObject

        /// <summary>
        /// Class that represents the ribbon caption button in accessibility scenarios.
        /// </summary>	        
        public partial class RibbonCaptionButtonAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// Command codes identifying which caption button this object stands for. buttonType is
            /// matched against them.
            /// </summary>
            private const int ScMinimize = 0xF020;
            private const int ScMaximize = 0xF030;
            private const int ScClose = 0xF060;

            private RibbonCaptionButtonUIElement RibbonCaptionButtonUIElement
            {
                get
                {
                    // The element is looked up by ButtonId, which follows the window state. The
                    // same object therefore finds the restore element when the form is minimized
                    // or maximized.
                    return this.ribbon.GetRibbonElement(typeof(RibbonCaptionButtonUIElement), this.ButtonId) as RibbonCaptionButtonUIElement;
                }
            }

            private Ribbon ribbon;
            /// <summary>
            /// Holds one of the three command codes. Any other value makes ButtonId 0.
            /// </summary>
            private int buttonType;

            public RibbonCaptionButtonAccessibleObject(Ribbon ribbon, int buttonType)
            {
                this.ribbon = ribbon;
                this.buttonType = buttonType;
            }

            internal SystemButtonId ButtonId
            {
                get
                {
                    // The minimize and maximize buttons turn into Restore when the form is already
                    // in that state. Example: on a maximized form, an ScMaximize object reports
                    // Restore.
                    switch (this.buttonType)
                    {
                        case ScMinimize:
                            if (this.FormWindowState != FormWindowState.Minimized)
                                return SystemButtonId.Minimize;
                            else
                                return SystemButtonId.Restore;

                        case ScMaximize:
                            if (this.FormWindowState != FormWindowState.Maximized)
                                return SystemButtonId.Maximize;
                            else
                                return SystemButtonId.Restore;

                        case ScClose:
                            return SystemButtonId.Close;
                        default:
                            return 0;
                    }
                }
            }

            private UltraToolbarsManager ToolbarsManager
            {
                get
                {
                    return this.ribbon.ToolbarsManager;
                }
            }

            private Form Form
            {
                get
                {
                    if (null == this.ToolbarsManager)
                        return null;

                    // Only a Form host is used. Any other container, or no manager, yields null.
                    return this.ToolbarsManager.DockWithinContainer as Form;
                }
            }

            private FormWindowState FormWindowState
            {
                get
                {
                    // With no Form host the state is treated as Normal, so ButtonId keeps the
                    // plain minimize or maximize id.
                    if (null == this.Form)
                        return FormWindowState.Normal;

                    return this.Form.WindowState;
                }
            }

            public override Rectangle Bounds
            {
                get
                {
                    Rectangle rect = Rectangle.Empty;

                    RibbonCaptionButtonUIElement element = this.RibbonCaptionButtonUIElement;

                    // Uses the button element's rectangle, converted from container to screen
                    // coordinates. When the element is missing, a zero-size rectangle results.
                    if (element != null)
                        rect = element.Rect;

                    rect = this.ribbon.RibbonContainer.RectangleToScreen(rect);

                    return rect;
                }
            }

            public override string DefaultAction
            {
                get
                {
                    // The default action text is the same localized string for every caption
                    // button.
                    return SR.GetString("DefaultAction_RibbonCaptionButton");
                }
            }

            public override void DoDefaultAction()
            {
                // Passes the resolved ButtonId, so invoking the maximize button on a maximized
                // form is handled as a restore click.
                this.ribbon.OnFormCaptionButtonClicked(this.ButtonId);
            }

			/// <summary>
			/// Returns the associated UltraToolbarsManager instance's DockWithinCotainer for
			/// synchronizing events between the thread hosting this object and the UI.
			/// </summary>
            protected override Control GetMarshallingControl()
            {
                UltraToolbarsManager toolbarsManager = this.ribbon.ToolbarsManager;
                // Without a manager, null is returned and there is no control for marshalling.
                if (toolbarsManager == null)
                    return null;

                return toolbarsManager.DockWithinContainer;
            }

            public override string Name
            {
                get
                {
                    string name = base.Name;

                    if (string.IsNullOrEmpty(name) == false)
                        return name;

                    // Default names follow ButtonId. Restore is split by buttonType, so the
                    // restore coming from minimize and the one coming from maximize get different
                    // names.
                    switch (this.ButtonId)
                    {
                        case SystemButtonId.Minimize:
                            name = SR.GetString("AccessibleName_RibbonCaptionButtonMinimize");
                            break;

                        case SystemButtonId.Maximize:
                            name = SR.GetString("AccessibleName_RibbonCaptionButtonMaximize");
                            break;

                        case SystemButtonId.Restore:
                            switch (this.buttonType)
                            {
                                case ScMinimize:
                                    name = SR.GetString("AccessibleName_RibbonCaptionButtonRestoreUp");
                                    break;

                                case ScMaximize:
                                    name = SR.GetString("AccessibleName_RibbonCaptionButtonRestoreDown");
                                    break;
                            }
                            break;

                        case SystemButtonId.Close:
                            name = SR.GetString("AccessibleName_RibbonCaptionButtonClose");
                            break;
                    }

                    // For an id not handled above, the empty name read from base is returned.
                    return name;
                }
                set
                {
                    base.Name = value;
                }
            }

            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                switch (navdir)
                {
                    // Caption buttons have no children.
                    case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:
                        return null;
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        // Directional moves go to the ribbon, tagged with this button's kind. An
                        // unrecognised buttonType returns null.
                        switch (this.buttonType)
                        {
                            case ScMinimize:
                                return ribbon.Navigate(RibbonAccessibleChildItem.MinimizeButton, navdir);
                            case ScMaximize:
                                return ribbon.Navigate(RibbonAccessibleChildItem.MaximizeButton, navdir);
                            case ScClose:
                                return ribbon.Navigate(RibbonAccessibleChildItem.CloseButton, navdir);
                        }
                        break;
                }

                return null;
            }

            /// <summary>
            /// Returns the parent RibbonAccessibilityObject's AccessibilityObject. This prevents
            /// issues when the object traverses from a child accessible object to a parent.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    // The parent is the ribbon's accessible object, so moving up from a caption
                    // button returns to the ribbon rather than the caption area.
                    return ribbon.AccessibilityObject;
                }
            }

            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.PushButton;
                }
            }

            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates states = AccessibleStates.None;
                    // A missing element means the button is not shown and is reported Invisible. A
                    // present but disabled element is reported Unavailable.
                    RibbonCaptionButtonUIElement element = this.RibbonCaptionButtonUIElement;
                    if (null == element)
                        states |= AccessibleStates.Invisible;
                    else if (false == element.Enabled)
                        states |= AccessibleStates.Unavailable;

                    return states;
                }
            }
        }
        #endregion //RibbonCaptionButtonAccessibilityObject
        #region RibbonTabItemAreaAccessibilityObject

        /// <summary>
        /// Class that represents the ribbon tab item area in accessibility scenarios.
        /// </summary>
        public partial class RibbonTabItemAreaAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// The ribbon whose tab row this object describes.
            /// </summary>
            private Ribbon ribbon;

            public RibbonTabItemAreaAccessibleObject(Ribbon ribbon)
            {
                this.ribbon = ribbon;
            }

            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    Rectangle rect = Rectangle.Empty;

                    RibbonTabItemAreaUIElement element = this.RibbonTabItemAreaUIElement;
                    // Bounds are the tab item area element's rectangle in screen coordinates. The
                    // size is zero when the element is absent.
                    if (element != null)
                        rect = element.Rect;

                    rect = this.ribbon.RibbonContainer.RectangleToScreen(rect);

                    return rect;
                }
            }

            /// <summary>
            /// Children are the visible tabs first, then the left and right pager buttons. Example:
            /// with 3 visible tabs, indices 0 to 2 are tabs, 3 is the left pager, 4 the right
            /// pager, and 5 or more give null.
            /// </summary>
            public override AccessibleObject GetChild(int index)
            {
                int visibleCount = ribbon.Tabs.VisibleTabs.Count;
                if (index < visibleCount)
                {
                    // Each tab is reached through ITabItem to get its accessibility object.
                    ITabItem tab = ribbon.Tabs.VisibleTabs[index] as ITabItem;
                    return tab.AccessibilityObject;
                }

                // The index is rebased past the tabs, then stepped once for each pager button.
                index -= visibleCount;
                if (index == 0)
                    return ribbon.RibbonTabPagerButtonLeftAccessibilityObject;

                index--;
                if (index == 0)
                    return ribbon.RibbonTabPagerButtonRightAccessibilityObject;

                return null;
            }

            public override int GetChildCount()
            {
                int count = 0;

                count += ribbon.Tabs.VisibleTabs.Count;
                // Both pager buttons are always counted; their visibility is not checked.
                count += 2;

                return count;
            }

			/// <summary>
			/// Returns the associated UltraToolbarsManager instance's DockWithinCotainer for
			/// synchronizing events between the thread hosting this object and the UI.
			/// </summary>
            protected override Control GetMarshallingControl()
            {
                UltraToolbarsManager toolbarsManager = this.ribbon.ToolbarsManager;
                // No manager means no hosting control, so null is returned.
                if (toolbarsManager == null)
                    return null;

                return toolbarsManager.DockWithinContainer;
            }

            public override string Name
            {
                get
                {
                    string name = base.Name;
                    if (string.IsNullOrEmpty(name) == false)
                        return name;

                    // Falls back to the localized tab area name when no name has been set.
                    name = SR.GetString("AccessibleName_RibbonTabs");
                    return name;
                }
                set
                {
                    base.Name = value;
                }
            }

            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                int index;
                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                        return GetChild(0);

                    case AccessibleNavigation.LastChild:
                        // LastChild is the right pager button, since both pagers come after every
                        // tab.
                        index = GetChildCount() - 1;
                        return GetChild(index);

                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        // Directional moves are handed to the ribbon, tagged as coming from the
                        // tab item area.
                        return ribbon.Navigate(RibbonAccessibleChildItem.RibbonTabItemArea, navdir);

                }

                return null;
            }

            /// <summary>
            /// Returns the parent RibbonAccessibilityObject's AccessibilityObject. This prevents
            /// issues when the object traverses from a child accessible object to a parent.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    return ribbon.AccessibilityObject;
                }
            }

            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.PageTabList;
                }
            }
        }
        #endregion //RibbonTabItemAreaAccessibilityObject
	}
}
