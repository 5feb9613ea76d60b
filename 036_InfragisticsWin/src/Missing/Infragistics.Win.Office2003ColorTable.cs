// Stand-in for the Office 2003 colour table the toolbars use when their Style is Office2003 (a
// vendor table absent here), written from its callers: each colour is taken from the system colours.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The Office 2003 colours: tool and toolbar colours worked out from the current system colours.
	/// </summary>
	public class Office2003ColorTable : MicrosoftColorTable
	{
		private static Office2003ColorTable colors;

		protected Office2003ColorTable() { }

		/// <summary>
		/// Gets the single instance of the table.
		/// </summary>
		public static Office2003ColorTable Colors
		{
			get
			{
				if ( Office2003ColorTable.colors == null )
					Office2003ColorTable.colors = new Office2003ColorTable();

				return Office2003ColorTable.colors;
			}
		}

		/// <summary>
		/// Mixes two colours: amount is the share of the first one.
		/// </summary>
		public static Color Blend( Color first, Color second, float amount )
		{
			return Color.FromArgb(
				(int)( first.R * amount + second.R * ( 1 - amount ) ),
				(int)( first.G * amount + second.G * ( 1 - amount ) ),
				(int)( first.B * amount + second.B * ( 1 - amount ) ) );
		}

		public override Color AddRemoveHighlight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color AddRemoveOpenHighlight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color DockAreaGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color DockAreaGradientDark { get { return SystemColors.Control; } }
		public override Color FloatingControlContainerToolbar { get { return SystemColors.Window; } }
		public override Color FloatingToolbarCaption { get { return SystemColors.ControlDark; } }
		public override Color FloatingToolbarCaptionText { get { return SystemColors.ControlText; } }
		public override Color GrabHandleDarkSquare { get { return SystemColors.ControlDark; } }
		public override Color HighlightMouseDownGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color HighlightMouseDownGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); } }
		public override Color HighlightNotPressedGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color HighlightNotPressedGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); } }
		public override Color HighlightNotPressedTaskPaneNavigationAreaButton { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color HighlightPopupMenuItem { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color HighlightPressedGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color HighlightPressedGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); } }
		public override Color HighlightPressedTaskPaneNavigationAreaButton { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color HighlightQuickCustomizeFloating { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color HighlightQuickCustomizeGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color HighlightQuickCustomizeGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color HighlightTaskPaneScrollButton { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color HighlightTaskPaneScrollButtonBorder { get { return SystemColors.Highlight; } }
		public override Color MainMenuBarGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color MainMenuBarGradientDark { get { return SystemColors.Control; } }
		public override Color MainMenuToolDisabledForecolor { get { return SystemColors.GrayText; } }
		public override Color MainMenuToolForecolor { get { return SystemColors.ControlText; } }
		public override Color MainMenuToolHighlightForecolor { get { return SystemColors.ControlText; } }
		public override Color MainMenuToolHighlightPressedForecolor { get { return SystemColors.ControlText; } }
		public override Color MenuExpandButtonGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color MenuExpandButtonGradientDark { get { return SystemColors.Control; } }
		public override Color MenuIconAreaGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color MenuIconAreaGradientDark { get { return SystemColors.Control; } }
		public override Color MenuIconAreaExpandedGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color MenuIconAreaExpandedGradientDark { get { return SystemColors.Control; } }
		public override Color MenuItemCheckmark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color MenuItemCheckmarkHighlight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color MenuDroppedBackColor { get { return SystemColors.Window; } }
		public override Color OutlookNavPaneBorder { get { return SystemColors.ControlDark; } }
		public override Color OutlookNavPaneCurrentGroupHeaderForecolor { get { return SystemColors.ControlText; } }
		public override Color OutlookNavPaneCurrentGroupHeaderGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color OutlookNavPaneCurrentGroupHeaderGradientDark { get { return SystemColors.Control; } }
		public override Color OutlookNavPaneGroupHeaderGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color OutlookNavPaneGroupHeaderGradientDark { get { return SystemColors.Control; } }
		public override Color OutlookNavPaneGroupHeaderForecolor { get { return SystemColors.ControlText; } }
		public override Color OutlookNavPaneHotGroupHeaderGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color OutlookNavPaneHotGroupHeaderGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color OutlookNavPaneHotGroupHeaderForecolor { get { return SystemColors.ControlText; } }
		public override Color OutlookNavPaneHotLabelItemGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color OutlookNavPaneHotLabelItemGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color OutlookNavPaneHotOverflowButtonGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color OutlookNavPaneHotOverflowButtonGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color OutlookNavPaneHotSelectedGroupHeaderGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color OutlookNavPaneHotSelectedGroupHeaderGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color OutlookNavPaneHotSelectedGroupHeaderForecolor { get { return SystemColors.ControlText; } }
		public override Color OutlookNavPaneItemAreaBackcolor { get { return SystemColors.Window; } }
		public override Color OutlookNavPaneOverflowButtonBackcolor { get { return SystemColors.Window; } }
		public override Color OutlookNavPanePressedGroupHeaderGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color OutlookNavPanePressedGroupHeaderGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); } }
		public override Color OutlookNavPanePressedGroupHeaderForecolor { get { return SystemColors.ControlText; } }
		public override Color OutlookNavPanePressedOverflowButtonGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color OutlookNavPanePressedOverflowButtonGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); } }
		public override Color OutlookNavPaneSelectedGroupHeaderGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color OutlookNavPaneSelectedGroupHeaderGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color OutlookNavPaneSelectedGroupHeaderForecolor { get { return SystemColors.ControlText; } }
		public override Color OutlookNavPaneSelectedOverflowButtonGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color OutlookNavPaneSelectedOverflowButtonGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color OutlookNavPaneSplitterGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color OutlookNavPaneSplitterGradientDark { get { return SystemColors.Control; } }
		public override Color OutlookNavPaneSplitterDarkSquare { get { return SystemColors.ControlDark; } }
		public override Color OutlookNavPaneSplitterLightSquare { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color OutlookNavPaneSplitterMiddleSquare { get { return SystemColors.Control; } }
		public override Color OutlookNavPaneLabelItemGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color OutlookNavPaneLabelItemGradientDark { get { return SystemColors.Control; } }
		public override Color OutlookNavPaneItemWithNoImageForeColor { get { return SystemColors.ControlText; } }
		public override Color PopupMenuBorder { get { return SystemColors.ControlDark; } }
		public override Color PopupMenuToolOpenGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color PopupMenuToolOpenGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color PopupMenuToolOpenForecolor { get { return SystemColors.ControlText; } }
		public override Color PressedGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); } }
		public override Color PressedGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.6f ); } }
		public override Color QuickCustomizeGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color QuickCustomizeGradientDark { get { return SystemColors.Control; } }
		public override Color QuickCustomizeOpenGradientLight { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color QuickCustomizeOpenGradientDark { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.4f ); } }
		public override Color QuickCustomizeOpenFloating { get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.3f ); } }
		public override Color SeparatorLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color SeparatorDark { get { return SystemColors.ControlDark; } }
		public override Color TaskPaneActiveCaptionLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color TaskPaneActiveCaptionDark { get { return SystemColors.Control; } }
		public override Color TaskPaneBorder { get { return SystemColors.ControlDark; } }
		public override Color TaskPaneContentArea { get { return SystemColors.Window; } }
		public override Color TaskPaneNavigationArea { get { return SystemColors.Window; } }
		public override Color TaskPaneNavigationToolSeparatorDark { get { return SystemColors.ControlDark; } }
		public override Color TaskPaneNavigationToolSeparatorLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color TaskPaneScrollButton { get { return SystemColors.Control; } }
		public override Color TaskPaneScrollButtonBorder { get { return SystemColors.ControlDark; } }
		public override Color TearawayStrip { get { return SystemColors.ControlDark; } }
		public override Color ToolbarCornerShadowDark { get { return SystemColors.ControlDark; } }
		public override Color ToolbarCornerShadowLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color ToolbarCornerShadowMedium { get { return SystemColors.Control; } }
		public override Color ToolbarGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color ToolbarGradientDark { get { return SystemColors.Control; } }
		public override Color ToolbarUnderline { get { return SystemColors.ControlDark; } }
		public override Color ToolBorder { get { return SystemColors.ControlDark; } }
		public override Color ToolBorderHighlight { get { return SystemColors.Highlight; } }
		public override Color ToolBorderMouseDown { get { return SystemColors.Highlight; } }
		public override Color ToolDisabledForecolor { get { return SystemColors.GrayText; } }
		public override Color ToolForecolor { get { return SystemColors.ControlText; } }
		public override Color ToolHighlightForecolor { get { return SystemColors.ControlText; } }
		public override Color ToolHighlightPressedForecolor { get { return SystemColors.ControlText; } }
		public override Color ToolTipBorder { get { return SystemColors.ControlDark; } }
		public override Color ToolTipGradientLight { get { return Blend( SystemColors.ControlLightLight, SystemColors.Control, 0.5f ); } }
		public override Color ToolTipGradientDark { get { return SystemColors.Control; } }
		public override Color ToolTipForecolor { get { return SystemColors.ControlText; } }
	}
}
