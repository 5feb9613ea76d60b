using System.Drawing;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using Infragistics.Win;

namespace Infragistics.Win
{
    /// <summary>
    /// A colortable like the <see cref="Infragistics.Win.Office2003ColorTable">Office2003ColorTable</see>, but with additional
    /// colors entries appropriate for the Office 2007 UI.
    /// </summary>
    /// <seealso cref="Infragistics.Win.Office2003ColorTable">Office2003ColorTable</seealso>
    // These colors will be used by the new Office 2007 style elements.
    public sealed partial class Office2007ColorTable : Infragistics.Win.MicrosoftColorTable
    {
        #region Properties

        #region PagerButton...


        /// <summary>
        /// Returns the color from the color scheme used for the dark portion of a button gradient
        /// when a pager button is hot tracked.
        /// </summary>
        public Color PagerButtonHotTrackedGradientDark { get { return pagerButtonHotTrackedGradientDark[colorScheme]; } }

        /// <summary>
        /// Returns the color from the color scheme used for the second border color of a pager button
        /// in all states except disabled. 
        /// </summary>
        public Color PagerButtonBorderColor2 { get { return pagerButtonBorderColor2[colorScheme]; } }

        /// <summary>
        /// Returns the color from the color scheme used for the first border color of a pager button
        /// in all states except disabled. 
        /// </summary>
        public Color PagerButtonBorderColor { get { return pagerButtonBorderColor[colorScheme]; } }

        /// <summary>
        /// Returns the color from the color scheme used for the light gradient color of a pager button
        /// in all states except disabled. 
        /// </summary>
        public Color PagerButtonGradientLight { get { return pagerButtonGradientLight[colorScheme]; } }

        /// <summary>
        /// Returns the color from the color scheme used for the dark gradient color of a pager button
        /// in all states except disabled. 
        /// </summary>
        public Color PagerButtonGradientDark { get { return pagerButtonGradientDark[colorScheme]; } }

        /// <summary>
        /// Used for pressed borders on a pager button.
        /// </summary>
        public Color PagerButtonPressedBorderInner { get { return pagerButtonPressedBorderInner[colorScheme]; } }

        /// <summary>
        /// Used for hot-tracked borders on a pager button.
        /// </summary>
        public Color PagerButtonHotTrackedBorderInner { get { return pagerButtonHotTrackedBorderInner[colorScheme]; } }

        /// <summary>
        /// Used for borders on a pager button.
        /// </summary>
        public Color PagerButtonBorderInner { get { return pagerButtonBorderInner[colorScheme]; } }

        #endregion PagerButton...
		
        #region ColorBoxBorder

        /// <summary>
        /// Returns the color from the color scheme used for the color on dark color border.
        /// </summary>
        public Color ColorBoxBorder { get { return colorBoxBorder[colorScheme]; } }

        #endregion ColorBoxBorder

        #region ColorBoxHotTracked...

        /// <summary>
        /// Returns the color from the color scheme used for first color of hot tracked border.	
        /// </summary>
        public Color ColorBoxHotTrackedBorder1 { get { return colorBoxHotTrackedBorder1[colorScheme]; } }

        /// <summary>
        /// Returns the color from the color scheme used for second color of hot tracked border.
        /// </summary>
        public Color ColorBoxHotTrackedBorder2 { get { return colorBoxHotTrackedBorder2[colorScheme]; } }

        #endregion ColorBoxHotTracked...

        #region ColorBoxSelected...

        /// <summary>
        /// Returns the color from the color scheme used for first color of selected border.
        /// </summary>
        public Color ColorBoxSelectedBorder1 { get { return colorBoxSelectedBorder1[colorScheme]; } }

        /// <summary>
        /// Returns the color from the color scheme used for second color of selected border.
        /// </summary>
        public Color ColorBoxSelectedBorder2 { get { return colorBoxSelectedBorder2[colorScheme]; } }

        #endregion ColorBoxSelected...

		#region ButtonHighlightChecked...

		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of a highlighted gradient
		/// when a button is checked.
		/// </summary>
		public Color ButtonHighlightCheckedGradientDark { get { return buttonHighlightCheckedGradientDark[colorScheme]; } }

		/// <summary>
		/// Returns the color from the color scheme used for the light portion of a highlighted gradient
		/// when a button is checked.
		/// </summary>		
		public Color ButtonHighlightCheckedGradientLight { get { return buttonHighlightCheckedGradientLight[colorScheme]; } }

		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of a highlighted border gradient
		/// when a button is checked.
		/// </summary>
		public Color ButtonHighlightCheckedBorderGradientDark { get { return buttonHighlightCheckedBorderGradientDark[colorScheme]; } }

		/// <summary>
		/// Returns the color from the color scheme used for the light portion of a highlighted border gradient
		/// when a button is checked.
		/// </summary>		
		public Color ButtonHighlightCheckedBorderGradientLight { get { return buttonHighlightCheckedBorderGradientLight[colorScheme]; } }

		/// <summary>
		/// Returns the color from the color scheme used for the border when a button is checked.
		/// </summary>
		public Color ButtonHighlightCheckedBorderInner { get { return buttonHighlightCheckedBorderInner[colorScheme]; } }

		/// <summary>
		/// Returns the color from the color scheme used for the glow line when a button is checked.
		/// </summary>		
		public Color ButtonHighlightCheckedGlow { get { return buttonHighlightCheckedGlow[colorScheme]; } }

		#endregion //ButtonHighlightChecked...

        #region ScrollBar_ThumbVertical...

        /// <summary>
        /// Gets the first background color for the vertical scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbVerticalBackColor { get { return scrollbarThumbVerticalBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second background color for the vertical scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbVerticalBackColor2 { get { return scrollbarThumbVerticalBackColor2[colorScheme]; } }

        /// <summary>
        /// Gets the first highlight ('hot tracked') background color for the vertical scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbVerticalHighlightBackColor { get { return scrollbarThumbVerticalHighlightBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second highlight ('hot tracked') background color for the vertical scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbVerticalHighlightBackColor2 { get { return scrollbarThumbVerticalHighlightBackColor2[colorScheme]; } }

        /// <summary>
        /// Gets the first pressed background color for the vertical scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbVerticalPressedBackColor { get { return scrollbarThumbVerticalPressedBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second pressed background color for the vertical scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbVerticalPressedBackColor2 { get { return scrollbarThumbVerticalPressedBackColor2[colorScheme]; } }

        #endregion ScrollBar_ThumbVertical...

        #region ScrollBar_TrackVertical...

