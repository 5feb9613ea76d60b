/*
 * Computes and caches the layout metrics the ribbon uses: sizes, heights, available widths and the
 * button, border and tab styles that follow from the toolbars manager's resolved style. Most
 * properties keep their value in a field with a "not yet computed" marker, such as a negative
 * number, an empty Size, a Default enum value or null, and fill it on first read. A few, such as
 * RibbonHeight, TabAreaHeight and PreferredTabItemExtent, are rebuilt on every read from the
 * cached ones. Dirty takes a set of flags, resets the matching fields so the next read recomputes
 * them, and can mark the quick access toolbar for a width adjustment. AdjustQatWidthIfNecessary
 * applies that adjustment the next time QatWidthActual is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;


namespace Infragistics.Win.UltraWinToolbars
{
	//***********************************************************************************


	/// <summary>
	/// An object that represents the Ribbon user interface.
	/// </summary>
	public partial class Ribbon 
		: 
		SubObjectBase, 
		ISerializable, 
		IDeserializationCallback,
		IKeyTipContainer
	{

		//***********************************************************************************

		#region RibbonMetrics

		internal partial class RibbonMetrics
		{
			//***********************************************************************************


			internal Size DialogBoxLauncherSize
			{
				// Cached while advancedButtonSize is non-empty, and only a StyleChanged Dirty
				// clears it. The size is the launcher glyph plus 4 in each direction plus the
				// left/right and top/bottom border widths of DialogBoxLauncherStyle. For example,
				// a 12x12 glyph with 2-pixel borders gives 12+4+2+2 = 20 in each direction.
				get
				{
					if ( this.advancedButtonSize.IsEmpty )
					{
						Image image = this.ribbon.ToolbarsManager.GetDialogBoxLauncherGlyph( );
						this.advancedButtonSize = image.Size;
						
						//these little tweaks makes the button size look right
						this.advancedButtonSize.Width += 4;
						this.advancedButtonSize.Height += 4;

						// Borders are measured for the Normal state on all sides, so the size fits
						// the button as drawn at rest.
						UIElementBorderWidths uiebw = DrawUtility.CalculateButtonBorderWidths
						( 
							this.DialogBoxLauncherStyle, 
							UIElementButtonState.Normal, 
							Border3DSide.All, 
							null, 
							true //including raised inner border (3d)
						);

						this.advancedButtonSize.Width += ( uiebw.Left + uiebw.Right );
						this.advancedButtonSize.Height += ( uiebw.Bottom + uiebw.Top );
					}

					return this.advancedButtonSize;
				}
			}


			internal UIElementButtonStyle DialogBoxLauncherStyle
			{
				get
				{
					// The style is picked once from the manager's resolved style. A style that no
					// case lists leaves the field at Default, so the switch runs again on the next
					// read and Default is returned.
					if ( this.advancedButtonStyle == UIElementButtonStyle.Default )
					{
						switch ( this.ribbon.ToolbarsManager.StyleResolved )
						{
							case ToolbarStyle.Office2000:
								{
									this.advancedButtonStyle = UIElementButtonStyle.Win9XCommandButton;
									break;
								}
							case ToolbarStyle.Office2003:
								{
									this.advancedButtonStyle = UIElementButtonStyle.OfficeXPCommandButton;
									break;
								}
							case ToolbarStyle.OfficeXP:
								{
									this.advancedButtonStyle = UIElementButtonStyle.Flat;
									break;
								}
							case ToolbarStyle.VisualStudio2005:
								{
									this.advancedButtonStyle = UIElementButtonStyle.WindowsXPCommandButton;
									break;
								}
							case ToolbarStyle.Office2007:
								{
									this.advancedButtonStyle = UIElementButtonStyle.Office2007CommandButton;
									break;
								}
						}
					}

					return this.advancedButtonStyle;
				}
			}

	
			internal int CaptionAreaHeight
			{
				get
				{
					// A negative value means the height has not been computed. Dirty with
					// CaptionAreaHeight sets it back to -1.
					if ( this.captionAreaHeight < 0 )
						this.captionAreaHeight = this.CalculateCaptionAreaHeight( );

					return this.captionAreaHeight;
				}
			}

			internal UIElementButtonStyle CollapsedRibbonGroupButtonStyle
			{
				get
				{
					// Copies the dialog box launcher style. Both are reset by StyleChanged, so
					// they stay in step after a style change.
					if ( this.collapsedRibbonGroupButtonStyle == UIElementButtonStyle.Default )
					{
						this.collapsedRibbonGroupButtonStyle = this.DialogBoxLauncherStyle;
					}

					return this.collapsedRibbonGroupButtonStyle;
				}
			}

			internal int DefaultGroupCaptionHeight
			{
				get
				{
					if ( this.defaultGroupCaptionHeight < 0 )
					{
						// Holds the height of the group caption size that the ribbon computes,
						// until a DefaultGroupCaptionSize Dirty.
						this.defaultGroupCaptionHeight = this.ribbon.CalculateGroupCaptionSize( null ).Height;
					}

					return this.defaultGroupCaptionHeight;
				}
			}

			internal int DefaultGroupCaptionHeightWithBorders
			{
				get
				{
					if ( this.defaultGroupCaptionHeightWithBorders < 0 )
					{
						// Adds only the bottom group border. This sum is reset by its own flag, so
						// clearing DefaultGroupCaptionSize alone leaves the older sum cached here.
						this.defaultGroupCaptionHeightWithBorders = this.DefaultGroupCaptionHeight + this.ribbon.GetGroupBorderWidths( ).Bottom;
					}

					return this.defaultGroupCaptionHeightWithBorders;
				}
			}

			internal UIElementButtonStyle FormCaptionButtonStyle
			{
				get
				{
					if ( this.formCaptionButtonStyle == UIElementButtonStyle.Default )
					{
						UltraToolbarsManager tbm = this.ribbon.ToolbarsManager;
						// With no toolbars manager the Office2007 command button style is used.
						// Among the resolved styles, only Office2007 gets it, and all others are
						// Borderless.
						if ( tbm == null )
							this.formCaptionButtonStyle = UIElementButtonStyle.Office2007CommandButton;
						else
						{
							switch ( tbm.StyleResolved )
							{
								case ToolbarStyle.Office2007:
									{
										this.formCaptionButtonStyle = UIElementButtonStyle.Office2007CommandButton;
										break;
									}
								case ToolbarStyle.Office2000:
								case ToolbarStyle.Office2003:
								case ToolbarStyle.VisualStudio2005:
								case ToolbarStyle.OfficeXP:
									{
										this.formCaptionButtonStyle = UIElementButtonStyle.Borderless;
										break;
									}
								default:
									this.formCaptionButtonStyle = UIElementButtonStyle.Borderless;
									break;
							}
						}
					}

					return this.formCaptionButtonStyle;
				}
			}

			internal int GroupToolAreaHeight
			{
				get
				{
					if ( this.groupToolAreaHeight < 0 )
					{
						// Room for either one large tool or three small tools stacked, whichever
						// is taller. For example, a large tool 66 high and small tools 24 high
						// give max(66, 72) = 72.
						this.groupToolAreaHeight = Math.Max( this.LargeGroupToolHeight, this.SmallGroupToolHeight * 3 );
					}

					return this.groupToolAreaHeight;
				}
			}
			
			
			internal int LargeGroupToolHeight
			{
				get
				{
					// Reset together with the small tool height and the group tool area height by
					// the GroupToolAreaHeight flag.
					if ( this.largeGroupToolHeight < 0 )
						this.largeGroupToolHeight = this.CalculateGroupToolHeight( true );

					return this.largeGroupToolHeight;
				}
			}

			internal Size MaxAvailableTabAreaSize
			{
				get
				{
					// An empty Size marks the value as not computed. If the container is missing
					// and both parts stay 0, the value is rebuilt on every read.
					if ( this.maxAvailableTabAreaSize.IsEmpty )
					{
						Size size = Size.Empty;

						Control containerControl = this.ribbon.RibbonContainer;

						if ( containerControl != null )
						{
							{
								// this is the width of the container control (form, control, usercontrol) that hosts the ribbon
								size.Width = this.ribbon.RibbonContainerExtent;

								// The width is the container extent less the tab item insets on
								// both sides.
								size.Width -= this.ribbon.TabItemElementHorizontalInsetLeft;
								size.Width -= this.ribbon.TabItemElementHorizontalInsetRight;
							}

							// The tops of the tabs start directly below the caption, so use the height of the dock container.
							UltraToolbarsManager toolbarsManager = this.ribbon.ToolbarsManager;
							// The height comes from the dock container's client area. It stays 0
							// when there is no manager or dock container.
							if ( toolbarsManager != null )
							{
								Control dockContainer = toolbarsManager.DockWithinContainer;
								if ( dockContainer != null )
									size.Height = dockContainer.ClientSize.Height;
							}
						}

						this.maxAvailableTabAreaSize = size;
					}

					// The minimum clamp is applied on every read and is not stored. The cache
					// keeps the raw width, and callers get at least MinimumTabItemExtent: a raw
					// width of 300 with a minimum of 420 returns 420.
					Size result = this.maxAvailableTabAreaSize;

					if ( result.Width < this.MinimumTabItemExtent )
						result.Width = this.MinimumTabItemExtent;

					return result;
				}
			}

			internal int MinimumCaptionAreaWidth
			{
				get
				{
					if ( this.minimumCaptionAreaWidth < 0 )
					{
						int width = 0;

						// The application menu button and the system menu icon are alternatives
						// here, and the menu button takes precedence. For example, a 40-wide menu
						// button and 90 of caption buttons give 40+90+5 = 135.
						if ( this.ribbon.IsApplicationMenuVisible )
							width += RibbonMetrics.ApplicationMenuButtonSize.Width;
						else if ( this.ribbon.IsSystemMenuVisibleInCaption( false ) )
							width += this.SystemMenuIconSize.Width;

						width += this.GetCaptionButtonsSize( false ).Width;
						width += 5;

						this.minimumCaptionAreaWidth = width;
					}

					return this.minimumCaptionAreaWidth;
				}
			}

			internal int MinimumTabItemExtent
			{
				get
				{
					if ( this.minimumTabItemExtent < 0 )
					{
						// Sums the minimum width of every visible tab, one inter-tab gap for each
						// adjacent pair, and the space before and after the tabs. For example, 4
						// tabs at 30, spacing 2, 5 before and 3 after give 120+6+5+3 = 134. With
						// no visible tabs only the before and after spaces count.
						int visibleTabCount = this.ribbon.TabProvider.VisibleTabsCount;

						int availableWidth = visibleTabCount * this.ribbon.TabProvider.MinTabWidth;

						Infragistics.Win.UltraWinTabs.TabManager tabManager = this.ribbon.TabManager;

						if ( visibleTabCount > 0 )
							availableWidth += tabManager.InterTabSpacingResolved * ( visibleTabCount - 1 );

						availableWidth += tabManager.SpaceAfterTabsResolved;
						availableWidth += tabManager.SpaceBeforeTabsResolved;

						this.minimumTabItemExtent = availableWidth;
					}

					return this.minimumTabItemExtent;
				}
			}

			internal int MinTabWidth
			{
				get
				{
					if ( this.minTabWidth < 0 )
					{
						// A constant 19 plus the tab item's left and right borders. The cast
						// requires the tab manager to be a RibbonTabManager, otherwise it throws
						// InvalidCastException.
						int result = 19;

						UIElementBorderWidths borderWidths = ((RibbonTabManager)this.ribbon.TabManager).TabItemBorderWidths;

						result += borderWidths.Left + borderWidths.Right;

						this.minTabWidth = result;
					}

					return this.minTabWidth;
				}
			}

			internal UIElementButtonStyle PagerButtonStyle
			{
				get
				{
					// Not cached on its own. It follows DialogBoxLauncherStyle, including that
					// property's reset on StyleChanged.
					return this.DialogBoxLauncherStyle;
				}
			}

			internal ParsedFormattedTextValue ParsedRibbonCaption
			{
				get
				{
					if ( this.parsedCaption == null )
					{
						Exception ex;
						string text = this.ribbon.CaptionActiveResolved;
						// The caption is parsed as formatted text first. If that reports an
						// exception it is parsed again as HTML text, and the second result is kept
						// whether or not it also reports one.
						this.parsedCaption = ParsedFormattedTextValue.Parse( text, ParsedFormattedTextValue.ValueType.FormattedText, out ex );
						if ( ex != null )
						{
							this.parsedCaption = ParsedFormattedTextValue.Parse( text, ParsedFormattedTextValue.ValueType.HtmlText, out ex );
						}
					}
					return this.parsedCaption;
				}
			}

			internal ParsedFormattedTextValue ParsedRibbonCaptionInactive
			{
				get
				{
					// Parsed and cached like ParsedRibbonCaption in its own field. Both are
					// cleared by RibbonCaptionChanged.
					if ( this.parsedCaptionInactive == null )
					{
						Exception ex;
						string text = this.ribbon.CaptionActiveResolved;
						this.parsedCaptionInactive = ParsedFormattedTextValue.Parse( text, ParsedFormattedTextValue.ValueType.FormattedText, out ex );
						if ( ex != null )
						{
							this.parsedCaptionInactive = ParsedFormattedTextValue.Parse( text, ParsedFormattedTextValue.ValueType.HtmlText, out ex );
						}
					}
					return this.parsedCaptionInactive;
				}
			}

			internal int PreferredTabItemExtent
			{
				get
				{
					// Recomputed on every read: the tab manager's required width plus 18 per
					// visible tab. For example, 300 required with 5 tabs gives 390.
					int result = this.ribbon.TabManager.GetRequiredSize( ).Width;

					result += ( this.ribbon.TabProvider.VisibleTabsCount * 18 );

					return result;
				}
			}

			internal UIElementBorderStyle QatBottomAreaBorderStyle
			{
				get
				{
					// Chosen once per style and kept until StyleChanged. Styles not listed fall
					// back to Rounded1.
					if ( this.qatBottomAreaBorder == UIElementBorderStyle.Default )
					{
						switch ( this.ribbon.ToolbarsManager.StyleResolved )
						{
							case ToolbarStyle.Office2000:
								this.qatBottomAreaBorder = UIElementBorderStyle.RaisedSoft;
								break;
							case ToolbarStyle.Office2003:
								this.qatBottomAreaBorder = UIElementBorderStyle.Rounded1;
								break;
							case ToolbarStyle.Office2007:
								this.qatBottomAreaBorder = UIElementBorderStyle.Rounded1Etched;
								break;
							case ToolbarStyle.OfficeXP:
								this.qatBottomAreaBorder = UIElementBorderStyle.Etched;
								break;
							case ToolbarStyle.VisualStudio2005:
								this.qatBottomAreaBorder = UIElementBorderStyle.Rounded1;
								break;
							default:
								this.qatBottomAreaBorder = UIElementBorderStyle.Rounded1;
								break;
						}
					}

					return this.qatBottomAreaBorder;
				}
			}

			internal int QatBottomAreaHeight
			{
				get
				{
					if ( this.qatBottomAreaHeight < 0 )
					{
						// The quick access toolbar height plus the top and bottom borders of the
						// bottom area plus 1. For example, 22 with 2-pixel borders gives 27. The
						// underlying QatHeight is reset by QatSizeChanged, but this total only by
						// QatBottomAreaHeight.
						int requiredHeight = this.QatHeight;

						UIElementBorderWidths borderWidths = this.ribbon.CalculateBorderWidths( this.QatBottomAreaBorderStyle );
						requiredHeight += borderWidths.Top + borderWidths.Bottom;
						requiredHeight++;

						this.qatBottomAreaHeight = requiredHeight;
					}

					return this.qatBottomAreaHeight;
				}
			}

			internal int QatBottomToolWidthAvailable
			{
				get
				{
					if ( this.qatBottomToolWidthAvailable < 0 )
					{
						// The container extent less the bottom area's left and right borders,
						// cached until QatBottomAreaWidthAvailable.
						int result = this.ribbon.RibbonContainerExtent;

						UIElementBorderWidths borderWidths = this.ribbon.CalculateBorderWidths( this.QatBottomAreaBorderStyle );
						result -= borderWidths.Left + borderWidths.Right;
						this.qatBottomToolWidthAvailable = result;
					}

					return this.qatBottomToolWidthAvailable;
				}
			}

			internal int QatCustomizeButtonWidth
			{
				get
				{
					if ( this.qatCustomizeButtonWidth < 0 )
					{
						// The quick customize tool's logical width is measured once and kept until
						// StyleChanged.
						int result = this.ribbon.QuickAccessToolbar.QuickCustomizeTool.CalculateLogicalSizeOfToolInstance( ).Width;
						this.qatCustomizeButtonWidth = result;
					}

					return this.qatCustomizeButtonWidth;
				}
			}

			internal int QatTopAreaToolWidthAvailable
			{
				get
				{
					// Width left for quick access toolbar tools when they sit in the caption. It
					// starts from the container extent, takes off the leading caption items and
					// fixed margins, then keeps room for the caption buttons or the trailing
					// contextual tabs, whichever is wider.
					if ( this.qatTopAreaToolWidthAvailable < 0 )
					{
						// the width available for the ribbon
						int available = this.ribbon.RibbonContainerExtent;

						int result = available;

						if ( this.ribbon.IsApplicationMenuVisible )
							result -= RibbonMetrics.ApplicationMenuButtonSize.Width;
						// Unlike MinimumCaptionAreaWidth, both the application menu button and the
						// system menu icon are deducted when both are shown.
						if ( this.ribbon.IsSystemMenuVisibleInCaption( true ) )
							result -= this.SystemMenuIconSize.Width;

						int tabsAvailable = 0;
						// int.MaxValue means no contextual tab position was measured, so the final
						// Math.Min leaves the result as it is.
						int contextualTabSpace = int.MaxValue;
						Size captionButtonsSize = this.GetCaptionButtonsSize( true );
						if ( this.ShowContextualTabGroupCaptions )
						{
							Infragistics.Win.UltraWinTabs.TabManager tabManager = this.ribbon.TabManager;
							IList tabs = this.ribbon.Tabs.VisibleTabs;
							int tabSpacing = tabManager.InterTabSpacingResolved;

							int nonContextTabsVisible = 0;
							int endIndex = tabs.Count - 1;

							// Walks backwards from the last visible tab over the trailing run of
							// contextual tabs (or the designer add tab), adding their widths plus
							// one spacing between each pair. It stops at the first ordinary tab.
							for ( int i = endIndex; i >= 0; i-- )
							{
								ITabItem tab = (ITabItem)tabs[ i ];
								if ( !tab.Visible )
									continue;

								if ( tab != this.ribbon.DesignerAddTab &&
									( tab is RibbonTab == false ||
									( (RibbonTab)tab ).ContextualTabGroup == null ) )
									break;
								
								// we're going backwards so add the spacing to the total and
								// keep track of the number of contextual tabs
								Size size = tabManager.GetTabItemSize( tab );
								tabsAvailable += size.Width;

								if ( nonContextTabsVisible > 0 )
									tabsAvailable += tabSpacing;

								nonContextTabsVisible++;
							}

							if ( nonContextTabsVisible > 0 )
							{
								// When contextual tabs were found, this measures where they begin.
								// The start is the space before the tabs, the application menu
								// button if shown, and the leading non-contextual tabs up to the
								// first contextual or designer add tab.
								int contextTabsVisible = 0;

								contextualTabSpace = this.ribbon.TabManager.SpaceBeforeTabsResolved;

								if ( this.ribbon.IsApplicationMenuVisible )
								{
									contextualTabSpace += RibbonMetrics.ApplicationMenuButtonSize.Width;
								}
								
								for ( int i = 0, count = tabs.Count - 1; i < count; i++ )
								{
									ITabItem tab = (ITabItem)tabs[ i ];
									if ( !tab.Visible )
										continue;

									if ( tab == this.ribbon.DesignerAddTab ||
										tab is RibbonTab &&
										( (RibbonTab)tab ).ContextualTabGroup != null )
										break;

									Size size = tabManager.GetTabItemSize( tab );
									contextualTabSpace += size.Width;

									// A spacing is added after each counted tab whenever the
									// spacing is positive.
									if ( tabSpacing > 0 || contextTabsVisible > 0 )
										contextualTabSpace += tabSpacing;

									contextTabsVisible++;
								}
							}

							// Contextual captions share the caption row with the caption buttons,
							// so their total includes the buttons.
							tabsAvailable += captionButtonsSize.Width;
						}

						int required = captionButtonsSize.Width + 5; // caption buttons + 5 pixel

						// caption uses this much
						result -= 9;

						// Besides the fixed deductions noted inline, 5 more are taken when the
						// application menu is shown. The same 9, 5 and 2 appear in the minimum
						// width floor in AdjustQatWidthIfNecessary.
						if ( this.ribbon.IsApplicationMenuVisible )
						{
							result -= 5;
						}

						result -= 2; // ribbonfusionarea for bottom border

						// tabitem toolbar asking for this
						result -= this.QatCustomizeButtonWidth + 1 + 2;

						// this is the width used so far
						int left = available - result;

						// Keeps room for the larger of caption buttons+5 and the contextual tabs,
						// then limits the result so it ends where contextual tabs start. For
						// example, 800 available, a 40 menu button, customize width 13 and 100 of
						// buttons, with no contextual tabs, give 800-40-9-5-2-16 = 728. Then left
						// is 72 and the result is 728-105 = 623.
						result -= Math.Max( required, tabsAvailable );

						// Handle the case where the space before the contextual tabs is narrower than what is used so far. 
						// In this case deduct the missing space from the available width.
						result = Math.Min( result, contextualTabSpace - left ); 

						this.qatTopAreaToolWidthAvailable = result;
					}

					return this.qatTopAreaToolWidthAvailable;
				}
			}

			internal int QatExtentOnTop
			{
				get
				{
					// Recomputed on every read, and 0 when the toolbar has no visible tools.
					// Reading QatWidthActual here may first apply a pending width adjustment.
					int result = 0;

					if ( this.ribbon.QuickAccessToolbar.Tools.ContainsVisibleTools( false ) )
					{
						result = this.QatWidthActual;
						result += 9;

						result += 2; // margin for fusion area/tool 

						if ( this.ribbon.IsApplicationMenuVisible )
							result += RibbonMetrics.QatCurveWidthExtent;
					}

					return result;
				}
			}

			internal int QatHeight
			{
				get
				{
					if ( this.qatHeightForAllTools < 0 )
					{
						// Cached until a QatSizeChanged Dirty.
						this.qatHeightForAllTools = this.ribbon.QuickAccessToolbar.CalcHeight( false );
					}

					return this.qatHeightForAllTools;
				}
			}

			internal int QatWidthActual
			{
				get
				{
					// On the first read after a reset, any pending width adjustment is applied
					// before the toolbar's width is taken. The manager's tool layout version at
					// that moment is recorded.
					if ( this.qatWidthActual < 0 )
					{
						this.AdjustQatWidthIfNecessary( );

						this.qatWidthActual = this.ribbon.QuickAccessToolbar.Width;

						UltraToolbarsManager tbm = this.ribbon.ToolbarsManager;

						if ( tbm != null )
							this.toolsLayoutVersion = tbm.ToolLayoutVersion;
					}

					return this.qatWidthActual;
				}
			}

			internal int QatWidthPreferred
			{
				get
				{
					if ( this.qatWidthPreferred < 0 )
					{
						// Lays the tools out against the full container extent to get the
						// preferred width, which changes the toolbar's tool widths. The adjustment
						// flag is therefore raised and the actual width cleared, so the next
						// QatWidthActual read lays them out again at the really available width.
						this.ribbon.QuickAccessToolbar.AdjustToolWidths( this.ribbon.RibbonContainerExtent );
						this.shouldAdjustQatToolbarWidth = true;
						this.qatWidthActual = -1;

						this.qatWidthPreferred = this.ribbon.QuickAccessToolbar.Width;
					}

					return this.qatWidthPreferred;
				}
			}

			internal int RibbonHeight
			{
				get
				{
					// Not cached. For example, a 30 caption, a visible 124 tab area and a 27
					// bottom quick access area give 181.
					int height = 0;

					height += this.CaptionAreaHeight;

					if ( this.ribbon.IsTabAreaVisible )
						height += this.TabAreaHeight;

					if ( this.ribbon.IsQatBelowRibbon )
						height += this.QatBottomAreaHeight;

					return height;
				}
			}

			internal bool ShowContextualTabGroupCaptions
			{
				get
				{
					// With no visible contextual tab groups this returns false without touching
					// the cached tri-state.
					if ( this.ribbon.ContextualTabGroups.VisibleTabGroupsCount == 0 )
						return false;

					if ( this.showContextualTabGroupCaptions == DefaultableBoolean.Default )
					{
						// the tabs are currently not elided. we only want to determine if we want to add the
						// contextual group captions at this time
						if ( this.MinimumTabItemExtent <= this.MaxAvailableTabAreaSize.Width &&
							!this.HideRibbonArea )
							this.showContextualTabGroupCaptions = DefaultableBoolean.True;
						else
							this.showContextualTabGroupCaptions = DefaultableBoolean.False;
					}

					return this.showContextualTabGroupCaptions == DefaultableBoolean.True;
				}
			}

			internal bool HideRibbonArea
			{
				get
				{
					if ( this.hideRibbonArea == DefaultableBoolean.Default )
					{
						// Decided from the containing form's size and kept until a
						// RibbonContainerResized Dirty.
						if ( this.ShouldHideRibbonArea( this.ribbon.ContainingFormSize ) )
							this.hideRibbonArea = DefaultableBoolean.True;
						else
							this.hideRibbonArea = DefaultableBoolean.False;
					}

					return this.hideRibbonArea == DefaultableBoolean.True;
				}
			}

			internal int SmallGroupToolHeight
			{
				get
				{
					if ( this.smallGroupToolHeight < 0 )
						this.smallGroupToolHeight = this.CalculateGroupToolHeight( false );

					return this.smallGroupToolHeight;
				}
			}

			internal Size SystemMenuIconSize
			{
				get
				{
					// Read from the system on every call, so it follows system setting changes.
					// For example, a 16x16 small icon gives 20x20.
					Size result = SystemInformation.SmallIconSize;
					
					result.Width += 4; //include spacing around icon
					result.Height += 4; //include spacing around icon
					return result;
				}
			}

			internal int TabAreaHeight
			{
				get
				{
					// The tab item row, plus the tab page less the overlap between them when the
					// page is shown, plus 1. For example, 24 + 100 - 1 + 1 = 124.
					int result = this.TabItemAreaElementHeight;

					if ( this.ribbon.IsTabPageVisibleInTabArea )
					{
						result += this.TabPageHeight;
						result -= this.TabPageVerticalOverlap;
					}

					result++;

					return result;
				}
			}

			internal int TabItemAreaHorizontalInsetExpanded
			{
				get
				{
					if ( this.tabItemAreaHorizontalInsetExpanded < 0 )
					{
						// Rounded1 and Rounded4 use the left and top border widths, and every
						// other style uses 0. The increment after the switch keeps the value at 1
						// or more, so it never looks uncomputed.
						switch ( this.TabPageBorderStyle )
						{
							case UIElementBorderStyle.Rounded1:
							case UIElementBorderStyle.Rounded4:
								UIElementBorderWidths borderWidths = this.ribbon.CalculateBorderWidths( this.TabPageBorderStyle );
								this.tabItemAreaHorizontalInsetExpanded = borderWidths.Left + borderWidths.Top;
								break;
							case UIElementBorderStyle.Rounded1Etched:
							default:
								this.tabItemAreaHorizontalInsetExpanded = 0;
								break;
						}

						this.tabItemAreaHorizontalInsetExpanded++;
					}

					return this.tabItemAreaHorizontalInsetExpanded;
				}
			}

			internal int TabItemAreaElementHeight
			{
				get
				{
					Size size = this.ribbon.TabManager.TabAreaSize;

					int result = size.Height;

					// If the toolbar is visible, make sure we get its full height
					if ( this.ribbon.IsTabItemToolbarVisible )
						result = Math.Max( result, this.TabItemToolbarHeight );

					if ( this.ribbon.IsApplicationMenuVisible )
					{
						// Makes caption plus tab row at least the menu button height plus 8. For
						// example, a 46 button, a 26 caption and a 24 row give 50 < 54, so the row
						// becomes 46-(26-8) = 28, and 28+26 = 54.
						if ( result + this.CaptionAreaHeight < RibbonMetrics.ApplicationMenuButtonSize.Height + 4 + 4 ) //include spacing around the button
							result = RibbonMetrics.ApplicationMenuButtonSize.Height - ( this.CaptionAreaHeight - 8 );
					}

					return result;
				}
			}

			internal int TabItemToolbarWidth
			{
				get
				{
					return this.ribbon.TabItemToolbar.Width;
				}
			}

			internal int TabItemToolbarHeight
			{
				get
				{
					return this.ribbon.TabItemToolbar.Height;
				}
			}

			internal UIElementBorderStyle TabPageBorderStyle
			{
				get
				{
					if ( this.tabPageBorderStyle == UIElementBorderStyle.Default )
					{
						// Office2003 tabs get Rounded1 only under the Office2003 toolbar style,
						// otherwise the tab manager's own border style. If that style is Default,
						// the switch runs again on the next read. The cache is reset by
						// TabStyleChanged.
						switch ( this.TabStyle )
						{
							case Infragistics.Win.UltraWinTabs.TabStyle.Office2007:
								{
									tabPageBorderStyle = UIElementBorderStyle.Rounded4;
									break;
								}
							case TabStyle.Office2003:
								{
									if ( this.ribbon.ToolbarsManager.StyleResolved == ToolbarStyle.Office2003 )
										tabPageBorderStyle = UIElementBorderStyle.Rounded1;
									else
										tabPageBorderStyle = this.ribbon.TabManager.TabPageBorderStyle;

									break;
								}

							case TabStyle.VisualStudio2005:
								{
									tabPageBorderStyle = UIElementBorderStyle.Rounded1;
									break;
								}
							default:
								{
									tabPageBorderStyle = this.ribbon.TabManager.TabPageBorderStyle;
									break;
								}
						}
					}

					return this.tabPageBorderStyle;
				}
			}

			internal int TabPageHeight
			{
				get
				{
					if ( this.tabPageHeight < 0 )
					{
						// Build the height
						// ------------------------------------------------------------------
						int requiredHeight = this.GroupToolAreaHeight;
						// Group tools, the group caption, the group's top and bottom borders, 2
						// more, then the tab page's top and bottom borders. For example,
						// 72+18+1+1+2+2+2 = 98. Only a TabPageHeight Dirty clears it, even when
						// the group metrics it uses change.
						requiredHeight += this.DefaultGroupCaptionHeight;

						UIElementBorderWidths groupBorderWidths = this.ribbon.GetGroupBorderWidths();
						requiredHeight += groupBorderWidths.Top + groupBorderWidths.Bottom;

						requiredHeight += 2;

						// borders of the tabpage
						UIElementBorderWidths tabPageWidths = this.ribbon.CalculateBorderWidths( this.TabPageBorderStyle );

						requiredHeight += tabPageWidths.Top + tabPageWidths.Bottom;

						this.tabPageHeight = requiredHeight;
					}

					return this.tabPageHeight;
				}
			}

			internal int TabPageVerticalOverlap
			{
				get
				{
					if ( this.tabPageVerticalOverlap < 0 )
					{
						int overlap;
						// Fixed overlaps for the listed styles. Any other style uses its top
						// border width, measured for the top side only.
						switch ( this.TabPageBorderStyle )
						{
							case UIElementBorderStyle.Solid:
							case UIElementBorderStyle.RaisedSoft:
							case UIElementBorderStyle.Rounded1:
							case UIElementBorderStyle.Rounded4:
								overlap = 1;
								break;
							case UIElementBorderStyle.Raised:
								overlap = 2;
								break;
							default:
								UIElementBorderWidths borderWidths = this.ribbon.CalculateBorderWidths( this.TabPageBorderStyle, Border3DSide.Top );
								overlap = borderWidths.Top;
								break;
						}

						this.tabPageVerticalOverlap = overlap;
					}

					return this.tabPageVerticalOverlap;
				}
			}

			internal Infragistics.Win.UltraWinTabs.TabStyle TabStyle
			{
				get
				{
					if ( this.tabStyle == Infragistics.Win.UltraWinTabs.TabStyle.Default )
					{
						// Office2007 and every unlisted style map to the Office2007 tab style. A
						// StyleChanged Dirty resets this field, while TabPageBorderStyle, which is
						// derived from it, is reset by TabStyleChanged.
						switch ( this.ribbon.ToolbarsManager.StyleResolved )
						{
							case ToolbarStyle.Office2000:
								tabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2000;
								break;
							case ToolbarStyle.Office2003:
								tabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2003;
								break;
							case ToolbarStyle.OfficeXP:
								tabStyle = Infragistics.Win.UltraWinTabs.TabStyle.OfficeXP;
								break;
							case ToolbarStyle.VisualStudio2005:
								tabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
								break;
							case ToolbarStyle.Office2007:
							default:
								tabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007;
								break;
						}
					}

					return tabStyle;
				}
			}

			//*****************************************************************************

			#region AdjustQatWidthIfNecessary

			internal void AdjustQatWidthIfNecessary( )
			{
				// The flag is cleared first, so one request causes one re-layout. The width comes
				// from the top or bottom area depending on where the toolbar sits, and reading it
				// may compute and cache that width.
				if ( this.shouldAdjustQatToolbarWidth )
				{
					this.shouldAdjustQatToolbarWidth = false;

					int width;
					
					if ( this.ribbon.IsQatAboveRibbon )
					{
						width = this.QatTopAreaToolWidthAvailable;
					}
					else
					{
						width = this.QatBottomToolWidthAvailable;
					}

					// The floor repeats the fixed caption deductions on top of the toolbar's
					// minimum width, so tools are never laid out narrower than their minimum. For
					// example, 50 available, a minimum of 60 and a visible menu button give
					// max(50, 60+9+5+2) = 76.
					int minWidth = this.ribbon.QuickAccessToolbar.MinimumWidth + 9;

					if ( this.ribbon.IsApplicationMenuVisible )
					{
						minWidth += 5;
					}

					minWidth += 2;

					width = Math.Max( width, minWidth );

					this.ribbon.QuickAccessToolbar.AdjustToolWidths( width );
				}
			}

			#endregion //AdjustQatWidthIfNecessary

			//*****************************************************************************

			#region Dirty

			internal void Dirty( RibbonMetricsFlags flags )
			{
				// Each flag bit clears the caches that depend on it, and flags can be combined. A
				// cleared field is recomputed only when its property is next read.
				if ( ( flags & RibbonMetricsFlags.TabStyleChanged ) != 0 )
				{
					this.tabItemAreaHorizontalInsetExpanded = -1;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.advancedButtonSize = Size.Empty;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.advancedButtonStyle = UIElementButtonStyle.Default;
				}

				if ( ( flags & RibbonMetricsFlags.TabStyleChanged ) != 0 )
				{
					this.tabPageVerticalOverlap = -1;
				}

				// The three tool heights are cleared together because the area height is built
				// from the other two.
				if ( ( flags & RibbonMetricsFlags.GroupToolAreaHeight ) != 0 )
				{
					this.groupToolAreaHeight = -1;
					this.smallGroupToolHeight = -1;
					this.largeGroupToolHeight = -1;
				}

				if ( ( flags & RibbonMetricsFlags.CaptionAreaHeight ) != 0 )
				{
					this.captionAreaHeight = -1;
				}

				if ( ( flags & RibbonMetricsFlags.TabPageHeight ) != 0 )
				{
					this.tabPageHeight = -1;
				}

				if ( ( flags & RibbonMetricsFlags.MaxAvailableTabAreaSize ) != 0 )
				{
					this.maxAvailableTabAreaSize = Size.Empty;
				}

				if ( ( flags & RibbonMetricsFlags.DefaultGroupCaptionSize ) != 0 )
				{
					this.defaultGroupCaptionHeight = -1;
				}

				if ( ( flags & RibbonMetricsFlags.DefaultGroupCaptionHeightWithBorders ) != 0 )
				{
					this.defaultGroupCaptionHeightWithBorders = -1;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.tabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Default;
				}

				if ( ( flags & RibbonMetricsFlags.TabStyleChanged ) != 0 )
				{
					this.tabPageBorderStyle = UIElementBorderStyle.Default;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.minTabWidth = -1;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.formCaptionButtonStyle = UIElementButtonStyle.Default;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.collapsedRibbonGroupButtonStyle = UIElementButtonStyle.Default;
				}


				if ( ( flags & RibbonMetricsFlags.RibbonCaptionChanged ) != 0 )
				{
					this.parsedCaption = null;
					this.parsedCaptionInactive = null;
				}

				// Height, actual width and preferred width all rest on the toolbar's tool sizes.
				if ( ( flags & RibbonMetricsFlags.QatSizeChanged ) != 0 )
				{
					this.qatHeightForAllTools = -1;
					this.qatWidthActual = -1;
					this.qatWidthPreferred = -1;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.qatBottomAreaBorder = UIElementBorderStyle.Default;
				}

				if ( ( flags & RibbonMetricsFlags.QatBottomAreaHeight ) != 0 )
				{
					this.qatBottomAreaHeight = -1;
				}

				// A move only schedules a re-layout. The widths are recomputed when QatWidthActual
				// is next read after its own reset.
				if ( ( flags & RibbonMetricsFlags.QatLocationChanged ) != 0 )
				{
					this.shouldAdjustQatToolbarWidth = true;
				}

				if ( ( flags & RibbonMetricsFlags.QatBottomAreaWidthAvailable ) != 0 )
				{
					this.qatBottomToolWidthAvailable = -1;
					if ( this.ribbon.IsQatBelowRibbon )
					{
						// A re-layout is skipped only for a plain RibbonContainerResized call when
						// both widths are cached, the actual width has reached the preferred one,
						// and the preferred width is within the freshly recomputed bottom width.
						// Any other case re-lays the tools.
						if ( (flags != RibbonMetricsFlags.RibbonContainerResized) ||
							( this.qatWidthActual < 0 ) ||
							( this.qatWidthPreferred < 0 ) ||
							( this.qatWidthActual < this.qatWidthPreferred ) ||
							( this.qatWidthPreferred < this.QatBottomToolWidthAvailable ) )
							this.shouldAdjustQatToolbarWidth = true;
					}
				}

				if ( ( flags & RibbonMetricsFlags.QatTopAreaWidthAvailable ) != 0 )
				{
					// The minimum caption width is cleared along with the top area width it is
					// measured against. When the toolbar is on top, its actual width is cleared so
					// the next read re-lays it.
					this.minimumCaptionAreaWidth = -1;
					this.qatTopAreaToolWidthAvailable = -1;
					if ( this.ribbon.IsQatAboveRibbon )
					{
						this.shouldAdjustQatToolbarWidth = true;
						this.qatWidthActual = -1;
					}
				}

				if ( ( flags & RibbonMetricsFlags.MaxAvailableTabAreaSize ) != 0 )
				{
					// Whether contextual captions show depends on the available tab area, so it is
					// decided again.
					this.showContextualTabGroupCaptions = DefaultableBoolean.Default;
				}

				if ( ( flags & RibbonMetricsFlags.StyleChanged ) != 0 )
				{
					this.qatCustomizeButtonWidth = -1;
				}

				if ( ( flags & RibbonMetricsFlags.MinimumTabItemExtent ) != 0 )
				{
					this.minimumTabItemExtent = -1;
				}

				if ( ( flags & RibbonMetricsFlags.RibbonContainerResized ) != 0 )
				{
					// The hide decision depends on the containing form's size, so it is made again
					// after a resize.
					this.hideRibbonArea = DefaultableBoolean.Default;
				}

				if ( ( flags & RibbonMetricsFlags.MaxAvailableTabAreaSize ) != 0 )
				{
					// Done last, so the ribbon's tab manager also drops all of its metrics after
					// the ribbon's own caches are cleared.
					this.ribbon.DirtyTabManager( Ribbon.TabManagerChangeType.AllMetrics );
				}
			}

			#endregion //Dirty
		}

		#endregion
	}
}
