using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// Base class of the color tables that mimic the Microsoft Office look. Each property returns
	/// the color that a kind of element uses for the current color scheme.
	/// </summary>
	public abstract class MicrosoftColorTable
	{
		/// <summary>
		/// Returns the color used for AddRemoveHighlight.
		/// </summary>
		public abstract Color AddRemoveHighlight { get; }

		/// <summary>
		/// Returns the color used for AddRemoveOpenHighlight.
		/// </summary>
		public abstract Color AddRemoveOpenHighlight { get; }

		/// <summary>
		/// Returns the color used for DockAreaGradientLight.
		/// </summary>
		public abstract Color DockAreaGradientLight { get; }

		/// <summary>
		/// Returns the color used for DockAreaGradientDark.
		/// </summary>
		public abstract Color DockAreaGradientDark { get; }

		/// <summary>
		/// Returns the color used for FloatingControlContainerToolbar.
		/// </summary>
		public abstract Color FloatingControlContainerToolbar { get; }

		/// <summary>
		/// Returns the color used for FloatingToolbarCaption.
		/// </summary>
		public abstract Color FloatingToolbarCaption { get; }

		/// <summary>
		/// Returns the color used for FloatingToolbarCaptionText.
		/// </summary>
		public abstract Color FloatingToolbarCaptionText { get; }

		/// <summary>
		/// Returns the color used for GrabHandleDarkSquare.
		/// </summary>
		public abstract Color GrabHandleDarkSquare { get; }

		/// <summary>
		/// Returns the color used for HighlightMouseDownGradientLight.
		/// </summary>
		public abstract Color HighlightMouseDownGradientLight { get; }

		/// <summary>
		/// Returns the color used for HighlightMouseDownGradientDark.
		/// </summary>
		public abstract Color HighlightMouseDownGradientDark { get; }

		/// <summary>
		/// Returns the color used for HighlightNotPressedGradientLight.
		/// </summary>
		public abstract Color HighlightNotPressedGradientLight { get; }

		/// <summary>
		/// Returns the color used for HighlightNotPressedGradientDark.
		/// </summary>
		public abstract Color HighlightNotPressedGradientDark { get; }

		/// <summary>
		/// Returns the color used for HighlightNotPressedTaskPaneNavigationAreaButton.
		/// </summary>
		public abstract Color HighlightNotPressedTaskPaneNavigationAreaButton { get; }

		/// <summary>
		/// Returns the color used for HighlightPopupMenuItem.
		/// </summary>
		public abstract Color HighlightPopupMenuItem { get; }

		/// <summary>
		/// Returns the color used for HighlightPressedGradientLight.
		/// </summary>
		public abstract Color HighlightPressedGradientLight { get; }

		/// <summary>
		/// Returns the color used for HighlightPressedGradientDark.
		/// </summary>
		public abstract Color HighlightPressedGradientDark { get; }

		/// <summary>
		/// Returns the color used for HighlightPressedTaskPaneNavigationAreaButton.
		/// </summary>
		public abstract Color HighlightPressedTaskPaneNavigationAreaButton { get; }

		/// <summary>
		/// Returns the color used for HighlightQuickCustomizeFloating.
		/// </summary>
		public abstract Color HighlightQuickCustomizeFloating { get; }

		/// <summary>
		/// Returns the color used for HighlightQuickCustomizeGradientLight.
		/// </summary>
		public abstract Color HighlightQuickCustomizeGradientLight { get; }

		/// <summary>
		/// Returns the color used for HighlightQuickCustomizeGradientDark.
		/// </summary>
		public abstract Color HighlightQuickCustomizeGradientDark { get; }

		/// <summary>
		/// Returns the color used for HighlightTaskPaneScrollButton.
		/// </summary>
		public abstract Color HighlightTaskPaneScrollButton { get; }

		/// <summary>
		/// Returns the color used for HighlightTaskPaneScrollButtonBorder.
		/// </summary>
		public abstract Color HighlightTaskPaneScrollButtonBorder { get; }

		/// <summary>
		/// Returns the color used for MainMenuBarGradientLight.
		/// </summary>
		public abstract Color MainMenuBarGradientLight { get; }

		/// <summary>
		/// Returns the color used for MainMenuBarGradientDark.
		/// </summary>
		public abstract Color MainMenuBarGradientDark { get; }

		/// <summary>
		/// Returns the color used for MainMenuToolDisabledForecolor.
		/// </summary>
		public abstract Color MainMenuToolDisabledForecolor { get; }

		/// <summary>
		/// Returns the color used for MainMenuToolForecolor.
		/// </summary>
		public abstract Color MainMenuToolForecolor { get; }

		/// <summary>
		/// Returns the color used for MainMenuToolHighlightForecolor.
		/// </summary>
		public abstract Color MainMenuToolHighlightForecolor { get; }

		/// <summary>
		/// Returns the color used for MainMenuToolHighlightPressedForecolor.
		/// </summary>
		public abstract Color MainMenuToolHighlightPressedForecolor { get; }

		/// <summary>
		/// Returns the color used for MenuExpandButtonGradientLight.
		/// </summary>
		public abstract Color MenuExpandButtonGradientLight { get; }

		/// <summary>
		/// Returns the color used for MenuExpandButtonGradientDark.
		/// </summary>
		public abstract Color MenuExpandButtonGradientDark { get; }

		/// <summary>
		/// Returns the color used for MenuIconAreaGradientLight.
		/// </summary>
		public abstract Color MenuIconAreaGradientLight { get; }

		/// <summary>
		/// Returns the color used for MenuIconAreaGradientDark.
		/// </summary>
		public abstract Color MenuIconAreaGradientDark { get; }

		/// <summary>
		/// Returns the color used for MenuIconAreaExpandedGradientLight.
		/// </summary>
		public abstract Color MenuIconAreaExpandedGradientLight { get; }

		/// <summary>
		/// Returns the color used for MenuIconAreaExpandedGradientDark.
		/// </summary>
		public abstract Color MenuIconAreaExpandedGradientDark { get; }

		/// <summary>
		/// Returns the color used for MenuItemCheckmark.
		/// </summary>
		public abstract Color MenuItemCheckmark { get; }

		/// <summary>
		/// Returns the color used for MenuItemCheckmarkHighlight.
		/// </summary>
		public abstract Color MenuItemCheckmarkHighlight { get; }

		/// <summary>
		/// Returns the color used for MenuDroppedBackColor.
		/// </summary>
		public abstract Color MenuDroppedBackColor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneBorder.
		/// </summary>
		public abstract Color OutlookNavPaneBorder { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneCurrentGroupHeaderForecolor.
		/// </summary>
		public abstract Color OutlookNavPaneCurrentGroupHeaderForecolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneCurrentGroupHeaderGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneCurrentGroupHeaderGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneCurrentGroupHeaderGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneCurrentGroupHeaderGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneGroupHeaderGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneGroupHeaderGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneGroupHeaderGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneGroupHeaderGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneGroupHeaderForecolor.
		/// </summary>
		public abstract Color OutlookNavPaneGroupHeaderForecolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotGroupHeaderGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneHotGroupHeaderGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotGroupHeaderGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneHotGroupHeaderGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotGroupHeaderForecolor.
		/// </summary>
		public abstract Color OutlookNavPaneHotGroupHeaderForecolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotLabelItemGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneHotLabelItemGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotLabelItemGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneHotLabelItemGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotOverflowButtonGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneHotOverflowButtonGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotOverflowButtonGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneHotOverflowButtonGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotSelectedGroupHeaderGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneHotSelectedGroupHeaderGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotSelectedGroupHeaderGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneHotSelectedGroupHeaderGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneHotSelectedGroupHeaderForecolor.
		/// </summary>
		public abstract Color OutlookNavPaneHotSelectedGroupHeaderForecolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneItemAreaBackcolor.
		/// </summary>
		public abstract Color OutlookNavPaneItemAreaBackcolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneOverflowButtonBackcolor.
		/// </summary>
		public abstract Color OutlookNavPaneOverflowButtonBackcolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPanePressedGroupHeaderGradientLight.
		/// </summary>
		public abstract Color OutlookNavPanePressedGroupHeaderGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPanePressedGroupHeaderGradientDark.
		/// </summary>
		public abstract Color OutlookNavPanePressedGroupHeaderGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPanePressedGroupHeaderForecolor.
		/// </summary>
		public abstract Color OutlookNavPanePressedGroupHeaderForecolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPanePressedOverflowButtonGradientLight.
		/// </summary>
		public abstract Color OutlookNavPanePressedOverflowButtonGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPanePressedOverflowButtonGradientDark.
		/// </summary>
		public abstract Color OutlookNavPanePressedOverflowButtonGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSelectedGroupHeaderGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneSelectedGroupHeaderGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSelectedGroupHeaderGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneSelectedGroupHeaderGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSelectedGroupHeaderForecolor.
		/// </summary>
		public abstract Color OutlookNavPaneSelectedGroupHeaderForecolor { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSelectedOverflowButtonGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneSelectedOverflowButtonGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSelectedOverflowButtonGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneSelectedOverflowButtonGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSplitterGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneSplitterGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSplitterGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneSplitterGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSplitterDarkSquare.
		/// </summary>
		public abstract Color OutlookNavPaneSplitterDarkSquare { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSplitterLightSquare.
		/// </summary>
		public abstract Color OutlookNavPaneSplitterLightSquare { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneSplitterMiddleSquare.
		/// </summary>
		public abstract Color OutlookNavPaneSplitterMiddleSquare { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneLabelItemGradientLight.
		/// </summary>
		public abstract Color OutlookNavPaneLabelItemGradientLight { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneLabelItemGradientDark.
		/// </summary>
		public abstract Color OutlookNavPaneLabelItemGradientDark { get; }

		/// <summary>
		/// Returns the color used for OutlookNavPaneItemWithNoImageForeColor.
		/// </summary>
		public abstract Color OutlookNavPaneItemWithNoImageForeColor { get; }

		/// <summary>
		/// Returns the color used for PopupMenuBorder.
		/// </summary>
		public abstract Color PopupMenuBorder { get; }

		/// <summary>
		/// Returns the color used for PopupMenuToolOpenGradientLight.
		/// </summary>
		public abstract Color PopupMenuToolOpenGradientLight { get; }

		/// <summary>
		/// Returns the color used for PopupMenuToolOpenGradientDark.
		/// </summary>
		public abstract Color PopupMenuToolOpenGradientDark { get; }

		/// <summary>
		/// Returns the color used for PopupMenuToolOpenForecolor.
		/// </summary>
		public abstract Color PopupMenuToolOpenForecolor { get; }

		/// <summary>
		/// Returns the color used for PressedGradientLight.
		/// </summary>
		public abstract Color PressedGradientLight { get; }

		/// <summary>
		/// Returns the color used for PressedGradientDark.
		/// </summary>
		public abstract Color PressedGradientDark { get; }

		/// <summary>
		/// Returns the color used for QuickCustomizeGradientLight.
		/// </summary>
		public abstract Color QuickCustomizeGradientLight { get; }

		/// <summary>
		/// Returns the color used for QuickCustomizeGradientDark.
		/// </summary>
		public abstract Color QuickCustomizeGradientDark { get; }

		/// <summary>
		/// Returns the color used for QuickCustomizeOpenGradientLight.
		/// </summary>
		public abstract Color QuickCustomizeOpenGradientLight { get; }

		/// <summary>
		/// Returns the color used for QuickCustomizeOpenGradientDark.
		/// </summary>
		public abstract Color QuickCustomizeOpenGradientDark { get; }

		/// <summary>
		/// Returns the color used for QuickCustomizeOpenFloating.
		/// </summary>
		public abstract Color QuickCustomizeOpenFloating { get; }

		/// <summary>
		/// Returns the color used for SeparatorLight.
		/// </summary>
		public abstract Color SeparatorLight { get; }

		/// <summary>
		/// Returns the color used for SeparatorDark.
		/// </summary>
		public abstract Color SeparatorDark { get; }

		/// <summary>
		/// Returns the color used for TaskPaneActiveCaptionLight.
		/// </summary>
		public abstract Color TaskPaneActiveCaptionLight { get; }

		/// <summary>
		/// Returns the color used for TaskPaneActiveCaptionDark.
		/// </summary>
		public abstract Color TaskPaneActiveCaptionDark { get; }

		/// <summary>
		/// Returns the color used for TaskPaneBorder.
		/// </summary>
		public abstract Color TaskPaneBorder { get; }

		/// <summary>
		/// Returns the color used for TaskPaneContentArea.
		/// </summary>
		public abstract Color TaskPaneContentArea { get; }

		/// <summary>
		/// Returns the color used for TaskPaneNavigationArea.
		/// </summary>
		public abstract Color TaskPaneNavigationArea { get; }

		/// <summary>
		/// Returns the color used for TaskPaneNavigationToolSeparatorDark.
		/// </summary>
		public abstract Color TaskPaneNavigationToolSeparatorDark { get; }

		/// <summary>
		/// Returns the color used for TaskPaneNavigationToolSeparatorLight.
		/// </summary>
		public abstract Color TaskPaneNavigationToolSeparatorLight { get; }

		/// <summary>
		/// Returns the color used for TaskPaneScrollButton.
		/// </summary>
		public abstract Color TaskPaneScrollButton { get; }

		/// <summary>
		/// Returns the color used for TaskPaneScrollButtonBorder.
		/// </summary>
		public abstract Color TaskPaneScrollButtonBorder { get; }

		/// <summary>
		/// Returns the color used for TearawayStrip.
		/// </summary>
		public abstract Color TearawayStrip { get; }

		/// <summary>
		/// Returns the color used for ToolbarCornerShadowDark.
		/// </summary>
		public abstract Color ToolbarCornerShadowDark { get; }

		/// <summary>
		/// Returns the color used for ToolbarCornerShadowLight.
		/// </summary>
		public abstract Color ToolbarCornerShadowLight { get; }

		/// <summary>
		/// Returns the color used for ToolbarCornerShadowMedium.
		/// </summary>
		public abstract Color ToolbarCornerShadowMedium { get; }

		/// <summary>
		/// Returns the color used for ToolbarGradientLight.
		/// </summary>
		public abstract Color ToolbarGradientLight { get; }

		/// <summary>
		/// Returns the color used for ToolbarGradientDark.
		/// </summary>
		public abstract Color ToolbarGradientDark { get; }

		/// <summary>
		/// Returns the color used for ToolbarUnderline.
		/// </summary>
		public abstract Color ToolbarUnderline { get; }

		/// <summary>
		/// Returns the color used for ToolBorder.
		/// </summary>
		public abstract Color ToolBorder { get; }

		/// <summary>
		/// Returns the color used for ToolBorderHighlight.
		/// </summary>
		public abstract Color ToolBorderHighlight { get; }

		/// <summary>
		/// Returns the color used for ToolBorderMouseDown.
		/// </summary>
		public abstract Color ToolBorderMouseDown { get; }

		/// <summary>
		/// Returns the color used for ToolDisabledForecolor.
		/// </summary>
		public abstract Color ToolDisabledForecolor { get; }

		/// <summary>
		/// Returns the color used for ToolForecolor.
		/// </summary>
		public abstract Color ToolForecolor { get; }

		/// <summary>
		/// Returns the color used for ToolHighlightForecolor.
		/// </summary>
		public abstract Color ToolHighlightForecolor { get; }

		/// <summary>
		/// Returns the color used for ToolHighlightPressedForecolor.
		/// </summary>
		public abstract Color ToolHighlightPressedForecolor { get; }

		/// <summary>
		/// Returns the color used for ToolTipBorder.
		/// </summary>
		public abstract Color ToolTipBorder { get; }

		/// <summary>
		/// Returns the color used for ToolTipGradientLight.
		/// </summary>
		public abstract Color ToolTipGradientLight { get; }

		/// <summary>
		/// Returns the color used for ToolTipGradientDark.
		/// </summary>
		public abstract Color ToolTipGradientDark { get; }

		/// <summary>
		/// Returns the color used for ToolTipForecolor.
		/// </summary>
		public abstract Color ToolTipForecolor { get; }

	}
}