        /// <summary>
        /// Gets the first background color for the vertical scrollbar track.
        /// </summary>
        public Color ScrollBarTrackVerticalBackColor { get { return scrollbarTrackVerticalBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second background color for the vertical scrollbar track.
        /// </summary>
        public Color ScrollBarTrackVerticalBackColor2 { get { return scrollbarTrackVerticalBackColor2[colorScheme]; } }

        #endregion ScrollBar_TrackVertical...

        #region ScrollbarThumbBorderColor, ScrollbarThumbHotTrackBorderColor

        /// <summary>
        /// Gets the border color for the scrollbar thumb (for both horizontal and vertical).
        /// </summary>
        public Color ScrollbarThumbBorderColor { get { return scrollbarThumbBorderColor[colorScheme]; } }

        /// <summary>
        /// Gets the border color for the highlighted ('hot tracked') scrollbar thumb (for both horizontal and vertical).
        /// </summary>
        public Color ScrollbarThumbHotTrackBorderColor { get { return scrollbarThumbHotTrackBorderColor[colorScheme]; } }

        #endregion //ScrollbarThumbBorderColor, ScrollbarThumbHotTrackBorderColor

        #region ScrollBar_ThumbHorizontal...

        /// <summary>
        /// Gets the first background color for the horizontal scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbHorizontalBackColor { get { return scrollbarThumbHorizontalBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second background color for the horizontal scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbHorizontalBackColor2 { get { return scrollbarThumbHorizontalBackColor2[colorScheme]; } }

        /// <summary>
        /// Gets the first highlight ('hot tracked') background color for the horizontal scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbHorizontalHighlightBackColor { get { return scrollbarThumbHorizontalHighlightBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second highlight ('hot tracked') background color for the horizontal scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbHorizontalHighlightBackColor2 { get { return scrollbarThumbHorizontalHighlightBackColor2[colorScheme]; } }

        /// <summary>
        /// Gets the first pressed background color for the horizontal scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbHorizontalPressedBackColor { get { return scrollbarThumbHorizontalPressedBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second pressed background color for the horizontal scrollbar thumb.
        /// </summary>
        public Color ScrollBarThumbHorizontalPressedBackColor2 { get { return scrollbarThumbHorizontalPressedBackColor2[colorScheme]; } }

        #endregion ScrollBar_ThumbHorizontal...

        #region ScrollBar_TrackHorizontal...

        /// <summary>
        /// Gets the first background color for the horizontal scrollbar track.
        /// </summary>
        public Color ScrollBarTrackHorizontalBackColor { get { return scrollbarTrackHorizontalBackColor[colorScheme]; } }

        /// <summary>
        /// Gets the second background color for the horizontal scrollbar track.
        /// </summary>
        public Color ScrollBarTrackHorizontalBackColor2 { get { return scrollbarTrackHorizontalBackColor2[colorScheme]; } }

        #endregion ScrollBar_TrackHorizontal...

        #region ScrollBar...

        /// <summary>
        /// Returns the border color for the scrollbar button when pressed.
        /// </summary>
        public Color ScrollBarButtonPressedBorderColor { get { return scrollbarButtonPressedBorderColor[colorScheme]; } }

        /// <summary>
        /// Returns the border color for the highlighted ('hot tracked') scrollbar button.
        /// </summary>
        public Color ScrollBarButtonHighlightBorderColor { get { return scrollbarButtonHighlightBorderColor[colorScheme]; } }

		/// <summary>
		/// Returns the border color for the non-pressed state of the scrollbar button.
		/// </summary>
		public Color ScrollBarButtonBorderColor { get { return scrollbarButtonBorderColor[colorScheme]; } }

		/// <summary>
		/// Gets the first color for the scrollbar track section background gradient
		/// </summary>
		public Color ScrollBarTrackSectionGradientDark { get { return scrollbarTrackSectionGradientDark[colorScheme]; } }

		/// <summary>
		/// Gets the second color for the scrollbar track section background gradient
		/// </summary>
		public Color ScrollBarTrackSectionGradientLight { get { return scrollbarTrackSectionGradientLight[colorScheme]; } }

        /// <summary>
        /// Returns the border color for the scrollbar.
        /// </summary>
        public Color ScrollBarBorderColor { get { return scrollbarBorderColor[colorScheme]; } }

        /// <summary>
        /// Returns the foreground color for the scrollbar buttons' arrows.
        /// </summary>
        public Color ScrollBarButtonForeColor { get { return scrollbarButtonForeColor[colorScheme]; } }

        #endregion ScrollBar...

        #region ContextMenuGlyphColor

        /// <summary>
        /// Returns the color from the color scheme used to fill submenu glyph in menus dropdown tool.
        /// </summary>
        public Color ContextMenuGlyphColor { get { return contextMenuGlyphColor[colorScheme]; } }

        #endregion ContextMenuGlyphColor

        #region ContextMenuForeColor

        /// <summary>
        /// Gets the color from the color scheme used for text color of context menu items.
        /// </summary>
        public Color ContextMenuForeColor { get { return contextMenuForeColor[colorScheme]; } }

        #endregion ContextMenuForeColor

        #region ContextMenuImageAreaBackColor

        /// <summary>
        /// Returns the color from the color scheme used for image area background color.
        /// </summary>
        public Color ContextMenuImageBackColor { get { return contextMenuImageAreaBackColor[colorScheme]; } }

        #endregion ContextMenuImageAreaBackColor


		#region StatusBarGradontDark

		/// <summary>
		/// Returns the color from the color scheme used for dark color of status bar background color.
		/// </summary>
		public Color StatusBarGradientDark { get { return statusBarGradientDark[colorScheme]; } }

		#endregion

		#region StatusBarGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for light color of status bar background color.
		/// </summary>
		public Color StatusBarGradientLight { get { return statusBarGradientLight[colorScheme]; } }

		#endregion

		#region StatusBarForeColor

		/// <summary>
		/// Used as the default foreground color.
		/// </summary>
		public Color StatusBarForeColor { get { return statusBarForeColor[colorScheme]; } }

		#endregion

		#region StatusBarBorderColor

		/// <summary>
		/// Returns the border color of the control.
		/// </summary>
		public Color StatusBarBorderColor { get { return statusBarBorderColor[colorScheme]; } }

		#endregion

		#region GrabHandleColorSquare1

		/// <summary>
		/// The dark color of the square1 in the grab handle image. 
		/// </summary>
		public Color StatusBarGrabHandleDarkSquare { get { return statusBarGrabHandleDarkSquare[colorScheme]; } }

		#endregion

		#region GrabHandleColorSqaure2
		/// <summary>
		/// The light color of the square2 in the grab handle image. 
		/// </summary>
		public Color StatusBarGrabHandleLightSquare { get { return statusBarGrabHandleLightSquare[colorScheme]; } }

		#endregion //GrabHandleColorSqaure2

		#region TabSelectedGradientDark

		/// <summary>
		/// Returns dark color of tab background gradient when tab is selected
		/// </summary>
		public Color TabSelectedGradientDark { get { return tabSelectedGradientDark[colorScheme]; } }

		#endregion

		#region TabSelectedGradientLight

		/// <summary>
		/// Returns light color of tab background gradient when tab is selected
		/// </summary>
		public Color TabSelectedGradientLight { get { return tabSelectedGradientLight[colorScheme]; } }

		#endregion 

		#region TabSelectedInnerBorderColor

		/// <summary>
		/// Returns color of inner xp-styled border for selected tab
		/// </summary>
		public Color TabSelectedInnerBorderColor { get { return tabSelectedInnerBorderColor[colorScheme]; } }

		#endregion 

		#region TabSelectedInnerBorderColorLight

		/// <summary>
		/// Returns color of inner xp-styled border (light color) for selected tab
		/// </summary>
		public Color TabSelectedInnerBorderColorLight { get { return tabSelectedInnerBorderColorLight[colorScheme]; } }

		#endregion 

		#region TabNonSelectedHotTrackedBorderColor

		/// <summary>
		/// Returns the color from the color scheme used for border for non selected hottracked tab and comboborder.
		/// </summary>
		public Color TabNonSelectedHotTrackedBorderColor { get { return tabNonSelectedHotTrackedBorderColor[colorScheme]; } }

		#endregion

		#region TabBorderColor

		/// <summary>
		/// Returns the color from the color scheme used for border of tabarea.
		/// </summary>
		public Color TabBorderColor { get { return tabBorderColor[colorScheme]; } }

		#endregion 

		#region TabGlowBorderColor

		/// <summary>
		/// Returns the color from the color scheme used for border of Tab.
		/// </summary>
		public Color TabGlowBorderColor { get { return tabGlowBorderColor[colorScheme]; } } 

		#endregion 

		#region TabSelectedForeColor

		/// <summary>
		/// Returns ForeColor of a selected Tab.
		/// </summary>
		public Color TabSelectedForeColor { get { return tabSelectedForeColor[colorScheme]; } }

		#endregion 

		#region TabNonSelectedForeColor

		/// <summary>
		/// Returns ForeColor of non selected tab.
		/// </summary>
		public Color TabNonSelectedForeColor { get { return tabNonSelectedForeColor[colorScheme]; } }

		#endregion 

		#region TabNonSelectedHotTrackedBackColor

		/// <summary>
		/// Returns the color from the color scheme used for nonselected tab.
		/// </summary>
		public Color TabNonSelectedHotTrackedBackColor { get { return tabNonSelectedHotTrackedBackColor[colorScheme]; } }

		// Only for Office2007
		#region TabNonSelectedHotTrackedBackColor2
		/// <summary>
		/// Returns the color from the color scheme used for non selected tabs.
		/// </summary>
		public Color TabNonSelectedHotTrackedBackColor2 { get { return tabNonSelectedHotTrackedBackColor2[colorScheme]; } }

		#endregion

		#endregion

		#region TabNonSelectedHotTrackedGlowColor

		/// <summary>
		/// Returns the color from the color scheme used for the glow of a non selected hot tracked tab.
		/// </summary>
		public Color TabNonSelectedHotTrackedGlowColor { get { return tabNonSelectedHotTrackedGlowColor[colorScheme]; } }

		#endregion 

		#region TabHeaderAreaBackColor

		/// <summary>
		/// Returns the color from the color scheme used for header area of the tab
		/// </summary>
		public Color TabHeaderAreaBackColor { get { return tabHeaderAreaBackColor[colorScheme]; } }

		#endregion 

        #region TabNonSelectedInnerGlowBorderColor

        /// <summary>
        /// Returns the color for inner glow border color.
        /// </summary>
        public Color TabNonSelectedInnerGlowBorderColor { get { return tabNonSelectedInnerGlowBorderColor[colorScheme]; } }

        #endregion 

        #region TabNonSelectedOuterGlowBorderColorStart

        /// <summary>
        /// Returns the color for outer glow border color start.
        /// </summary>
        public Color TabNonSelectedOuterGlowBorderColorStart { get { return tabNonSelectedOuterGlowBorderColorStart[colorScheme]; } }

        #endregion 

        #region TabNonSelectedOuterGlowBorderColorEnd

        
        /// <summary>
        /// Returns the color for outer glow border color end.
        /// </summary>
        public Color TabNonSelectedOuterGlowBorderColorEnd { get { return tabNonSelectedOuterGlowBorderColorEnd[colorScheme]; } }

        #endregion 

		#region DockManagerCaptionActiveGradientLight

		/// <summary>
		/// Returns the color from the color scheme used for active selected pane's caption gradient light color.
		/// </summary>
		public Color DockManagerCaptionActiveGradientLight { get { return dockManagerCaptionActiveGradientLight[colorScheme]; } }

		#endregion
		
		#region DockManagerCaptionActiveGradientDark

		/// <summary>
		/// Returns the color from the color scheme used for active selected pane's caption gradient dark color.
		/// </summary>
		public Color DockManagerCaptionActiveGradientDark { get { return dockManagerCaptionActiveGradientDark[colorScheme]; } }

		#endregion

		#region DockManagerCaptionInactiveGradientLight

		/// <summary>
		/// Returns the color from the color scheme used for inactive selected pane's caption gradient light color.
		/// </summary>
		public Color DockManagerCaptionInactiveGradientLight { get { return dockManagerCaptionInactiveGradientLight[colorScheme]; } }

		#endregion
		
		#region DockManagerCaptionInactiveGradientDark

		/// <summary>
		/// Returns the color from the color scheme used for inactive selected pane's caption gradient dark color.
		/// </summary>
		public Color DockManagerCaptionInactiveGradientDark { get { return dockManagerCaptionInactiveGradientDark[colorScheme]; } }

		#endregion

		// Only for Office2007
		
		#region GroupBoxBorderColorDark
		/// <summary>
		/// The dark color of the paint edge drawn along the top and left of a group box's header.
		/// </summary>
		public Color GroupBoxBorderColorDark { get { return groupBoxBorderColorDark[colorScheme]; } }
		#endregion
		
		#region GroupBoxBorderColorLight
		/// <summary>
		/// The light color of the paint edge drawn along the right and bottom of a group box's header.
		/// </summary>
		public Color GroupBoxBorderColorLight { get { return groupBoxBorderColorLight[colorScheme]; } }
		#endregion
		
		#region GroupBoxContentAreaGradientDark
		/// <summary>
		/// An optional color added to a gradient when drawing a groupbox's content area.
		/// </summary>
		public Color GroupBoxContentAreaGradientDark { get { return groupBoxContentAreaGradientDark[colorScheme]; } } 
		#endregion
		
		#region GroupBoxContentAreaGradientLight
		/// <summary>
		/// The first color for the gradient used to paint a groupbox's content area.
		/// </summary>
		public Color GroupBoxContentAreaGradientLight { get { return groupBoxContentAreaGradientLight[colorScheme]; } }
		#endregion
		
		#region GroupBoxHeaderAreaGradientDark
		/// <summary>
		/// An optional color added to a gradient when drawing a groupbox's header area.
		/// </summary>
		public Color GroupBoxHeaderAreaGradientDark { get { return groupBoxHeaderAreaGradientDark[colorScheme]; } }
		#endregion
		
		#region GroupBoxHeaderAreaGradientLight
		/// <summary>
		/// The first color for the gradient used to paint a groupbox's header area.
		/// </summary>
		public Color GroupBoxHeaderAreaGradientLight { get { return groupBoxHeaderAreaGradientLight[colorScheme]; } }
		#endregion
		
		#region GroupBoxHotTrackedHeaderAreaGradientDark
		/// <summary>
		/// An optional color added to a gradient when drawing a groupbox's header area when the headerarea is hottracked.
		/// </summary>
		public Color GroupBoxHotTrackedHeaderAreaGradientDark { get { return groupBoxHotTrackedHeaderAreaGradientDark[colorScheme]; } }
		#endregion
		
		#region GroupBoxHotTrackedHeaderAreaGradientLight
		/// <summary>
		/// The first color for the gradient used to paint a groupbox's header area when the headerarea is hottracked.
		/// </summary>
		public Color GroupBoxHotTrackedHeaderAreaGradientLight { get { return groupBoxHotTrackedHeaderAreaGradientLight[colorScheme]; } }
		#endregion
		
		#region RibbonGroupBorderColor

		/// <summary>
		/// Returns the color from the color scheme used for the first border color of a ribbon
		/// group. Like every property here, it reads the entry for the current colorScheme on each
		/// call, so the value follows a scheme change without being cached.
		/// </summary>
		public Color RibbonGroupBorderColor { get { return ribbonGroupBorderColor[colorScheme]; } }
		#endregion

		#region RibbonGroupBorderColor2
		
		/// <summary>
		/// Returns the color from the color scheme used for the second border color of a ribbon
		/// group. It is read separately from RibbonGroupBorderColor, so the two can differ per
		/// scheme.
		/// </summary>
		public Color RibbonGroupBorderColor2 { get { return ribbonGroupBorderColor2[colorScheme]; } }
		#endregion

		#region RibbonGroupHotTrackedBorderColor

		/// <summary>
		/// Returns the color from the color scheme used for the first border color of a hot tracked
		/// ribbon group.
		/// </summary>
		public Color RibbonGroupHotTrackedBorderColor { get { return ribbonGroupHotTrackedBorderColor[colorScheme]; } }
		#endregion

		#region RibbonGroupHotTrackedBorderColor2
		
		/// <summary>
		/// Returns the color from the color scheme used for the second border color of a hot
		/// tracked ribbon group.
		/// </summary>
		public Color RibbonGroupHotTrackedBorderColor2 { get { return ribbonGroupHotTrackedBorderColor2[colorScheme]; } }
		#endregion

		#region RibbonGroupHotTrackedContentAreaGradientDark
		
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the content area
		/// gradient of a hot tracked ribbon group.
		/// </summary>
		public Color RibbonGroupHotTrackedContentAreaGradientDark { get { return ribbonGroupHotTrackedContentAreaGradientDark[colorScheme]; } }
		#endregion

		#region RibbonGroupHotTrackedContentAreaGradientLight
		
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the content area
		/// gradient of a hot tracked ribbon group.
		/// </summary>
		public Color RibbonGroupHotTrackedContentAreaGradientLight { get { return ribbonGroupHotTrackedContentAreaGradientLight[colorScheme]; } }
		#endregion

		#region RibbonTabAreaBackColorGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the ribbon tab area
		/// background gradient.
		/// </summary>
		public Color RibbonTabAreaBackColorGradientDark { get { return ribbonTabAreaBackColorGradientDark[colorScheme]; } }
		#endregion

		#region RibbonTabAreaBackColorGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the ribbon tab
		/// area background gradient.
		/// </summary>
		public Color RibbonTabAreaBackColorGradientLight { get { return ribbonTabAreaBackColorGradientLight[colorScheme]; } }
		#endregion
		
		#region RibbonTabItemSeparatorLight
		/// <summary>
		/// Returns the color from the color scheme used for the light line of a separator between
		/// ribbon tab items.
		/// </summary>
		public Color RibbonTabItemSeparatorLight { get { return ribbonTabItemSeparatorLight[colorScheme]; } }
		#endregion
		
		#region RibbonTabItemSeparatorDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark line of a separator between
		/// ribbon tab items.
		/// </summary>
		public Color RibbonTabItemSeparatorDark { get { return ribbonTabItemSeparatorDark[colorScheme]; } }
		#endregion
		
		#region RibbonCaptionAreaBackColorGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the ribbon caption
		/// area background gradient.
		/// </summary>
		public Color RibbonCaptionAreaBackColorGradientDark { get { return ribbonCaptionAreaBackColorGradientDark[colorScheme]; } }
		#endregion
		
		#region RibbonCaptionAreaBackColorGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the ribbon caption
		/// area background gradient.
		/// </summary>
		public Color RibbonCaptionAreaBackColorGradientLight { get { return ribbonCaptionAreaBackColorGradientLight[colorScheme]; } }
		#endregion
		
		#region RibbonCaptionAreaForeColor
		/// <summary>
		/// Returns the color from the color scheme used for text in the ribbon caption area.
		/// </summary>
		public Color RibbonCaptionAreaForeColor { get { return ribbonCaptionAreaForeColor[colorScheme]; } }
		#endregion
		
		#region RibbonCaptionAreaBottomInnerBorder
		/// <summary>
		/// Returns the color from the color scheme used for the inner line of the bottom border of
		/// the ribbon caption area.
		/// </summary>
		public Color RibbonCaptionAreaBottomInnerBorder { get { return ribbonCaptionAreaBottomInnerBorder[colorScheme]; } }
		#endregion
		
		#region RibbonCaptionAreaBottomOuterBorder
		/// <summary>
		/// Returns the color from the color scheme used for the outer line of the bottom border of
		/// the ribbon caption area.
		/// </summary>
		public Color RibbonCaptionAreaBottomOuterBorder { get { return ribbonCaptionAreaBottomOuterBorder[colorScheme]; } }
		#endregion
		
		#region RibbonCaptionAreaInactive
		/// <summary>
		/// Returns the color from the color scheme used for the ribbon caption area when it is
		/// inactive.
		/// </summary>
		public Color RibbonCaptionAreaInactive { get { return ribbonCaptionAreaInactive[colorScheme]; } }
		#endregion
		
		#region RibbonQATBottomBackColorGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the background
		/// gradient of the QAT when shown at the bottom.
		/// </summary>
		public Color RibbonQATBottomBackColorGradientDark { get { return ribbonQATBottomBackColorGradientDark[colorScheme]; } }
		#endregion
		
		#region RibbonQATBottomBackColorGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the background
		/// gradient of the QAT when shown at the bottom.
		/// </summary>
		public Color RibbonQATBottomBackColorGradientLight { get { return ribbonQATBottomBackColorGradientLight[colorScheme]; } }
		#endregion
		
		#region RibbonQATTopBackColorGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the background
		/// gradient of the QAT when shown at the top.
		/// </summary>
		public Color RibbonQATTopBackColorGradientDark { get { return ribbonQATTopBackColorGradientDark[colorScheme]; } }
		#endregion
		
		#region RibbonQATTopBackColorGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the background
		/// gradient of the QAT when shown at the top.
		/// </summary>
		public Color RibbonQATTopBackColorGradientLight { get { return ribbonQATTopBackColorGradientLight[colorScheme]; } }
		#endregion
		
		#region RibbonQATGlyphDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark color of the QAT glyph.
		/// </summary>
		public Color RibbonQATGlyphDark { get { return ribbonQATGlyphDark[colorScheme]; } }
		#endregion
		
		#region RibbonQATGlyphLight
		/// <summary>
		/// Returns the color from the color scheme used for the light color of the QAT glyph.
		/// </summary>
		public Color RibbonQATGlyphLight { get { return ribbonQATGlyphLight[colorScheme]; } }
		#endregion
		
		#region RibbonQATBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the QAT.
		/// </summary>
		public Color RibbonQATBorderColor { get { return ribbonQATBorderColor[colorScheme]; } }
		#endregion
		
		#region RibbonQATLowerBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the lower border of the QAT.
		/// </summary>
		public Color RibbonQATLowerBorderColor { get { return ribbonQATLowerBorderColor[colorScheme]; } }
		#endregion
		
		#region RibbonQATBottomBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the bottom border of the QAT.
		/// </summary>
		public Color RibbonQATBottomBorderColor { get { return ribbonQATBottomBorderColor[colorScheme]; } }
		#endregion
		
		#region RibbonGroupDialogBoxLauncherOuterBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the outer border of a ribbon group's
		/// dialog box launcher.
		/// </summary>
		public Color RibbonGroupDialogBoxLauncherOuterBorderColor { get { return ribbonGroupDialogBoxLauncherOuterBorderColor[colorScheme]; } }
		#endregion
		
		#region RibbonGroupDialogBoxLauncherInnerBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the inner border of a ribbon group's
		/// dialog box launcher.
		/// </summary>
		public Color RibbonGroupDialogBoxLauncherInnerBorderColor { get { return ribbonGroupDialogBoxLauncherInnerBorderColor[colorScheme]; } }
		#endregion
		
		#region ExplorerBarBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the explorer bar.
		/// </summary>
		public Color ExplorerBarBorderColor { get { return explorerBarBorderColor[colorScheme]; } }
		#endregion
		
		#region DropdownResizeGrabHandleDarkSquare
		/// <summary>
		/// Returns the color from the color scheme used for the dark squares of the resize grab
		/// handle on a dropdown.
		/// </summary>
		public Color DropdownResizeGrabHandleDarkSquare { get { return dropdownResizeGrabHandleDarkSquare[colorScheme]; } }
		#endregion
		
		#region DropdownResizeGrabHandleLightSquare
		/// <summary>
		/// Returns the color from the color scheme used for the light squares of the resize grab
		/// handle on a dropdown.
		/// </summary>
		public Color DropdownResizeGrabHandleLightSquare { get { return dropdownResizeGrabHandleLightSquare[colorScheme]; } }
		#endregion

		#region RoundedFormBorderOuter
		/// <summary>
		/// The color of the outermost paint used to draw rounded corners for a form.
		/// </summary>
		public Color RoundedFormBorderOuter { get { return roundedFormBorderOuter[colorScheme]; } }
		#endregion //RoundedFormBorderOuter

		#region RoundedFormBorderMiddle
		/// <summary>
		/// The color of the 2nd paint used to draw rounded corners for a form.
		/// </summary>
		public Color RoundedFormBorderMiddle { get { return roundedFormBorderMiddle[colorScheme]; } }
		#endregion //RoundedFormBorderMiddle

		#region RoundedFormBorderInner
		/// <summary>
		/// The color of the 3rd paint used to draw rounded corners for a form.
		/// </summary>
		public Color RoundedFormBorderInner { get { return roundedFormBorderInner[colorScheme]; } }
		#endregion //RoundedFormBorderInner

		#region RoundedFormBorderInnermost
		/// <summary>
		/// The color of the 4th paint used to draw rounded corners for a form.
		/// </summary>
		public Color RoundedFormBorderInnermost { get { return roundedFormBorderInnermost[colorScheme]; } }
		#endregion //RoundedFormBorderInnermost

		#region RoundedFormBorderOuterInactive
		/// <summary>
		/// The color of the outermost paint used to draw rounded corners for an inactive form.
		/// </summary>
		public Color RoundedFormBorderOuterInactive { get { return roundedFormBorderOuterInactive[colorScheme]; } }
		#endregion //RoundedFormBorderOuterInactive

		#region RoundedFormBorderMiddleInactive
		/// <summary>
		/// The color of the 2nd paint used to draw rounded corners for an inactive form.
		/// </summary>
		public Color RoundedFormBorderMiddleInactive { get { return roundedFormBorderMiddleInactive[colorScheme]; } }
		#endregion //RoundedFormBorderMiddleInactive

		#region RoundedFormBorderInnerInactive
		/// <summary>
		/// The color of the 3rd paint used to draw rounded corners for an inactive form.
		/// </summary>
		public Color RoundedFormBorderInnerInactive { get { return roundedFormBorderInnerInactive[colorScheme]; } }
		#endregion //RoundedFormBorderInnerInactive

		#region RoundedFormBorderInnermostInactive
		/// <summary>
		/// The color of the 4th paint used to draw rounded corners for an inactive form.
		/// </summary>
		public Color RoundedFormBorderInnermostInactive { get { return roundedFormBorderInnermostInactive[colorScheme]; } }
		#endregion //RoundedFormBorderInnermostInactive

		#region ContextualTabGroupBackColorFirstDefault
		/// <summary>
		/// Returns the color from the color scheme used as the first default back color for a
		/// contextual tab group. The six default colors are separate per-scheme tables, so each
		/// slot can be changed on its own.
		/// </summary>
		public Color ContextualTabGroupBackColorFirstDefault { get { return contextualTabGroupBackColorFirstDefault[colorScheme]; } }
		#endregion

		#region ContextualTabGroupBackColorSecondDefault
		/// <summary>
		/// Returns the color from the color scheme used as the second default back color for a
		/// contextual tab group.
		/// </summary>
		public Color ContextualTabGroupBackColorSecondDefault { get { return contextualTabGroupBackColorSecondDefault[colorScheme]; } }
		#endregion

		#region ContextualTabGroupBackColorThirdDefault
		/// <summary>
		/// Returns the color from the color scheme used as the third default back color for a
		/// contextual tab group.
		/// </summary>
		public Color ContextualTabGroupBackColorThirdDefault { get { return contextualTabGroupBackColorThirdDefault[colorScheme]; } }
		#endregion

		#region ContextualTabGroupBackColorFourthDefault
		/// <summary>
		/// Returns the color from the color scheme used as the fourth default back color for a
		/// contextual tab group.
		/// </summary>
		public Color ContextualTabGroupBackColorFourthDefault { get { return contextualTabGroupBackColorFourthDefault[colorScheme]; } }
		#endregion

		#region ContextualTabGroupBackColorFifthDefault
		/// <summary>
		/// Returns the color from the color scheme used as the fifth default back color for a
		/// contextual tab group.
		/// </summary>
		public Color ContextualTabGroupBackColorFifthDefault { get { return contextualTabGroupBackColorFifthDefault[colorScheme]; } }
		#endregion

		#region ContextualTabGroupBackColorSixthDefault
		/// <summary>
		/// Returns the color from the color scheme used as the sixth default back color for a
		/// contextual tab group.
		/// </summary>
		public Color ContextualTabGroupBackColorSixthDefault { get { return contextualTabGroupBackColorSixthDefault[colorScheme]; } }
		#endregion

		#region ContextualTabSelectedBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of a selected contextual
		/// tab.
		/// </summary>
		public Color ContextualTabSelectedBorderColor { get { return contextualTabSelectedBorderColor[colorScheme]; } }
		#endregion

		#region ContextualTabClientAreaGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the client area
		/// gradient of a contextual tab.
		/// </summary>
		public Color ContextualTabClientAreaGradientDark { get { return contextualTabClientAreaGradientDark[colorScheme]; } }
		#endregion

		#region ContextualTabClientAreaGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the client area
		/// gradient of a contextual tab.
		/// </summary>
		public Color ContextualTabClientAreaGradientLight { get { return contextualTabClientAreaGradientLight[colorScheme]; } }
		#endregion

		#region ContextualTabGroupCaptionGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the caption
		/// gradient of a contextual tab group.
		/// </summary>
		public Color ContextualTabGroupCaptionGradientDark { get { return contextualTabGroupCaptionGradientDark[colorScheme]; } }
		#endregion
		
		#region ContextualTabGroupCaptionGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the caption
		/// gradient of a contextual tab group.
		/// </summary>
		public Color ContextualTabGroupCaptionGradientLight { get { return contextualTabGroupCaptionGradientLight[colorScheme]; } }
		#endregion
		
		#region ContextualTabGroupCaptionHotTrackGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the caption
		/// gradient of a hot tracked contextual tab group.
		/// </summary>
		public Color ContextualTabGroupCaptionHotTrackGradientDark { get { return contextualTabGroupCaptionHotTrackGradientDark[colorScheme]; } }
		#endregion
		
		#region ContextualTabGroupCaptionHotTrackGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the caption
		/// gradient of a hot tracked contextual tab group.
		/// </summary>
		public Color ContextualTabGroupCaptionHotTrackGradientLight { get { return contextualTabGroupCaptionHotTrackGradientLight[colorScheme]; } }
		#endregion

		#region OutlookScrollbarBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the Outlook-style
		/// scrollbar. It reads its own table, apart from ScrollBarBorderColor.
		/// </summary>
		public Color OutlookScrollbarBorderColor { get { return outlookScrollbarBorderColor[colorScheme]; } }
		#endregion

		#region OutlookScrollbarButtonHighlightGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the highlight
		/// gradient of an Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonHighlightGradientDark { get { return outlookScrollbarButtonHighlightGradientDark[colorScheme]; } }
		#endregion

		#region OutlookScrollbarButtonHotTrackBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of a hot tracked
		/// Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonHotTrackBorderColor { get { return outlookScrollbarButtonHotTrackBorderColor[colorScheme]; } }
		#endregion

		#region OutlookScrollbarButtonSemiHighlightGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the semi-highlight
		/// gradient of an Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonSemiHighlightGradientDark { get { return outlookScrollbarButtonSemiHighlightGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarButtonSemiHighlightGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the semi-highlight
		/// gradient of an Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonSemiHighlightGradientLight { get { return outlookScrollbarButtonSemiHighlightGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarButtonHighlightGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the highlight
		/// gradient of an Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonHighlightGradientLight { get { return outlookScrollbarButtonHighlightGradientLight[colorScheme]; } }
		#endregion

		#region OutlookScrollbarButtonPressedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the gradient of a
		/// pressed Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonPressedGradientDark { get { return outlookScrollbarButtonPressedGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarButtonPressedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the gradient of a
		/// pressed Outlook-style scrollbar button.
		/// </summary>
		public Color OutlookScrollbarButtonPressedGradientLight { get { return outlookScrollbarButtonPressedGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the Outlook-style
		/// scrollbar thumb.
		/// </summary>
		public Color OutlookScrollbarThumbBorderColor { get { return outlookScrollbarThumbBorderColor[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbHotTrackBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the hot tracked
		/// Outlook-style scrollbar thumb.
		/// </summary>
		public Color OutlookScrollbarThumbHotTrackBorderColor { get { return outlookScrollbarThumbHotTrackBorderColor[colorScheme]; } }
		#endregion

		#region OutlookScrollbarThumbHorizontalGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the horizontal
		/// Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbHorizontalGradientDark { get { return outlookScrollbarThumbHorizontalGradientDark[colorScheme]; } }
		#endregion

		#region OutlookScrollbarThumbHorizontalGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the horizontal
		/// Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbHorizontalGradientLight { get { return outlookScrollbarThumbHorizontalGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbHorizontalHotTrackGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the hot tracked
		/// horizontal Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbHorizontalHotTrackGradientDark { get { return outlookScrollbarThumbHorizontalHotTrackGradientDark[colorScheme]; } }
		#endregion

		#region OutlookScrollbarThumbHorizontalHotTrackGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the hot tracked
		/// horizontal Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbHorizontalHotTrackGradientLight { get { return outlookScrollbarThumbHorizontalHotTrackGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbHorizontalPressedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the pressed
		/// horizontal Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbHorizontalPressedGradientDark { get { return outlookScrollbarThumbHorizontalPressedGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbHorizontalPressedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the pressed
		/// horizontal Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbHorizontalPressedGradientLight { get { return outlookScrollbarThumbHorizontalPressedGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarTrackGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the Outlook-style
		/// scrollbar track gradient.
		/// </summary>
		public Color OutlookScrollbarTrackGradientDark { get { return outlookScrollbarTrackGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarTrackGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the Outlook-style
		/// scrollbar track gradient.
		/// </summary>
		public Color OutlookScrollbarTrackGradientLight { get { return outlookScrollbarTrackGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarTrackPressedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the pressed
		/// Outlook-style scrollbar track gradient.
		/// </summary>
		public Color OutlookScrollbarTrackPressedGradientDark { get { return outlookScrollbarTrackPressedGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarTrackPressedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the pressed
		/// Outlook-style scrollbar track gradient.
		/// </summary>
		public Color OutlookScrollbarTrackPressedGradientLight { get { return outlookScrollbarTrackPressedGradientLight[colorScheme]; } }
		#endregion

		#region OutlookScrollbarThumbVerticalGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the vertical
		/// Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbVerticalGradientDark { get { return outlookScrollbarThumbVerticalGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbVerticalGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the vertical
		/// Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbVerticalGradientLight { get { return outlookScrollbarThumbVerticalGradientLight[colorScheme]; } }
		#endregion

		#region OutlookScrollbarThumbVerticalHotTrackGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the hot tracked
		/// vertical Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbVerticalHotTrackGradientDark { get { return outlookScrollbarThumbVerticalHotTrackGradientDark[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbVerticalHotTrackGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the hot tracked
		/// vertical Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbVerticalHotTrackGradientLight { get { return outlookScrollbarThumbVerticalHotTrackGradientLight[colorScheme]; } }
		#endregion
		
		#region OutlookScrollbarThumbVerticalPressedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the pressed
		/// vertical Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbVerticalPressedGradientDark { get { return outlookScrollbarThumbVerticalPressedGradientDark[colorScheme]; } }
		#endregion

		#region OutlookScrollbarThumbVerticalPressedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the pressed
		/// vertical Outlook-style scrollbar thumb gradient.
		/// </summary>
		public Color OutlookScrollbarThumbVerticalPressedGradientLight { get { return outlookScrollbarThumbVerticalPressedGradientLight[colorScheme]; } }
		#endregion

		#region OutlookScrollbarButtonForeColor
		/// <summary>
		/// Returns the color from the color scheme used for the arrows of Outlook-style scrollbar
		/// buttons.
		/// </summary>
		public Color OutlookScrollbarButtonForeColor { get { return outlookScrollbarButtonForeColor[colorScheme]; } }
		#endregion


		#region MenuHeaderBackColor
		/// <summary>
		/// The background color used for the header area of menus in menus dropdown tool.
		/// </summary>
		public Color MenuHeaderBackColor { get { return menuHeaderBackColor[colorScheme]; } }
		#endregion

		#region MenuItemForeColor
		/// <summary>
		/// Returns the color from the color scheme used for text color of menu items.
		/// </summary>		
		public Color MenuItemForeColor { get { return menuItemForeColor[colorScheme]; } }
		#endregion

		#region PopupGalleryItemHotTrackedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the gradient of a
		/// hot tracked popup gallery item.
		/// </summary>
		public Color PopupGalleryItemHotTrackedGradientDark { get { return popupGalleryItemHotTrackedGradientDark[colorScheme]; } }
		#endregion

		#region PopupGalleryItemHotTrackedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the gradient of a
		/// hot tracked popup gallery item.
		/// </summary>
		public Color PopupGalleryItemHotTrackedGradientLight { get { return popupGalleryItemHotTrackedGradientLight[colorScheme]; } }
		#endregion

		#region PopupGalleryItemHotTrackedBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of a hot tracked popup
		/// gallery item.
		/// </summary>
		public Color PopupGalleryItemHotTrackedBorderColor { get { return popupGalleryItemHotTrackedBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryItemHotTrackedSelectedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the gradient of a
		/// popup gallery item that is both selected and hot tracked.
		/// </summary>
		public Color PopupGalleryItemHotTrackedSelectedGradientDark { get { return popupGalleryItemHotTrackedSelectedGradientDark[colorScheme]; } }
		#endregion

		#region PopupGalleryItemHotTrackedSelectedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the gradient of a
		/// popup gallery item that is both selected and hot tracked.
		/// </summary>
		public Color PopupGalleryItemHotTrackedSelectedGradientLight { get { return popupGalleryItemHotTrackedSelectedGradientLight[colorScheme]; } }
		#endregion

		#region PopupGalleryItemPressedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the gradient of a
		/// pressed popup gallery item.
		/// </summary>
		public Color PopupGalleryItemPressedGradientDark { get { return popupGalleryItemPressedGradientDark[colorScheme]; } }
		#endregion

		#region PopupGalleryItemPressedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the gradient of a
		/// pressed popup gallery item.
		/// </summary>
		public Color PopupGalleryItemPressedGradientLight { get { return popupGalleryItemPressedGradientLight[colorScheme]; } }
		#endregion

		#region PopupGalleryItemSelectedGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the gradient of a
		/// selected popup gallery item.
		/// </summary>
		public Color PopupGalleryItemSelectedGradientDark { get { return popupGalleryItemSelectedGradientDark[colorScheme]; } }
		#endregion

		#region PopupGalleryItemSelectedGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the gradient of a
		/// selected popup gallery item.
		/// </summary>
		public Color PopupGalleryItemSelectedGradientLight { get { return popupGalleryItemSelectedGradientLight[colorScheme]; } }
		#endregion

		#region PopupGalleryItemImageHighlightBackColor
		/// <summary>
		/// Returns the color from the color scheme used for the background behind a highlighted
		/// popup gallery item image.
		/// </summary>
		public Color PopupGalleryItemImageHighlightBackColor { get { return popupGalleryItemImageHighlightBackColor[colorScheme]; } }
		#endregion

		#region PopupGalleryItemImageHighlightBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border around a highlighted popup
		/// gallery item image.
		/// </summary>
		public Color PopupGalleryItemImageHighlightBorderColor { get { return popupGalleryItemImageHighlightBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryGroupHeaderBackColor
		/// <summary>
		/// Returns the color from the color scheme used for the background of a popup gallery group
		/// header.
		/// </summary>
		public Color PopupGalleryGroupHeaderBackColor { get { return popupGalleryGroupHeaderBackColor[colorScheme]; } }
		#endregion

		#region PopupGalleryGroupHeaderBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the first border color of a popup
		/// gallery group header.
		/// </summary>
		public Color PopupGalleryGroupHeaderBorderColor { get { return popupGalleryGroupHeaderBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryGroupHeaderBorderColor2
		/// <summary>
		/// Returns the color from the color scheme used for the second border color of a popup
		/// gallery group header.
		/// </summary>
		public Color PopupGalleryGroupHeaderBorderColor2 { get { return popupGalleryGroupHeaderBorderColor2[colorScheme]; } }
		#endregion

		#region PopupGalleryGroupHeaderForeColor
		/// <summary>
		/// Returns the color from the color scheme used for text in a popup gallery group header.
		/// </summary>
		public Color PopupGalleryGroupHeaderForeColor { get { return popupGalleryGroupHeaderForeColor[colorScheme]; } }
		#endregion

		#region PopupGalleryGroupAreaBackColor
		/// <summary>
		/// Returns the color from the color scheme used for the background of a popup gallery group
		/// area.
		/// </summary>
		public Color PopupGalleryGroupAreaBackColor { get { return popupGalleryGroupAreaBackColor[colorScheme]; } }
		#endregion

		#region PopupGalleryPreviewBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the gallery preview.
		/// </summary>
		public Color PopupGalleryPreviewBorderColor { get { return popupGalleryPreviewBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryControlBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the popup gallery
		/// control.
		/// </summary>
		public Color PopupGalleryControlBorderColor { get { return popupGalleryControlBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryPreviewItemAreaBackColor
		/// <summary>
		/// Returns the color from the color scheme used for the background of the preview item
		/// area.
		/// </summary>
		public Color PopupGalleryPreviewItemAreaBackColor { get { return popupGalleryPreviewItemAreaBackColor[colorScheme]; } }
		#endregion

		#region PopupGalleryFilterBarBackColor
		/// <summary>
		/// Returns the color from the color scheme used for the background of the popup gallery
		/// filter bar.
		/// </summary>
		public Color PopupGalleryFilterBarBackColor { get { return popupGalleryFilterBarBackColor[colorScheme]; } }
		#endregion

		#region PopupGalleryFilterBarBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the popup gallery filter
		/// bar.
		/// </summary>
		public Color PopupGalleryFilterBarBorderColor { get { return popupGalleryFilterBarBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryFilterBarForeColor
		/// <summary>
		/// Returns the color from the color scheme used for text in the popup gallery filter bar.
		/// </summary>
		public Color PopupGalleryFilterBarForeColor { get { return popupGalleryFilterBarForeColor[colorScheme]; } }
		#endregion

		#region PopupGalleryFilterBarHotTrackedForeColor
		/// <summary>
		/// Returns the color from the color scheme used for hot tracked text in the popup gallery
		/// filter bar.
		/// </summary>
		public Color PopupGalleryFilterBarHotTrackedForeColor { get { return popupGalleryFilterBarHotTrackedForeColor[colorScheme]; } }
		#endregion

		#region PopupGalleryResizeHandleGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the popup gallery
		/// resize handle gradient.
		/// </summary>
		public Color PopupGalleryResizeHandleGradientLight { get { return popupGalleryResizeHandleGradientLight[colorScheme]; } }
		#endregion

		#region PopupGalleryResizeHandleGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the popup gallery
		/// resize handle gradient.
		/// </summary>
		public Color PopupGalleryResizeHandleGradientDark { get { return popupGalleryResizeHandleGradientDark[colorScheme]; } }
		#endregion

		#region PopupGalleryResizeHandleBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the border of the popup gallery resize
		/// handle.
		/// </summary>
		public Color PopupGalleryResizeHandleBorderColor { get { return popupGalleryResizeHandleBorderColor[colorScheme]; } }
		#endregion

		#region PopupGalleryPreviewItemAreaHotTrackedBackColor
		/// <summary>
		/// Returns the color from the color scheme used for the background of the preview item area
		/// when hot tracked.
		/// </summary>
		public Color PopupGalleryPreviewItemAreaHotTrackedBackColor { get { return popupGalleryPreviewItemAreaHotTrackedBackColor[colorScheme]; } }
		#endregion

		#region PopupGalleryItemForeColor
		/// <summary>
		/// Returns the color from the color scheme used for text of popup gallery items.
		/// </summary>
		public Color PopupGalleryItemForeColor { get { return popupGalleryItemForeColor[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonBorderColor
		/// <summary>
		/// Returns the color from the color scheme used for the first border color of a gallery
		/// preview button.
		/// </summary>
		public Color GalleryPreviewButtonBorderColor { get { return galleryPreviewButtonBorderColor[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonBorderColor2
		/// <summary>
		/// Returns the color from the color scheme used for the second border color of a gallery
		/// preview button.
		/// </summary>
		public Color GalleryPreviewButtonBorderColor2 { get { return galleryPreviewButtonBorderColor2[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonForeColor
		/// <summary>
		/// Returns the color from the color scheme used for the first fore color of a gallery
		/// preview button.
		/// </summary>
		public Color GalleryPreviewButtonForeColor { get { return galleryPreviewButtonForeColor[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonForeColor2
		/// <summary>
		/// Returns the color from the color scheme used for the second fore color of a gallery
		/// preview button.
		/// </summary>
		public Color GalleryPreviewButtonForeColor2 { get { return galleryPreviewButtonForeColor2[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the gallery preview
		/// button gradient.
		/// </summary>
		public Color GalleryPreviewButtonGradientDark { get { return galleryPreviewButtonGradientDark[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the gallery
		/// preview button gradient.
		/// </summary>
		public Color GalleryPreviewButtonGradientLight { get { return galleryPreviewButtonGradientLight[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonInnerGradientDark
		/// <summary>
		/// Returns the color from the color scheme used for the dark portion of the inner gallery
		/// preview button gradient.
		/// </summary>
		public Color GalleryPreviewButtonInnerGradientDark { get { return galleryPreviewButtonInnerGradientDark[colorScheme]; } }
		#endregion

		#region GalleryPreviewButtonInnerGradientLight
		/// <summary>
		/// Returns the color from the color scheme used for the light portion of the inner gallery
		/// preview button gradient.
		/// </summary>
		public Color GalleryPreviewButtonInnerGradientLight { get { return galleryPreviewButtonInnerGradientLight[colorScheme]; } }
		#endregion

        #endregion Properties
        
    }
}
