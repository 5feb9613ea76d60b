/*
 * Adapts the general tab machinery to the ribbon through three nested types, and adds the ribbon's
 * key tip list, its accessibility objects and sibling navigation. The tab manager handles ribbon
 * behaviour: double-clicking a tab toggles minimizing, clicking a tab drops down a minimized
 * ribbon, and it supplies Office 2007 glow and separator rules. The tab provider answers the
 * manager's layout and appearance questions, returning fixed values or forwarding to the ribbon,
 * its metrics and its toolbars manager. The manager is built from ribbon.TabProvider, so the
 * provider must exist first. The two also depend on each other: the manager asks the provider for
 * tab state, and the provider reads the hot-tracked and selected tabs back through
 * ribbon.TabManager. The metrics class holds layout constants and per-ribbon cached sizes and
 * styles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Shared;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars.Design;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// An ultraToolbarsManager feature that consolidates most of an application's commands and tasks within a single UI element.
	/// </summary>
	public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{
        #region Nested Class - RibbonTabManager

        private partial class RibbonTabManager : TabManager
		{
			#region Private Variables

			/// <summary>
			/// The owning ribbon. The manager reads its minimized state, toolbar style and
			/// transition setting, and writes its pending split monitor action around tab clicks.
			/// </summary>
			private Ribbon ribbon;

			// Because we have automatic groups and the UIElement.AdjustSizeToFit has been
			// enhanced to adjust extra space among automatic relative sized elements,
			// punch in 18 extra pixels as the delta. 
			// 
            internal const int MaxSizeToFitAdjustment = 18;

            #endregion //Private Variables

            #region Constructor

            /// <summary>
            /// The base class receives ribbon.TabProvider, so the ribbon must have created its
            /// provider before building this manager.
            /// </summary>
            internal RibbonTabManager( Ribbon ribbon )
				: base( ribbon.TabProvider )
			{
				this.ribbon = ribbon;
			}

			#endregion Constructor

            #region CreateNewTabAreaElement
            /// <summary>
            /// Gives the tab area a ribbon-specific element that carries a reference to the ribbon.
            /// </summary>
            protected override TabGroupUIElement CreateNewTabAreaElement( UIElement parentElement )
			{
				return new RibbonTabItemAreaUIElement( parentElement, this.ribbon );
			}
            #endregion //CreateNewTabAreaElement

            #region DoubleClickTab
            /// <summary>
            /// Toggles the minimized state before the base handling runs. An expanded ribbon
            /// becomes minimized, and a second double-click on any tab expands it again.
            /// </summary>
            protected override void DoubleClickTab( UIElement element, ITabItem tab )
			{
				this.ribbon.IsMinimized = !this.ribbon.IsMinimized;

				base.DoubleClickTab( element, tab );
			}
            #endregion //DoubleClickTab

            #region DrawTabBorders
            /// <summary>
            /// In Office2007 style, a keyboard-focused tab returns true at once and the base border
            /// logic never runs. Unfocused tabs, and every other style, use the base result.
            /// </summary>
            protected override bool DrawTabBorders(ITabItem tab, ref UIElementDrawParams drawParams)
			{
				// The state comes from the provider's GetTabItemState. That method sets
				// FocusTabItem only when the ribbon's focused item is this tab and the tab popup
				// is closed.
				bool isFocusTabItem = 0 != ( TabState.FocusTabItem & this.TabProvider.GetTabItemState( tab ) );				

				if ( isFocusTabItem && this.ribbon.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007 )
					return true;

				return base.DrawTabBorders( tab, ref drawParams );
			}
            #endregion //DrawTabBorders

			#region GetTabItemUIElement

			/// <summary>
			/// Returns the UI element representing the specified tab.
			/// </summary>
			/// <param name="tab">The TabItem for which the UI element needs to be created. May be null.</param>
			/// <param name="parentElement">The parent element the TabItemUIElement is being created for</param>
			/// <param name="previousElement">A previously created TabItemUIElement of a type that is compatible for reuse</param>
			/// <param name="state">Indicates the state of the tab (Hottrack, Selected or both) so the UI element can create the appropriate appearance instance in its constructor.</param>
			/// <returns>Returns the TabItemUIElement to be used for the particular tab item.</returns>
			protected override UIElement GetTabItemUIElement(ITabItem tab, UIElement parentElement, UIElement previousElement, TabState state) 
			{
				// Reuses the previous element when it is already a RibbonTabItemUIElement, so a
				// layout pass does not rebuild it. Otherwise it creates a new one; a null tab
				// casts to null, and any other tab must be a RibbonTab for the cast to succeed.
				RibbonTabItemUIElement tabItemElement = previousElement as RibbonTabItemUIElement;

				if ( null == tabItemElement )
					tabItemElement = new RibbonTabItemUIElement( parentElement, (RibbonTab)tab );

				return tabItemElement;
			}

			#endregion // GetTabItemUIElement
			
			#region GetTabItemUIElementType
			/// <summary>
			/// Reports the same element type for every tab, matching the type that
			/// GetTabItemUIElement creates or reuses.
			/// </summary>
			protected override Type GetTabItemUIElementType( ITabItem tab )
			{
				return typeof( RibbonTabItemUIElement );
			}
			#endregion //GetTabItemUIElementType

			#region IsPriorityTab
			/// <summary>
			/// A tab is a priority tab only when it is a RibbonTab inside a contextual tab group.
			/// Ordinary tabs, and items of any other type, return false.
			/// </summary>
			protected override bool IsPriorityTab(ITabItem tab)
			{
				RibbonTab ribbonTab = tab as RibbonTab;
			
				return null != ribbonTab && null != ribbonTab.ContextualTabGroup;
			}
			#endregion //IsPriorityTab

			#region MaximumSizeToFitAdjustment
			/// <summary>
			/// Returns the literal 18, the same number as MaxSizeToFitAdjustment, so the two must
			/// be changed together.
			/// </summary>
			protected override int MaximumSizeToFitAdjustment
			{
				get 
				{
					return 18;
				}
			}
			#endregion //MaximumSizeToFitAdjustment

			#region MouseLeaveTab
			protected override void MouseLeaveTab(ITabItem tab)
			{
				// The base mouse-leave handling runs before the transition starts.
				base.MouseLeaveTab( tab );

				// The toolbars manager initiates the transitions for resetting the metric 
				// changes of the ribbon tab elements.
				// 
				if ( ribbon.AreTransitionsEnabled )
				{
					// A tab with no UI element returns null here, and the transition is skipped.
					UIElement uiElement = base.GetUIElement( tab );
					if ( null != uiElement )
						uiElement.InitiateTransition( UltraToolbarsManager.DefaultTransitionSettings, UIElementTransitionType.Default );
				}
			}
			#endregion //MouseLeaveTab

            #region ShouldDrawGlow

			/// <summary>
			/// Custom glow applies only to a tab in Office2007 style whose HotTrack is set and that
			/// carries the Hottrack bit but neither the Selected nor the FocusTabItem bit; every
			/// other tab goes to the base at the end. Within that case, the color scheme and
			/// contextual group choose the glow extent, falloffs, ambient glow and the side the
			/// glow sits on.
			/// </summary>
			protected override void ShouldDrawGlow(ITabItem tab, out bool shouldDraw
				, out Color glowColor, out GlowOrientation glowOrientation
				, out int circleExtentPercentage, out int firstFalloff, out int secondFalloff, out bool drawAmbientGlow )
			{
				// Implemented Office 2007 glowing for ribbon tabs.
				// 
				if ( this.ribbon.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007 
					&& tab.HotTrack 
					&& 0 != ( TabState.Hottrack & this.TabProvider.GetTabItemState( tab ) ) 
					&& 0 == ( TabState.Selected & this.TabProvider.GetTabItemState( tab ) )
					&& 0 == ( TabState.FocusTabItem & this.TabProvider.GetTabItemState( tab ) ) )
				{
					// Default outputs are assigned first, so every out parameter already has a
					// value on each path below.
					shouldDraw = true;
					glowColor = Office2007ColorTable.Colors.TabNonSelectedHotTrackedGlowColor;
					RibbonTab ribbonTab = tab as RibbonTab;
					bool suppressGlow = ( 0 != ( TabState.Selected & this.TabProvider.GetTabItemState( tab ) ) );
					drawAmbientGlow = false;

					// A tab whose hot-tracked appearance has been changed from the default gets
					// all its glow values from the base instead.
					if ( ! ribbonTab.IsDefaultNonSelectedHotTrackedAppearance )
					{
						base.ShouldDrawGlow( tab, out shouldDraw, out glowColor
							, out glowOrientation, out circleExtentPercentage, out firstFalloff, out secondFalloff, out drawAmbientGlow );
						return;
					}

					// For contextual tab group tabs use the Selected color and orientation.
					// 
					bool isBlackSchemeOffice2007Ribbon = false;
					// The Black scheme on a contextual tab is routed into the Silver branch below.
					if ( Office2007ColorScheme.Black == Office2007ColorTable.ColorScheme && null != ribbonTab && null != ribbonTab.ContextualTabGroup )
						isBlackSchemeOffice2007Ribbon = true;

					// The Silver scheme, or a Black contextual tab, uses a tight glow (40, 5,
					// 100). The Blue scheme and non-contextual Black tabs use a wider one (80, 50,
					// 90).
					if ( Office2007ColorScheme.Silver == Office2007ColorTable.ColorScheme || isBlackSchemeOffice2007Ribbon )
					{
						// In the contextual tab group case, don't draw the hottrack glow. 
						// 
						if ( null != ribbonTab && null != ribbonTab.ContextualTabGroup )
						{
							// Contextual tabs in this branch get no glow. The remaining out values
							// are still filled in because C# needs each one assigned before
							// returning, and drawAmbientGlow was already set to false above.
							shouldDraw = false;
							glowColor = Color.Empty;
							glowOrientation = GlowOrientation.Top;
							circleExtentPercentage = firstFalloff = secondFalloff = 0;
							return;
						}

						circleExtentPercentage = 40;
						firstFalloff = 5;
						secondFalloff = 100;

						// Ambient glow is added only under the Silver scheme, and only when the
						// Selected bit is clear.
						if ( Office2007ColorScheme.Silver == Office2007ColorTable.ColorScheme && ! suppressGlow )
							drawAmbientGlow = true;
					}
					else
					{
						circleExtentPercentage = 80;
						firstFalloff = 50;
						secondFalloff = 90;
					}

					// Places the glow on a side chosen from the resolved tab orientation. Each
					// pair of cases mirrors the others. For TopLeft, the Blue scheme puts the glow
					// at the Bottom while Silver puts it at the Top. For BottomLeft the choice
					// flips: Blue gives Top and Silver gives Bottom.
					switch ( this.TabOrientationResolved )
					{
						case TabOrientation.BottomLeft:
						case TabOrientation.BottomRight:
							// Because && binds tighter than ||, this reads as Blue, or (not a
							// Black contextual tab and the scheme is Black).
							if (   Office2007ColorScheme.Blue == Office2007ColorTable.ColorScheme 
								|| ! isBlackSchemeOffice2007Ribbon && Office2007ColorScheme.Black == Office2007ColorTable.ColorScheme )
							{
								glowOrientation = GlowOrientation.Top;
							}
							else
							{
								glowOrientation = GlowOrientation.Bottom;
							}
							break;
						case TabOrientation.LeftTop:
						case TabOrientation.LeftBottom:
							if (   Office2007ColorScheme.Blue == Office2007ColorTable.ColorScheme 
								|| ! isBlackSchemeOffice2007Ribbon && Office2007ColorScheme.Black == Office2007ColorTable.ColorScheme )
							{
								glowOrientation = GlowOrientation.Right;
							}
							else
							{
								glowOrientation = GlowOrientation.Left;
							}
							break;
						case TabOrientation.RightTop:
						case TabOrientation.RightBottom:
							if (   Office2007ColorScheme.Blue == Office2007ColorTable.ColorScheme 
								|| ! isBlackSchemeOffice2007Ribbon && Office2007ColorScheme.Black == Office2007ColorTable.ColorScheme )
							{									
								glowOrientation = GlowOrientation.Left;
							}
							else
							{
								glowOrientation = GlowOrientation.Right;
							}
							break;
						// TopLeft and any orientation not listed above share this branch.
						case TabOrientation.TopLeft:
						default:
							if (   Office2007ColorScheme.Blue == Office2007ColorTable.ColorScheme 
								|| ! isBlackSchemeOffice2007Ribbon && Office2007ColorScheme.Black == Office2007ColorTable.ColorScheme )
							{
								glowOrientation = GlowOrientation.Bottom;
							}
							else
							{
								glowOrientation = GlowOrientation.Top;
							}
							break;
					}

					return;
				}
		
				// Tabs outside the Office2007 hot-tracked case, such as selected or focused tabs
				// and other styles, get the base glow values.
				base.ShouldDrawGlow( tab, out shouldDraw, out glowColor
					, out glowOrientation, out circleExtentPercentage, out firstFalloff, out secondFalloff, out drawAmbientGlow );
			}
			#endregion // ShouldDrawGlow

			#region ShouldSuppressTabHighlightGlow
			/// <summary>
			/// Suppresses the highlight glow in two cases: a selected contextual tab, or any
			/// focused tab. By operator precedence the test is (contextual and selected) or
			/// focused.
			/// </summary>
			protected override bool ShouldSuppressTabHighlightGlow( ITabItem tab )
			{
				RibbonTab ribbonTab = tab as RibbonTab;
				if ( null != ribbonTab && null != ribbonTab.ContextualTabGroup 
					&& 0 != ( TabState.Selected & base.GetTabItemState( tab ) ) 
					|| 0 != ( TabState.FocusTabItem & base.GetTabItemState( tab ) ) )
					return true;

				return base.ShouldSuppressTabHighlightGlow( tab );
			}
			#endregion // ShouldSuppressTabHighlightGlow

			#region ShowTabSeparators
			/// <summary>
			/// Separators always show for the Office2007Ribbon tab style; for other styles the base
			/// decides.
			/// </summary>
			protected override bool ShowTabSeparators 
			{
				get
				{
					return TabStyle.Office2007Ribbon == this.TabProvider.Style 
						|| base.ShowTabSeparators;
				}
			}
			#endregion //ShowTabSeparators

			#region TabClick
			/// <summary>
			/// The order matters. The split monitor action is suspended before the base click runs,
			/// the drop-down follows only when the ribbon is minimized, and the action goes back to
			/// Default afterwards.
			/// </summary>
			protected override void TabClick(ITabItem tab)
			{
				// For the drop-down to remain visible, ensure that the associated action is not
				// hooked when the toolbars manager receives a mouse down.  The action will be 
				// rehooked after the async operations are completed.
				this.ribbon.pendingDropDownSplitMonitorAction = Infragistics.Win.SplitMonitorAction.Suspend;

				// The base click handling runs while the split monitor action is suspended.
				base.TabClick( tab );

				// If the ribbon is minimized, drop-down the selected tab.
				if ( this.ribbon.IsMinimized )
					this.ribbon.DropDown();

				// Reinstate the action.
				this.ribbon.pendingDropDownSplitMonitorAction = Infragistics.Win.SplitMonitorAction.Default;
			}
			#endregion //TabClick

			#region TabItemSeparatorColor
			/// <summary>
			/// The separator colors come from the Office 2007 color table as a light and dark pair,
			/// whatever the toolbar style.
			/// </summary>
			protected override Color TabItemSeparatorColor 
			{
				get
				{
					return Office2007ColorTable.Colors.RibbonTabItemSeparatorLight;
				}
			}
			#endregion //TabItemSeparatorColor

			#region TabItemSeparatorColor2
			protected override Color TabItemSeparatorColor2 
			{
				get
				{
					return Office2007ColorTable.Colors.RibbonTabItemSeparatorDark;
				}
			}
			#endregion //TabItemSeparatorColor2

			#region TabListContextMenuStyle
			/// <summary>
			/// Maps each known toolbar style to the menu style of the same name. A missing manager,
			/// or any unmapped style, falls back to the base menu style.
			/// </summary>
			protected override IGControls.MenuStyle TabListContextMenuStyle
			{
				get
				{
					if ( null != this.ribbon.ToolbarsManager )
					{
						switch ( this.ribbon.ToolbarsManager.StyleResolved )
						{
							case ToolbarStyle.Office2000:
								return IGControls.MenuStyle.Office2000;
							case ToolbarStyle.Office2003:
								return IGControls.MenuStyle.Office2003;
							case ToolbarStyle.Office2007:
								return IGControls.MenuStyle.Office2007;
							case ToolbarStyle.OfficeXP:
								return IGControls.MenuStyle.OfficeXP;
							case ToolbarStyle.VisualStudio2005:
								return IGControls.MenuStyle.VisualStudio2005;
							default:
								return base.TabListContextMenuStyle;
						}
					}

					return base.TabListContextMenuStyle;
				}
			}
			#endregion //TabListContextMenuStyle

			#region TabItemBorderWidths

			/// <summary>
			/// Exposes the protected TabBorderWidths to other ribbon code.
			/// </summary>
			internal UIElementBorderWidths TabItemBorderWidths
			{
				get
				{
					return this.TabBorderWidths;
				}
			}

			#endregion // TabItemBorderWidths

			/// <summary>
			/// Wraps the protected VisualStudio2005 tab drawing, passing the resolved orientation
			/// and the rectangle of drawParams.Element, so that element must be set.
			/// </summary>
			internal void DrawVS2005Tab( ref UIElementDrawParams drawParams, Color baseColor, ITabItem tab)
			{
				base.DrawVisualStudio2005Tab( this.TabOrientationResolved, drawParams.Element.Rect, ref drawParams, baseColor, tab );
			}
		}

        #endregion Nested Class - RibbonTabManager

        #region Nested Class - RibbonTabProvider

        private partial class RibbonTabProvider : ITabProvider
		{
			#region Private Variables

			/// <summary>
			/// The ribbon that most answers below are forwarded to.
			/// </summary>
			private Ribbon ribbon;

			#endregion Private Variables
			
			#region Constructor

			internal RibbonTabProvider( Ribbon ribbon )
			{
				this.ribbon = ribbon;
			}

			#endregion Constructor

			#region CreateMetricsFont
			public Font CreateMetricsFont()
			{
				return this.ribbon.CreateTabMetricsFont();
			}
			#endregion //CreateMetricsFont

			#region GetMarshallingControl
			/// <summary>
			/// Tab operations are marshalled onto the manager's DockWithinContainer control. When
			/// the ribbon has no toolbars manager, this returns null.
			/// </summary>
			public Control GetMarshallingControl()
			{
				UltraToolbarsManager manager = this.ribbon.ToolbarsManager;

				if ( null == manager )
					return null;

				return manager.DockWithinContainer;
			}
			#endregion // GetMarshallingControl

			#region GetTabItemState
			/// <summary>
			/// Builds a set of bit flags. A tab that is both hot-tracked and selected returns
			/// Hottrack | Selected, and a null tab returns 0.
			/// </summary>
			public TabState GetTabItemState( ITabItem tab )
			{
				TabState state = 0;

				// Hottrack needs two things: the ribbon must allow hot tracking, and the manager's
				// hot-track tab must be this tab.
				if ( null != tab &&
					 this.ribbon.CanHotTrack( null ) &&
					 ribbon.TabManager.HotTrackTabItem == tab )
					state |= TabState.Hottrack;

				if ( null != tab && this.ribbon.TabManager.SelectedTabItem == tab )
					state |= TabState.Selected;
				
				// FocusTabItem requires the focused ribbon item to be a tab item whose Context is
				// this tab, with the tab popup closed. Opening the popup therefore clears the
				// focus state.
				if ( null != tab && null != this.ribbon.itemWithFocus 
					&& RibbonItemType.TabItem == this.ribbon.itemWithFocus.ItemType 
					&& this.ribbon.itemWithFocus.Context == tab 
					&& ! this.ribbon.IsTabPopupOpen )
					state |= TabState.FocusTabItem;
				
				return state;
			}

			#endregion // GetTabItemState

			#region GetTabParentAccessibleObject
			public AccessibleObject GetTabParentAccessibleObject( )
			{
				return ribbon.RibbonTabItemAreaAccessibilityObject;
			}
			#endregion // GetTabParentAccessibleObject

			#region HotTrack

			/// <summary>
			/// Hot tracking is always reported as on here; GetTabItemState still applies
			/// CanHotTrack for each tab.
			/// </summary>
			public bool HotTrack
			{
				get{ return true; }
			}

			#endregion // HotTrack

			#region HotkeyPrefix

			/// <summary>
			/// With Show, an ampersand in tab text is drawn as an underlined access key.
			/// </summary>
			public System.Drawing.Text.HotkeyPrefix HotkeyPrefix
			{
				get{ return System.Drawing.Text.HotkeyPrefix.Show; }
			}

			#endregion // HotkeyPrefix

			#region ImageList

			public ImageList ImageList
			{
				get{ return this.ribbon.ImageList; }
			}

			#endregion // ImageList

			#region ImageSize
			public Size ImageSize
			{
				get{ return this.ribbon.ImageSize; }
			}
			#endregion // ImageSize

			#region ImageTransparentColor
			public Color ImageTransparentColor
			{
				// The transparent color comes from the toolbars manager's resolved value, not from
				// the ribbon.
				get{ return this.ribbon.ToolbarsManager.ImageTransparentColorResolved; }
			}
			#endregion // ImageTransparentColor

			#region InterRowSpacing

			public DefaultableInteger InterRowSpacing
			{
				get{ return DefaultableInteger.Default; }
			}

			#endregion // InterRowSpacing

			#region InterTabSpacing

			public DefaultableInteger InterTabSpacing
			{
				get{ return DefaultableInteger.Default; }
			}

			#endregion // InterTabSpacing

			#region MaxAvailableTabAreaSize
			/// <summary>
			/// The largest tab area size is read from the ribbon's metrics.
			/// </summary>
			public Size MaxAvailableTabAreaSize
			{
				get{ return this.ribbon.Metrics.MaxAvailableTabAreaSize; }
			}
			#endregion // MaxAvailableTabAreaSize

			#region MaxTabWidth

			public int MaxTabWidth
			{
				get{ return 0; }
			}

			#endregion // MaxTabWidth

			#region MaxVisibleTabRows

			/// <summary>
			/// The tabs always use one row, which fits the SingleRowSizeToFit layout style returned
			/// below.
			/// </summary>
			public int MaxVisibleTabRows
			{
				get{ return 1; }
			}

			#endregion // MaxVisibleTabRows

			#region MinTabWidth
			public int MinTabWidth
			{
				get{ return this.ribbon.Metrics.MinTabWidth; }
			}
			#endregion // MinTabWidth

			#region MultiRowSelectionStyle

			public MultiRowSelectionStyle MultiRowSelectionStyle
			{
				get{ return MultiRowSelectionStyle.Default; }
			}

			#endregion // MultiRowSelectionStyle

			#region ResolveClientAreaAppearance

			/// <summary>
			/// The client area appearance is resolved by the ribbon's tab client area logic.
			/// </summary>
			public void ResolveClientAreaAppearance(ref AppearanceData appearance, 
				 ref AppearancePropFlags requestedProps)
			{
				this.ribbon.ResolveTabClientAreaAppearance( ref appearance, ref requestedProps );
			}

			#endregion // ResolveClientAreaAppearance

			#region ResolveDefaultAppearance

			/// <summary>
			/// The default tab appearance is taken from the ribbon's tab header area.
			/// </summary>
			public void ResolveDefaultAppearance(ref AppearanceData appearance, 
				 ref AppearancePropFlags requestedProps)
			{
				this.ribbon.ResolveTabHeaderAreaAppearance( ref appearance, ref requestedProps );
			}

			#endregion // ResolveDefaultAppearance

			#region ResolveScrollButtonAppearance

			/// <summary>
			/// The empty body leaves both the appearance and the requested flags unchanged.
			/// </summary>
			public void ResolveScrollButtonAppearance(ref AppearanceData appearance, 
				 ref AppearancePropFlags requestedProps)
			{
			}

			#endregion // ResolveScrollButtonAppearance

			#region ResolveScrollTrackAppearance

			/// <summary>
			/// The empty body leaves both the appearance and the requested flags unchanged.
			/// </summary>
			public void ResolveScrollTrackAppearance(ref AppearanceData appearance, 
				 ref AppearancePropFlags requestedProps)
			{
			}

			#endregion // ResolveScrollTrackAppearance

			#region ScaleImages

			public ScaleImage ScaleImages
			{
				get{ return ScaleImage.OnlyWhenNeeded; }
			}

			#endregion // ScaleImages

			#region ScrollArrowStyle

			public ScrollArrowStyle ScrollArrowStyle
			{
				get{ return ScrollArrowStyle.Default; }
			}

			#endregion // ScrollArrowStyle

			#region ScrollButtonStyle

			public UIElementButtonStyle ScrollButtonStyle
			{
				get{ return UIElementButtonStyle.Default; }
			}

			#endregion // ScrollButtonStyle

			#region ScrollButtonTypes

			public ScrollButtonTypes ScrollButtonTypes
			{
				get{ return ScrollButtonTypes.Default; }
			}

			#endregion // ScrollButtonTypes

			#region ScrollButtons

			public TabScrollButtons ScrollButtons
			{
				get{ return TabScrollButtons.Default; }
			}

			#endregion // ScrollButtons

			#region ScrollTrackExtent
			public int ScrollTrackExtent
			{
				get{ return 0; }
			}
			#endregion // ScrollTrackExtent

			#region ShowButtonSeparators

			/// <summary>
			/// Button separators, the close button and the focus rectangle are all turned off for
			/// ribbon tabs.
			/// </summary>
			public bool ShowButtonSeparators
			{
				get{ return false; }
			}

			#endregion // ShowButtonSeparators

			#region ShowCloseButton

			public bool ShowCloseButton
			{
				get{ return false; }
			}

			#endregion // ShowCloseButton

			#region ShowFocus
			public bool ShowFocus
			{
				get{ return false; }
			}
			#endregion // ShowFocus

			#region ShowToolTips
			/// <summary>
			/// Tooltips show unless the toolbars manager's tooltip display style is None.
			/// </summary>
			public bool ShowToolTips
			{
				get{ return ToolTipDisplayStyle.None != this.ribbon.ToolbarsManager.ToolTipDisplayStyle; }
			}
			#endregion

			#region Style

			public TabStyle Style
			{
				get{ return this.ribbon.Metrics.TabStyle; }
			}

			#endregion // Style

			#region TabButtonStyle
			/// <summary>
			/// Tab buttons reuse the dialog box launcher button style from metrics.
			/// </summary>
			public UIElementButtonStyle TabButtonStyle
			{
				get{ return this.ribbon.Metrics.DialogBoxLauncherStyle; }
			}
			#endregion // TabButtonStyle

			#region TabLayoutStyle

			/// <summary>
			/// Tabs are laid out in one row and sized to fit it, together with MaxVisibleTabRows of
			/// 1.
			/// </summary>
			public TabLayoutStyle TabLayoutStyle
			{
				get{ return TabLayoutStyle.SingleRowSizeToFit; }
			}

			#endregion // TabLayoutStyle

			#region TabOrientation

			/// <summary>
			/// The orientation is fixed at TopLeft; the manager's glow code reads the resolved
			/// orientation.
			/// </summary>
			public TabOrientation TabOrientation
			{
				get{ return TabOrientation.TopLeft; }
			}

			#endregion // TabOrientation

			#region TabPadding

			/// <summary>
			/// Adds no horizontal padding and one pixel of vertical padding.
			/// </summary>
			public Size TabPadding
			{
				get{ return new Size( 0, 1 ); }
			}

			#endregion // TabPadding

			#region TabSize

			public Size TabSize
			{
				get{ return Size.Empty; }
			}

			#endregion // TabSize

			#region Tabs

			/// <summary>
			/// Only visible tabs are given to the tab manager, so hidden tabs get no element.
			/// VisibleTabsCount reads the count from the same collection.
			/// </summary>
			public IList Tabs
			{
				get{ return this.ribbon.Tabs.VisibleTabs; }
			}

			#endregion // Tabs

			#region TabsPerRow

			public int TabsPerRow
			{
				get{ return 3; }
			}

			#endregion // TabsPerRow

			#region TextOrientation

			public TextOrientation TextOrientation
			{
				get{ return TextOrientation.Horizontal; }
			}

			#endregion // TextOrientation

			#region VisibleTabsCount

			public int VisibleTabsCount
			{
				get{ return this.ribbon.Tabs.VisibleTabsCount; }
			}

			#endregion // VisibleTabsCount

			#region AllowTabMoving
			
			/// <summary>
			/// Gets a value that represents if the ultraTabControl's tabs can be moved
			/// </summary>
			public bool AllowTabMoving
			{
				// Tabs can be dragged to a new position only in design mode.
				get
				{
					if ( this.ribbon.ToolbarsManager.IsDesignMode )
						return true;

					return false;
				}
			}

			#endregion // AllowTabMoving

			#region AutoSelect
			
			/// <summary>
			/// Gets a value that represents if the tabs associated with this ultraTabControl will automatically select (when the mouse is hovering) the associated tabItem.
			/// </summary>
			public bool AutoSelect
			{
				// Hovering never selects a tab.
				get
				{
					return false;
				}
			}

			#endregion // AutoSelect

			#region AutoSelectDelay
			
			/// <summary>
			/// Returns the length of time to hover before the tab is auto-selected.
			/// </summary>
			public int AutoSelectDelay
			{
				get
				{
					return 1000;	
				}
			}
			#endregion // AutoSelectDelay			
		}

        #endregion Nested Class - RibbonTabProvider

        #region Nested Class - RibbonMetrics

        internal partial class RibbonMetrics
		{
			#region Constants

			/// <summary>
			/// Fixed pixel padding above the caption area and below the application menu button.
			/// The contextual caption overlaps the border by one pixel.
			/// </summary>
			internal const int CaptionAreaPaddingTop		= 4;
			internal const int ApplicationMenuButtonBottomPadding = 4;
			internal const int ContextualTabCaptionBorderOverlap = 1;

			internal const int CaptionAreaPaddingBottom		= 2;			
			
			internal const int TabItemAreaPaddingTop		= 1;

			// The width of the shading that is drawn below the tab item area to create 
			// the illusion of it being elevated.
			//
			internal const int TabAreaShadowHeight			= 1;
		
			// The amount of horizontal inset of the tab item area.
			//
			internal const int TabAreaInsetHorizontal		= 1;

			internal const int PreQatBottomAreaSpacing		= 1;

			private const int MinimumCaptionWidth			= 5;

			internal const int QatCurveWidthExtent			= 12;

			// The amount of horizontal space between the application menu round button
			// and the qat captions.
			//
			internal const int QatSpaceAfterMenuCircle		= 5;

			internal const int QatRightRegionWidth			= 9;

			// The amount of space on the left side of the qat.
			//
			internal const int QatLeftEdgePadding			= 2;

			// Amount by which the qat overlaps the caption area.
			//
			internal const int QatCaptionAreaOverlap		= 0;

			// The amount of space on the top side of the qat.
			//
			internal const int QatTopEdgePadding			= 2;

			// The amount of space on the bottom side of the qat in addition to qatBottomAreaHeight.
			//
			internal const int QatBottomEdgePadding			= 1;

			// The amount of space in the top area that's being reserved for non-qat
			// tools which can be moved into the qat when there is no space.
			//
			internal const int QatTopPreCustomizeToolSpace	= 1;

			// The amount of space in the top area after the last qat tool.
			//
			internal const int QatTopPostCustomizeToolSpace = 2;

			// The amount of spacing between caption buttons in the themed mode.
			//
			internal const int ThemedButtonSpacing			= 2;

			// The amount of space in the unthemed mode reserved on
			// the right of the close button.
			//
			internal const int UnthemedSpaceBeforeCloseButton = 2;

            #endregion //Constants

            #region Private Instance Variables

            /// <summary>
            /// The ribbon whose sizes and styles these fields describe.
            /// </summary>
            private Ribbon ribbon;

			private int tabItemAreaHorizontalInsetExpanded = -1;

			private UIElementButtonStyle advancedButtonStyle;
			private Size advancedButtonSize = Size.Empty;

			private int tabPageVerticalOverlap = -1;
			private int groupToolAreaHeight = -1;

			private TabStyle tabStyle;
			private UIElementBorderStyle tabPageBorderStyle;
			private UIElementButtonStyle formCaptionButtonStyle;
			private UIElementButtonStyle collapsedRibbonGroupButtonStyle;

			private int captionAreaHeight = -1;
			private int tabPageHeight = -1;
			private Size maxAvailableTabAreaSize = Size.Empty;

			private ParsedFormattedTextValue parsedCaption;
			private ParsedFormattedTextValue parsedCaptionInactive;

			private int defaultGroupCaptionHeight				= -1;
			private int defaultGroupCaptionHeightWithBorders	= -1;
			private int smallGroupToolHeight					= -1;
			private int largeGroupToolHeight					= -1;
			private int minTabWidth								= -1;

			private int qatHeightForAllTools					= -1;
			private UIElementBorderStyle qatBottomAreaBorder;
			private int qatWidthActual							= -1;
			private int qatWidthPreferred						= -1;
			private int qatBottomAreaHeight						= -1;

			private int qatBottomToolWidthAvailable				= -1;
			private int qatTopAreaToolWidthAvailable			= -1;
			private bool shouldAdjustQatToolbarWidth			= true;

			private int qatCustomizeButtonWidth					= -1;

			private int minimumTabItemExtent					= -1;

			private int minimumCaptionAreaWidth					= -1;

			private int toolsLayoutVersion						= int.MinValue;

			private DefaultableBoolean showContextualTabGroupCaptions;

			private DefaultableBoolean hideRibbonArea;

			#endregion Private Instance Variables
		
			/// <summary>
			/// Stores only the ribbon; every other field keeps its initializer.
			/// </summary>
			internal RibbonMetrics( Ribbon ribbon )
			{
				this.ribbon = ribbon;
			}
		}

        #endregion Nested Class - RibbonMetrics

        #region IKeyTipContainer Members

        /// <summary>
        /// Collects key tip providers in a fixed order: visible tabs, then the application menu if
        /// it is visible, then each visible toolbar of the manager, then the quick access toolbar's
        /// tools. The quick customize tool is added only when tools have been bumped.
        /// </summary>
        IKeyTipProvider[] IKeyTipContainer.GetKeyTipProviders()
		{
			System.Collections.ArrayList keyTipProviders = new ArrayList();

			// A null tab collection is skipped, and no tab key tips are added.
			if ( null != this.tabs )
            {
				foreach ( RibbonTab tab in this.tabs )
                {
					if ( tab.VisibleResolved )
						keyTipProviders.Add( tab );
                }
            }

			if ( this.IsApplicationMenuVisible )
				keyTipProviders.Add( this.ApplicationMenu );

			foreach ( UltraToolbar toolbar in this.ToolbarsManager.Toolbars )
			{
				if ( toolbar.VisibleResolved )
					keyTipProviders.Add( toolbar );
			}

			if ( null != this.quickAccessToolbar && this.QuickAccessToolbar.VisibleResolved )
            {
				keyTipProviders.AddRange( this.QuickAccessToolbar.Tools );

				if ( this.QuickAccessToolbar.ToolsHaveBeenBumped )
					keyTipProviders.Add( this.QuickAccessToolbar.QuickCustomizeTool );
            }

			// ArrayList.ToArray(Type) throws if an element cannot be stored as IKeyTipProvider, so
			// every object added above must implement that interface.
			return (IKeyTipProvider[])keyTipProviders.ToArray( typeof( IKeyTipProvider ) );
		}

		bool IKeyTipContainer.ReuseParentKeyTips
		{
			get { return false; }
		}

		#endregion

		#region Accessibilty Objects

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject RibbonCaptionAreaAccessibilityObject
		{
			get
			{
				// The object is created on first access and cached in its field, so later calls
				// return the same instance. Its arguments are the area context and the ribbon.
				if ( this.ribbonCaptionAreaAccessibilityObject == null )
					this.ribbonCaptionAreaAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.CaptionArea, this } );
				return this.ribbonCaptionAreaAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject RibbonCaptionMinimizeButtonAccessibilityObject
		{
			get
			{
				// The three caption button objects share one context. An extra numeric argument,
				// different for each button, tells them apart.
				if ( this.ribbonCaptionMinimizeButtonAccessibilityObject == null )
					this.ribbonCaptionMinimizeButtonAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.CaptionButton, this, 0xF020 } );
				return this.ribbonCaptionMinimizeButtonAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject RibbonCaptionMaximizeButtonAccessibilityObject
		{
			get
			{
				if ( this.ribbonCaptionMaximizeButtonAccessibilityObject == null )
					this.ribbonCaptionMaximizeButtonAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.CaptionButton, this, 0xF030 } );
				return this.ribbonCaptionMaximizeButtonAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject RibbonCaptionCloseButtonAccessibilityObject
		{
			get
			{
				if ( this.ribbonCaptionCloseButtonAccessibilityObject == null )
					this.ribbonCaptionCloseButtonAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.CaptionButton, this, 0xF060 } );
				return this.ribbonCaptionCloseButtonAccessibilityObject;
			}
		}

		
		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject RibbonTabItemAreaAccessibilityObject
		{
			get
			{
				if ( this.ribbonTabItemAreaAccessibilityObject == null )
					this.ribbonTabItemAreaAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.TabItemArea, this } );
				return this.ribbonTabItemAreaAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject RibbonGroupAreaAccessibilityObject
		{
			get
			{
				if ( this.ribbonGroupAreaAccessibilityObject == null )
					this.ribbonGroupAreaAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.GroupArea, this } );
				return this.ribbonGroupAreaAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AccessibleObject RibbonTabPagerButtonLeftAccessibilityObject
		{
			get
			{
				// The pager button objects pass ScrollButton.Left or Right as a third argument to
				// tell the two sides apart.
				if ( this.ribbonTabPagerButtonLeftAccessibilityObject == null )
					this.ribbonTabPagerButtonLeftAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.TabItemAreaPagerButton, this, ScrollButton.Left } );
				return this.ribbonTabPagerButtonLeftAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AccessibleObject RibbonTabPagerButtonRightAccessibilityObject
		{
			get
			{
				if ( this.ribbonTabPagerButtonRightAccessibilityObject == null )
					this.ribbonTabPagerButtonRightAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.TabItemAreaPagerButton, this, ScrollButton.Right } );
				return this.ribbonTabPagerButtonRightAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AccessibleObject RibbonGroupAreaPagerButtonLeftAccessibilityObject
		{
			get
			{
				if ( this.ribbonGroupAreaPagerButtonLeftAccessibilityObject == null )
					this.ribbonGroupAreaPagerButtonLeftAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.GroupAreaPagerButton, this, ScrollButton.Left } );
				return this.ribbonGroupAreaPagerButtonLeftAccessibilityObject;
			}
		}

		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public AccessibleObject RibbonGroupAreaPagerButtonRightAccessibilityObject
		{
			get
			{
				if ( this.ribbonGroupAreaPagerButtonRightAccessibilityObject == null )
					this.ribbonGroupAreaPagerButtonRightAccessibilityObject = ToolbarsManager.CreateAccessibilityInstance( new object[] { RibbonAccessibleObjectContext.GroupAreaPagerButton, this, ScrollButton.Right } );
				return this.ribbonGroupAreaPagerButtonRightAccessibilityObject;
			}
		}
		#endregion // Accessibilty Objects
		/// <summary>
		/// Applicable for internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		internal AccessibleObject Navigate( RibbonAccessibleChildItem ribbonAccessibleChildItem, AccessibleNavigation navdir )
		{
			// The child item's enum value is used directly as an index into the ribbon's
			// accessible children.
			int index = (int)ribbonAccessibleChildItem;
			// Next and Previous move the index by one. Spatial moves and first or last child
			// return null. Any other direction leaves the index unchanged, so the same child is
			// returned.
			switch ( navdir )
			{
				case AccessibleNavigation.Next:
					index++;
					break;

				case AccessibleNavigation.Previous:
					index--;
					break;

				case AccessibleNavigation.Up:
				case AccessibleNavigation.Down:
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Right:
					return null;

				case AccessibleNavigation.FirstChild:
				case AccessibleNavigation.LastChild:
					return null;
			}

			// The index must fall within the child range. With 4 children (available 3), item 2
			// with Next returns child 3. Item 3 with Next gives 4 and returns null, and item 0
			// with Previous gives -1 and returns null.
			int available = this.AccessibilityObject.GetChildCount() - 1;
			if ( index < 0 || index > available )
				return null;

			return this.AccessibilityObject.GetChild( index );
		}
    }
}
