/*
 * Declares the styling roles of the toolbars manager and the table that describes each one. The
 * Role enum gives every role a number, and ROLES stores five slots per role: the enum member, the
 * role name, the base role name, an array of states and the supported properties. GetRolesHelper
 * turns each row into a UIRoleDefinition or a name. GetSortedRoleNamesForCaching places each name
 * at the slot given by its enum value. GetRole passes the enum value as an int to
 * ComponentRole.GetRole, so the numbers and the table rows must stay in step.
 */
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;

namespace Infragistics.Win.UltraWinToolbars
{
	internal sealed partial class StyleUtils
	{
		#region Role

		/// <summary>
		/// No member has an explicit value, so each one is numbered from zero in declaration order.
		/// GetRole and GetSortedRoleNamesForCaching both use that number as an index. Inserting or
		/// moving a member shifts the number of every member after it.
		/// </summary>
		internal enum Role
		{
			/// <summary>
			/// Value zero, so its name fills slot 0 of the cached name array. Its base
			/// "ControlArea" is not a row of this table. Every dock-area role below derives from
			/// it, directly or through the Vertical and Horizontal roles.
			/// </summary>
			ToolbarDockArea,
			/// <summary>
			/// Derives directly from ToolbarDockArea, unlike the four edge roles, which first pass
			/// through ToolbarDockAreaVertical or ToolbarDockAreaHorizontal.
			/// </summary>
			ToolbarDockAreaFloating,
			/// <summary>
			/// Intermediate base for Left and Right, giving the chain ToolbarDockAreaLeft -&gt;
			/// ToolbarDockAreaVertical -&gt; ToolbarDockArea -&gt; ControlArea.
			/// </summary>
			ToolbarDockAreaVertical,
			/// <summary>
			/// Intermediate base for Top and Bottom, which mirror the Left and Right chain through
			/// the horizontal branch.
			/// </summary>
			ToolbarDockAreaHorizontal,
			ToolbarDockAreaLeft,
			ToolbarDockAreaRight,
			ToolbarDockAreaTop,
			ToolbarDockAreaBottom,
			/// <summary>
			/// Like Floating, its base is ToolbarDockArea itself rather than one of the orientation
			/// roles.
			/// </summary>
			ToolbarDockAreaPopup,
			/// <summary>
			/// Has base "Base", outside the dock-area family, and its only declared state is
			/// Normal.
			/// </summary>
			TaskPane,
			TaskPaneNavigationButtonArea,
			/// <summary>
			/// Root of the toolbar roles, with base "Base". Toolbar, MainMenubar,
			/// QuickCustomizeToolbar, TaskPaneToolbar, MdiParentMenuBar, RibbonTabItemToolbar and
			/// QuickAccessToolbar all name it as their base.
			/// </summary>
			ToolbarBase,
			/// <summary>
			/// Parent of ToolbarHorizontal and ToolbarVertical. MainMenubar does not pass through
			/// this role.
			/// </summary>
			Toolbar,
			/// <summary>
			/// ApplicationMenuFooterToolbar derives from here, which makes its chain
			/// ApplicationMenuFooterToolbar -&gt; ToolbarHorizontal -&gt; Toolbar -&gt; ToolbarBase
			/// -&gt; Base.
			/// </summary>
			ToolbarHorizontal,
			ToolbarVertical,
			/// <summary>
			/// A separate branch directly under ToolbarBase with its own Horizontal and Vertical
			/// children, so it does not inherit what Toolbar defines.
			/// </summary>
			MainMenubar,
			MainMenubarHorizontal,
			MainMenubarVertical,
			/// <summary>
			/// QatQuickCustomizeToolbar, declared near the end of the enum, names this role as its
			/// base.
			/// </summary>
			QuickCustomizeToolbar,
			/// <summary>
			/// The only toolbar-family role whose state array adds Active to Normal.
			/// </summary>
			TaskPaneToolbar,
			/// <summary>
			/// Sits one level deeper than the other toolbars because its base is ToolbarHorizontal
			/// rather than ToolbarBase.
			/// </summary>
			ApplicationMenuFooterToolbar,
			/// <summary>
			/// Derives straight from ToolbarBase and declares only the Normal state.
			/// </summary>
			MdiParentMenuBar,
			/// <summary>
			/// Root of the menu roles, with base "Base". PopupMenu, the list and picker menus,
			/// SystemMenu, AddRemoveToolsMenu, TaskPaneToolbarMenu and the two ApplicationMenu
			/// roles derive from it.
			/// </summary>
			Menu,
			/// <summary>
			/// PopupGallery and QatCustomizeMenu derive from this role, so PopupGallery resolves
			/// through PopupMenu -&gt; Menu -&gt; Base.
			/// </summary>
			PopupMenu,
			ToolbarListMenu,
			PopupGalleryFilterListMenu,
			ToolbarPickerMenu,
			SystemMenu,
			AddRemoveToolsMenu,
			TaskPaneToolbarMenu,
			/// <summary>
			/// Although grouped with the menus, its base is "Base" rather than Menu.
			/// </summary>
			PopupControlContainer,
			/// <summary>
			/// The only menu-group role whose base is PopupMenu rather than Menu.
			/// </summary>
			PopupGallery,
			/// <summary>
			/// Root of the toolbar item roles, declaring only Normal. Its children add HotTracked,
			/// Pressed or Active as their rows require.
			/// </summary>
			ToolbarItem,
			/// <summary>
			/// Declares Normal|HotTracked|Pressed|Active in one element. It is the base for the
			/// vertical button, StateButton, SystemMenu and SystemAction.
			/// </summary>
			ToolbarItemButton,
			/// <summary>
			/// Keeps the same four states as ToolbarItemButton, from which it derives.
			/// </summary>
			ToolbarItemButtonVertical,
			/// <summary>
			/// Its base is ToolbarItemTextBox, not ToolbarItem, giving the chain ComboBox -&gt;
			/// TextBox -&gt; TextEditor -&gt; Editor -&gt; ToolbarItem -&gt; Base.
			/// </summary>
			ToolbarItemComboBox,
			/// <summary>
			/// Derives directly from ToolbarItem and omits Pressed, declaring
			/// Normal|HotTracked|Active.
			/// </summary>
			ToolbarItemControlContainer,
			/// <summary>
			/// Declares only Normal|Active. ToolbarItemTextEditor and ToolbarItemProgressBar derive
			/// from it.
			/// </summary>
			ToolbarItemEditor,
			/// <summary>
			/// Sits one level below ToolbarItemComboBox, making it the deepest role of the toolbar
			/// editor chain.
			/// </summary>
			ToolbarItemFontList,
			/// <summary>
			/// Declares only Normal. ToolbarItemLabelVertical, ToolbarItemTaskPaneLabel and
			/// PopupGalleryFilterBar derive from it.
			/// </summary>
			ToolbarItemLabel,
			ToolbarItemLabelVertical,
			/// <summary>
			/// Its base is ToolbarItemTextEditor, so it is a sibling of ToolbarItemTextBox rather
			/// than its child.
			/// </summary>
			ToolbarItemMaskedEdit,
			/// <summary>
			/// Parent of ColorPicker, PopupControlContainer and PopupMenu. Its states leave out
			/// Pressed.
			/// </summary>
			ToolbarItemPopup,
			ToolbarItemPopupColorPicker,
			ToolbarItemPopupControlContainer,
			/// <summary>
			/// ToolbarItemTaskPaneMenu and ToolbarItemPopupGallery both derive from this role, as
			/// well as the vertical variant.
			/// </summary>
			ToolbarItemPopupMenu,
			/// <summary>
			/// ToolbarItemPopupGalleryVertical names this role, not ToolbarItemPopupGallery, as its
			/// base.
			/// </summary>
			ToolbarItemPopupMenuVertical,
			/// <summary>
			/// Declares only Normal, although its base ToolbarItemEditor also declares Active.
			/// </summary>
			ToolbarItemProgressBar,
			ToolbarItemProgressBarVertical,
			/// <summary>
			/// Base of ToolbarItemStateButtonVertical and declares the same four states as
			/// ToolbarItemButton.
			/// </summary>
			ToolbarItemStateButton,
			ToolbarItemStateButtonVertical,
			/// <summary>
			/// Sits between ToolbarItemEditor and the text-entry roles: TextBox and MaskedEdit
			/// derive from it, and ComboBox and FontList derive further down.
			/// </summary>
			ToolbarItemTextEditor,
			ToolbarItemTextBox,
			/// <summary>
			/// Derives directly from ToolbarItem rather than from ToolbarItemButton.
			/// QatItemQuickCustomize names it as its base.
			/// </summary>
			ToolbarItemQuickCustomize,
			ToolbarItemSystemMenu,
			/// <summary>
			/// Parent of Close, Minimize and Restore. ToolbarCloseButton derives from
			/// ToolbarItemSystemActionClose and so also resolves through this role.
			/// </summary>
			ToolbarItemSystemAction,
			/// <summary>
			/// Besides being a role of its own, it is the base named by ToolbarCloseButton further
			/// down the table.
			/// </summary>
			ToolbarItemSystemActionClose,
			ToolbarItemSystemActionMinimize,
			ToolbarItemSystemActionRestore,
			/// <summary>
			/// Its base is ToolbarItemLabel and it declares only Normal.
			/// </summary>
			ToolbarItemTaskPaneLabel,
			/// <summary>
			/// Its base ToolbarItemPopupMenu declares Normal|HotTracked|Active, and this row adds
			/// Pressed. The WithLabel and DropDownOnly variants declare the same four states.
			/// </summary>
			ToolbarItemTaskPaneMenu,
			ToolbarItemTaskPaneMenuWithLabel,
			ToolbarItemTaskPaneMenuDropDownOnly,
			/// <summary>
			/// Declares Normal|HotTracked|Pressed without Active. The Forward, Back and Home
			/// variants repeat exactly that set.
			/// </summary>
			ToolbarItemTaskPaneNavigation,
			ToolbarItemTaskPaneNavigationForward,
			ToolbarItemTaskPaneNavigationBack,
			ToolbarItemTaskPaneNavigationHome,
			/// <summary>
			/// The only toolbar item role that declares BorderStyle as a supported property. The
			/// rest of the group declares None.
			/// </summary>
			ToolbarItemNewToolPlaceHolder,
			/// <summary>
			/// Derives from ToolbarItemPopupMenu. Its states are Normal|HotTracked|Active, so no
			/// Pressed appearance is defined for it.
			/// </summary>
			ToolbarItemPopupGallery,
			/// <summary>
			/// Its base is ToolbarItemPopupMenuVertical, not ToolbarItemPopupGallery, so it
			/// inherits along the vertical popup-menu chain.
			/// </summary>
			ToolbarItemPopupGalleryVertical,
			/// <summary>
			/// Derives straight from ToolbarItem rather than from the popup roles, even though it
			/// shares their Normal|HotTracked|Active set.
			/// </summary>
			ToolbarItemPopupRibbonGroup,
			/// <summary>
			/// Root of the menu item roles with base "Base". Like ToolbarItem, it declares only
			/// Normal.
			/// </summary>
			MenuItem,
			/// <summary>
			/// Besides the menu item children, MenuScrollButton, MenuExpander and PagerScrollButton
			/// name this role as their base.
			/// </summary>
			MenuItemButton,
			/// <summary>
			/// Mirrors the toolbar combo box: MenuItemComboBox -&gt; MenuItemTextBox -&gt;
			/// MenuItemTextEditor -&gt; MenuItemEditor -&gt; MenuItem -&gt; Base.
			/// </summary>
			MenuItemComboBox,
			/// <summary>
			/// Declares only Normal|Active. MenuItemProgressBar and MenuItemTextEditor derive from
			/// it.
			/// </summary>
			MenuItemEditor,
			MenuItemFontList,
			/// <summary>
			/// Its base is "Base", not MenuItem. MenuItemLabelHeader and PopupGalleryHeader derive
			/// from it, so headers do not inherit from MenuItem.
			/// </summary>
			MenuItemHeaderBase,
			/// <summary>
			/// Derives from MenuItem and, unlike MenuItemLabelHeader, stays inside the MenuItem
			/// branch.
			/// </summary>
			MenuItemLabel,
			MenuItemLabelHeader,
			/// <summary>
			/// MenuItemMdiWindowListItem and PopupGalleryItem derive from this role.
			/// </summary>
			MenuItemListItem,
			/// <summary>
			/// Its base is MenuItemTextEditor, making it a sibling of MenuItemTextBox.
			/// </summary>
			MenuItemMaskedEdit,
			MenuItemMdiWindowListItem,
			/// <summary>
			/// Parent of ColorPicker, PopupControlContainer, PopupMenu and AddRemoveToolPopup, all
			/// declaring Normal|HotTracked|Active.
			/// </summary>
			MenuItemPopup,
			MenuItemPopupColorPicker,
			MenuItemPopupControlContainer,
			MenuItemPopupMenu,
			/// <summary>
			/// Another child of MenuItemPopup, with the same three states as its siblings.
			/// </summary>
			MenuItemAddRemoveToolPopup,
			/// <summary>
			/// Like the toolbar version, it declares only Normal under an editor base that also
			/// declares Active.
			/// </summary>
			MenuItemProgressBar,
			/// <summary>
			/// Parent of MenuItemTaskPane, MenuItemToolbarList, MenuItemPopupGalleryFilterList,
			/// MenuItemAddRemoveTool and MenuItemQatCustomizeTool.
			/// </summary>
			MenuItemStateButton,
			MenuItemTextEditor,
			MenuItemTextBox,
			/// <summary>
			/// Derives from MenuItemButton and, unlike ToolbarItemSystemAction, has no Close,
			/// Minimize or Restore children in this table.
			/// </summary>
			MenuItemSystemAction,
			MenuItemTaskPane,
			MenuItemToolbarList,
			MenuItemPopupGalleryFilterList,
			/// <summary>
			/// Derives from MenuItemButton rather than MenuItemStateButton, unlike the toolbar-list
			/// and task-pane menu items.
			/// </summary>
			MenuItemToolbarPicker,
			MenuItemAddRemoveTool,
			MenuItemNewToolPlaceHolder,
			/// <summary>
			/// Derives directly from MenuItem yet declares Pressed, which MenuItemCustomize and
			/// MenuItemResetToolbar do not.
			/// </summary>
			MenuItemLockToolbars,
			MenuItemCustomize,
			MenuItemResetToolbar,
			/// <summary>
			/// Its base is MenuItemPopupMenu, matching how ToolbarItemPopupGallery derives from the
			/// toolbar popup menu.
			/// </summary>
			MenuItemPopupGallery,
			/// <summary>
			/// MenuItemQatPosition and MenuItemMinimizeRibbon also derive directly from MenuItem
			/// with the same Normal|HotTracked|Active set.
			/// </summary>
			MenuItemQatAddRemove,
			MenuItemQatCustomizeTool,
			/// <summary>
			/// Resolves as MenuItemQatCustomizeHeader -&gt; MenuItemLabelHeader -&gt;
			/// MenuItemHeaderBase -&gt; Base, outside the MenuItem branch.
			/// </summary>
			MenuItemQatCustomizeHeader,
			MenuItemQatPosition,
			MenuItemMinimizeRibbon,
			/// <summary>
			/// The only row in the table whose states include Checked, declared together with
			/// Normal and HotTracked.
			/// </summary>
			MenuCheckMark,
			/// <summary>
			/// Parent of the RecentlyUsed and NonRecentlyUsed variants, all declaring only Normal.
			/// </summary>
			MenuIconArea,
			MenuIconAreaRecentlyUsed,
			MenuIconAreaNonRecentlyUsed,
			/// <summary>
			/// A standalone role with base "Base" and only the Normal state.
			/// </summary>
			MenuSideStrip,
			/// <summary>
			/// Derives from MenuItemButton but narrows its states to Normal|HotTracked and declares
			/// ButtonStyle. Its Up and Down children declare the same.
			/// </summary>
			MenuScrollButton,
			MenuScrollButtonUp,
			MenuScrollButtonDown,
			/// <summary>
			/// Like MenuScrollButton, it derives from MenuItemButton with Normal|HotTracked and
			/// ButtonStyle.
			/// </summary>
			MenuExpander,
			/// <summary>
			/// Declares BorderStyle and Normal|HotTracked with base "Base".
			/// </summary>
			MenuTearAwayStrip,
			/// <summary>
			/// Resolves through ToolbarItemSystemActionClose -&gt; ToolbarItemSystemAction -&gt;
			/// ToolbarItemButton -&gt; ToolbarItem -&gt; Base. It declares ButtonStyle and only
			/// Normal|HotTracked.
			/// </summary>
			ToolbarCloseButton,
			/// <summary>
			/// Parent of the Vertical and Horizontal grab handle roles, all declaring only Normal.
			/// </summary>
			ToolbarGrabHandle,
			ToolbarGrabHandleVertical,
			ToolbarGrabHandleHorizontal,
			/// <summary>
			/// Standalone role with base "Base" and only the Normal state.
			/// </summary>
			ToolbarFloatingCaption,
			/// <summary>
			/// Root of the edit area roles: TextBase and ProgressBar derive from it, TextBox and
			/// MaskedEdit from TextBase, ComboBox from TextBox, and FontList from ComboBox.
			/// </summary>
			ToolbarEditArea,
			ToolbarEditAreaTextBase,
			/// <summary>
			/// Sits between ToolbarEditAreaTextBase and the combo box, so ToolbarEditAreaFontList
			/// resolves through four edit-area levels before "Base".
			/// </summary>
			ToolbarEditAreaTextBox,
			ToolbarEditAreaComboBox,
			ToolbarEditAreaFontList,
			/// <summary>
			/// Derives from ToolbarEditAreaTextBase, making it a sibling of ToolbarEditAreaTextBox.
			/// </summary>
			ToolbarEditAreaMaskedEdit,
			/// <summary>
			/// Derives from ToolbarEditArea directly, outside the text branch.
			/// </summary>
			ToolbarEditAreaProgressBar,
			/// <summary>
			/// Pager and PagerContentArea both have base "Base", declare only Normal and support
			/// BorderStyle.
			/// </summary>
			Pager,
			PagerContentArea,
			/// <summary>
			/// Derives from MenuItemButton and declares ButtonStyle. Its Up and Down children
			/// declare None as their own supported properties.
			/// </summary>
			PagerScrollButton,
			PagerScrollButtonUp,
			PagerScrollButtonDown,
			/// <summary>
			/// Its base is ToolbarItemLabel, which declares only Normal, and this row adds
			/// HotTracked.
			/// </summary>
			PopupGalleryFilterBar,
			/// <summary>
			/// GroupArea, PreviewArea and ItemArea all name "ControlArea", the same base as
			/// ToolbarDockArea.
			/// </summary>
			PopupGalleryGroupArea,
			PopupGalleryPreviewArea,
			/// <summary>
			/// Derives from MenuItemHeaderBase, sharing that base with MenuItemLabelHeader.
			/// </summary>
			PopupGalleryHeader,
			PopupGalleryItemArea,
			/// <summary>
			/// Base is MenuItemListItem. Declares
			/// Normal|Selected|HotTracked|Pressed|HotTrackSelected, with no Active.
			/// PopupGalleryItemPreview derives from it with the same set.
			/// </summary>
			PopupGalleryItem,
			PopupGalleryItemPreview,
			/// <summary>
			/// Standalone role with base "Base" and only the Normal state.
			/// </summary>
			PopupGalleryItemImageHighlight,
			/// <summary>
			/// The DropDown, ScrollDown and ScrollUp rows name PopupGalleryPreviewButton as their
			/// base by string. That role's row comes after these three in the table.
			/// </summary>
			PopupGalleryPreviewDropDownButton,
			PopupGalleryPreviewScrollDownButton,
			PopupGalleryPreviewScrollUpButton,
			/// <summary>
			/// Its base "Button" is not a row of this table. The three preview buttons above
			/// inherit through it.
			/// </summary>
			PopupGalleryPreviewButton,
			/// <summary>
			/// ApplicationMenuLeft and ApplicationMenuRight both derive from Menu and declare only
			/// Normal.
			/// </summary>
			ApplicationMenuLeft,
			ApplicationMenuRight,
			/// <summary>
			/// Standalone root with base "Base". The Ribbon roles below each name their own bases
			/// rather than this one.
			/// </summary>
			Ribbon,
			/// <summary>
			/// Declares Normal|Active, so an Active appearance can be defined separately from
			/// Normal.
			/// </summary>
			RibbonCaptionArea,
			/// <summary>
			/// Base "Button"; Close, Maximize, Minimize and Restore derive from it with the same
			/// Normal|HotTracked|Pressed set.
			/// </summary>
			RibbonCaptionButton,
			RibbonCaptionCloseButton,
			RibbonCaptionMaximizeButton,
			RibbonCaptionMinimizeButton,
			RibbonCaptionRestoreButton,
			/// <summary>
			/// Its base is "Header", which is not a row of this table, and it declares only Normal.
			/// </summary>
			RibbonContextualTabGroupCaption,
			/// <summary>
			/// Declares button-like states but its base is "Base", not "Button".
			/// </summary>
			ApplicationMenuButton,
			/// <summary>
			/// Declares Normal|HotTracked, and RibbonGroupDropDown derives from it with the same
			/// pair.
			/// </summary>
			RibbonGroup,
			RibbonGroupDropDown,
			/// <summary>
			/// Base "Button" with Normal|HotTracked|Pressed, the same set used by the ribbon
			/// caption and pager buttons.
			/// </summary>
			RibbonGroupDialogBoxLauncher,
			/// <summary>
			/// Shares base "Header" with RibbonContextualTabGroupCaption but adds HotTracked.
			/// </summary>
			RibbonGroupCaption,
			/// <summary>
			/// Derives from "Button" rather than RibbonGroup, with Normal|HotTracked|Pressed.
			/// </summary>
			RibbonGroupCollapsed,
			/// <summary>
			/// Parent of the Left and Right pager buttons, all deriving ultimately from "Button".
			/// </summary>
			RibbonPagerButton,
			RibbonPagerButtonLeft,
			RibbonPagerButtonRight,
			/// <summary>
			/// Base "TabItem". Declares Normal|Selected|HotTracked|Active|HotTrackSelected.
			/// GetRoleState maps each ribbon tab resolution phase onto one of these states, and
			/// Final and Tab both map to Normal.
			/// </summary>
			RibbonTabItem,
			RibbonTabItemArea,
			/// <summary>
			/// Its states are two array elements, Normal and Selected. GetRolesHelper ORs them into
			/// the same flags as Normal|Selected. RibbonTabPageDropDown repeats this.
			/// </summary>
			RibbonTabPage,
			RibbonTabPageDropDown,
			/// <summary>
			/// Joins the toolbar family through ToolbarBase rather than through any Ribbon role.
			/// </summary>
			RibbonTabItemToolbar,
			/// <summary>
			/// Root of the ribbon group item roles, with base "Base" and only Normal.
			/// </summary>
			RibbonGroupItem,
			RibbonGroupItemButton,
			/// <summary>
			/// Declares the widest set in the group:
			/// Normal|Selected|HotTracked|Pressed|Active|HotTrackSelected, adding Selected and
			/// HotTrackSelected to its button base.
			/// </summary>
			RibbonGroupItemStateButton,
			/// <summary>
			/// Derives from RibbonGroupItem and declares only Normal.
			/// </summary>
			RibbonGroupItemButtonGroup,
			/// <summary>
			/// Declares Normal|Active. ProgressBar and TextEditor derive from it, as in the toolbar
			/// and menu branches.
			/// </summary>
			RibbonGroupItemEditor,
			RibbonGroupItemProgressBar,
			RibbonGroupItemTextEditor,
			/// <summary>
			/// Its base is RibbonGroupItemTextEditor, making it a sibling of
			/// RibbonGroupItemTextBox.
			/// </summary>
			RibbonGroupItemMaskedEdit,
			RibbonGroupItemTextBox,
			/// <summary>
			/// Resolves through RibbonGroupItemTextBox -&gt; RibbonGroupItemTextEditor -&gt;
			/// RibbonGroupItemEditor -&gt; RibbonGroupItem -&gt; Base. FontList sits one level
			/// deeper.
			/// </summary>
			RibbonGroupItemComboBox,
			RibbonGroupItemFontList,
			/// <summary>
			/// Derives directly from RibbonGroupItem with Normal|HotTracked.
			/// </summary>
			RibbonGroupItemGalleryPreview,
			RibbonGroupItemLabel,
			RibbonGroupItemNewToolPlaceHolder,
			/// <summary>
			/// Unlike ToolbarItemPopup and MenuItemPopup, it includes Pressed. Its ColorPicker,
			/// ControlContainer and PopupMenu children keep all four states.
			/// </summary>
			RibbonGroupItemPopup,
			RibbonGroupItemPopupColorPicker,
			RibbonGroupItemPopupControlContainer,
			RibbonGroupItemPopupMenu,
			/// <summary>
			/// Resolves through RibbonGroupItemPopupMenu -&gt; RibbonGroupItemPopup -&gt;
			/// RibbonGroupItem -&gt; Base.
			/// </summary>
			RibbonGroupItemPopupGallery,
			/// <summary>
			/// Derives from PopupMenu, sharing that base with PopupGallery.
			/// </summary>
			QatCustomizeMenu,
			/// <summary>
			/// Derives from ToolbarItemQuickCustomize and keeps its four states.
			/// </summary>
			QatItemQuickCustomize,
			QatQuickCustomizeToolbar,
			/// <summary>
			/// Derives from ToolbarBase. QuickAccessToolbarBottom and QuickAccessToolbarTop derive
			/// from it.
			/// </summary>
			QuickAccessToolbar,
			QuickAccessToolbarBottom,
			QuickAccessToolbarTop,
			/// <summary>
			/// Lists Normal and Active as separate array elements, which GetRolesHelper ORs into
			/// one flags value.
			/// </summary>
			ToolbarFormBorder,
			/// <summary>
			/// Last member and so the highest enum value. Its row is the last in ROLES and has no
			/// trailing comma.
			/// </summary>
			PopupMenuResizeHandle
		}

		#endregion Role

		#region List of Roles

		/// <summary>
		/// Flat array read in strides of ROLES_STEP (5). Row k starts at k*5: the ToolbarDockArea
		/// row fills indices 0 to 4 and the ToolbarDockAreaFloating row starts at 5. A row with a
		/// missing or extra slot shifts every later row. GetRolesHelper uses as to cast slot 3 to
		/// RoleState[], so a wrong type there yields null and fails at states.Length. Slot 4 is
		/// cast directly to SupportedRoleProperties.
		/// </summary>
		private static object[] ROLES =
			new object[]
			{
		// (BASE) ROLE,																ROLE NAME,																		BASE ROLE NAME,			STATES,							SUPPORTED PROPERTIES
		// Base
		Role.ToolbarDockArea,   														"ToolbarDockArea",																"ControlArea",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaFloating,   												"ToolbarDockAreaFloating",														"ToolbarDockArea",		new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaVertical,   												"ToolbarDockAreaVertical",														"ToolbarDockArea",		new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaHorizontal,   												"ToolbarDockAreaHorizontal",													"ToolbarDockArea",		new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaLeft,   													"ToolbarDockAreaLeft",															"ToolbarDockAreaVertical",				new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaRight,   													"ToolbarDockAreaRight",															"ToolbarDockAreaVertical",				new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaTop,   														"ToolbarDockAreaTop",															"ToolbarDockAreaHorizontal",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaBottom,   													"ToolbarDockAreaBottom",														"ToolbarDockAreaHorizontal",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarDockAreaPopup,   													"ToolbarDockAreaPopup",															"ToolbarDockArea",		new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		
		// Task Pane
		Role.TaskPane,    																"TaskPane",																		"Base",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.TaskPaneNavigationButtonArea,												"TaskPaneNavigationButtonArea",													"Base",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,

		// Toolbar
		Role.ToolbarBase,    															"ToolbarBase",																	"Base",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.Toolbar,    																"Toolbar",																		"ToolbarBase",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarHorizontal,    														"ToolbarHorizontal",															"Toolbar",				new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarVertical,    														"ToolbarVertical",																"Toolbar",				new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		
		Role.MainMenubar,    															"MainMenubar",																	"ToolbarBase",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.MainMenubarHorizontal,    													"MainMenubarHorizontal",														"MainMenubar",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.MainMenubarVertical,    													"MainMenubarVertical",															"MainMenubar",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		
		Role.QuickCustomizeToolbar,    													"QuickCustomizeToolbar",														"ToolbarBase",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.TaskPaneToolbar,    														"TaskPaneToolbar",																"ToolbarBase",			new RoleState[] {RoleState.Normal | RoleState.Active},	SupportedRoleProperties.None,
		Role.ApplicationMenuFooterToolbar,    											"ApplicationMenuFooterToolbar",													"ToolbarHorizontal",	new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		
		Role.MdiParentMenuBar,    														"MdiParentMenuBar",																"ToolbarBase",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,

		// Menu
		Role.Menu,	    																"Menu",																			"Base",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.PopupMenu,    																"PopupMenu",																	"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarListMenu,    														"ToolbarListMenu",																"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.PopupGalleryFilterListMenu,    											"PopupGalleryFilterListMenu",													"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarPickerMenu,    														"ToolbarPickerMenu",															"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.SystemMenu,    															"SystemMenu",																	"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.AddRemoveToolsMenu,    													"AddRemoveToolsMenu",															"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.TaskPaneToolbarMenu,    													"TaskPaneToolbarMenu",															"Menu",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.PopupControlContainer,    													"PopupControlContainer",														"Base",					new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.PopupGallery,    															"PopupGallery",																	"PopupMenu",			new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		
		// ToolbarItem
		Role.ToolbarItem,   															"ToolbarItem",																	"Base",					new RoleState[] {RoleState.Normal},						SupportedRoleProperties.None,
		Role.ToolbarItemButton,   														"ToolbarItemButton",															"ToolbarItem",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemButtonVertical,   												"ToolbarItemButtonVertical",													"ToolbarItemButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemComboBox,   													"ToolbarItemComboBox",															"ToolbarItemTextBox",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemControlContainer,   											"ToolbarItemControlContainer",													"ToolbarItem",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemEditor,   														"ToolbarItemEditor",															"ToolbarItem",			new RoleState[] {RoleState.Normal | RoleState.Active},SupportedRoleProperties.None,
		Role.ToolbarItemFontList,														"ToolbarItemFontList",															"ToolbarItemComboBox",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemLabel,   														"ToolbarItemLabel",																"ToolbarItem",			new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.ToolbarItemLabelVertical,   												"ToolbarItemLabelVertical",														"ToolbarItemLabel",		new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.ToolbarItemMaskedEdit,   													"ToolbarItemMaskedEdit",														"ToolbarItemTextEditor",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemPopup,   														"ToolbarItemPopup",																"ToolbarItem",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemPopupColorPicker,   											"ToolbarItemPopupColorPicker",													"ToolbarItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemPopupControlContainer,   										"ToolbarItemPopupControlContainer",												"ToolbarItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemPopupMenu,  													"ToolbarItemPopupMenu",															"ToolbarItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemPopupMenuVertical,   											"ToolbarItemPopupMenuVertical",													"ToolbarItemPopupMenu",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemProgressBar,   													"ToolbarItemProgressBar",														"ToolbarItemEditor",	new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.ToolbarItemProgressBarVertical,   											"ToolbarItemProgressBarVertical",												"ToolbarItemProgressBar",new RoleState[] {RoleState.Normal},									SupportedRoleProperties.None,
		Role.ToolbarItemStateButton,   													"ToolbarItemStateButton",														"ToolbarItemButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemStateButtonVertical,   											"ToolbarItemStateButtonVertical",												"ToolbarItemStateButton",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemTextEditor,   													"ToolbarItemTextEditor",														"ToolbarItemEditor",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemTextBox,    													"ToolbarItemTextBox",															"ToolbarItemTextEditor",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemQuickCustomize,   												"ToolbarItemQuickCustomize",													"ToolbarItem",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemSystemMenu,   													"ToolbarItemSystemMenu",														"ToolbarItemButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemSystemAction,   												"ToolbarItemSystemAction",														"ToolbarItemButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemSystemActionClose,   											"ToolbarItemSystemActionClose",													"ToolbarItemSystemAction",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemSystemActionMinimize,   										"ToolbarItemSystemActionMinimize",												"ToolbarItemSystemAction",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.ToolbarItemSystemActionRestore,   											"ToolbarItemSystemActionRestore",												"ToolbarItemSystemAction",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,

		Role.ToolbarItemTaskPaneLabel,   												"ToolbarItemTaskPaneLabel",														"ToolbarItemLabel",		new RoleState[] {RoleState.Normal},		SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneMenu,   												"ToolbarItemTaskPaneMenu",														"ToolbarItemPopupMenu",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneMenuWithLabel,   										"ToolbarItemTaskPaneMenuWithLabel",												"ToolbarItemTaskPaneMenu",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneMenuDropDownOnly,   									"ToolbarItemTaskPaneMenuDropDownOnly",											"ToolbarItemTaskPaneMenu",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneNavigation,   											"ToolbarItemTaskPaneNavigation",												"ToolbarItem",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},	SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneNavigationForward,   									"ToolbarItemTaskPaneNavigationForward",											"ToolbarItemTaskPaneNavigation",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},	SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneNavigationBack,   										"ToolbarItemTaskPaneNavigationBack",											"ToolbarItemTaskPaneNavigation",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},	SupportedRoleProperties.None,
		Role.ToolbarItemTaskPaneNavigationHome,   										"ToolbarItemTaskPaneNavigationHome",											"ToolbarItemTaskPaneNavigation",			new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},	SupportedRoleProperties.None,
		Role.ToolbarItemNewToolPlaceHolder,												"ToolbarItemNewToolPlaceHolder",												"ToolbarItem",	new RoleState[] {RoleState.Normal},		SupportedRoleProperties.BorderStyle,
		Role.ToolbarItemPopupGallery,   												"ToolbarItemPopupGallery",														"ToolbarItemPopupMenu",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemPopupGalleryVertical,   										"ToolbarItemPopupGalleryVertical",												"ToolbarItemPopupMenuVertical",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,
		Role.ToolbarItemPopupRibbonGroup,   											"ToolbarItemPopupRibbonGroup", 													"ToolbarItem",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},	SupportedRoleProperties.None,

		// MenuItem
		Role.MenuItem,    																"MenuItem",																		"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.MenuItemButton,    														"MenuItemButton",																"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemComboBox,    														"MenuItemComboBox",																"MenuItemTextBox",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.MenuItemEditor,    														"MenuItemEditor",																"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.Active},														SupportedRoleProperties.None,
		Role.MenuItemFontList,															"MenuItemFontList",																"MenuItemComboBox",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},								SupportedRoleProperties.None,
		Role.MenuItemHeaderBase,   														"MenuItemHeaderBase",															"Base",					new RoleState[] {RoleState.Normal},														SupportedRoleProperties.None,
		Role.MenuItemLabel,    															"MenuItemLabel",																"MenuItem",				new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.MenuItemLabelHeader,    													"MenuItemLabelHeader",															"MenuItemHeaderBase",	new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.MenuItemListItem,    														"MenuItemListItem",																"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemMaskedEdit,    													"MenuItemMaskedEdit",															"MenuItemTextEditor",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.MenuItemMdiWindowListItem,    												"MenuItemMdiWindowListItem",													"MenuItemListItem",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemPopup,    															"MenuItemPopup",																"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemPopupColorPicker,    												"MenuItemPopupColorPicker",														"MenuItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemPopupControlContainer,     										"MenuItemPopupControlContainer",												"MenuItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.MenuItemPopupMenu,    														"MenuItemPopupMenu",															"MenuItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemAddRemoveToolPopup,     											"MenuItemAddRemoveToolPopup",													"MenuItemPopup",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemProgressBar,    													"MenuItemProgressBar",															"MenuItemEditor",		new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.MenuItemStateButton,    													"MenuItemStateButton",															"MenuItemButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemTextEditor,    													"MenuItemTextEditor",															"MenuItemEditor",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.MenuItemTextBox,    														"MenuItemTextBox",																"MenuItemTextEditor",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.MenuItemSystemAction,    													"MenuItemSystemAction",															"MenuItemButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},				SupportedRoleProperties.None,
		Role.MenuItemTaskPane,    														"MenuItemTaskPane",																"MenuItemStateButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemToolbarList,    													"MenuItemToolbarList",															"MenuItemStateButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemPopupGalleryFilterList,    										"MenuItemPopupGalleryFilterList",												"MenuItemStateButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemToolbarPicker,    													"MenuItemToolbarPicker",														"MenuItemButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemAddRemoveTool,    													"MenuItemAddRemoveTool",														"MenuItemStateButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemNewToolPlaceHolder,												"MenuItemNewToolPlaceHolder",													"MenuItem",				new RoleState[] {RoleState.Normal}, 									SupportedRoleProperties.None,		
		
		Role.MenuItemLockToolbars, 														"MenuItemLockToolbars",															"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.MenuItemCustomize, 														"MenuItemCustomize",															"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,		
		Role.MenuItemResetToolbar, 														"MenuItemResetToolbar",															"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},				SupportedRoleProperties.None,		
		Role.MenuItemPopupGallery, 														"MenuItemPopupGallery",															"MenuItemPopupMenu",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},													SupportedRoleProperties.None,
		Role.MenuItemQatAddRemove,    													"MenuItemQatAddRemove",															"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},													SupportedRoleProperties.None,
		Role.MenuItemQatCustomizeTool,    												"MenuItemQatCustomizeTool",														"MenuItemStateButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.MenuItemQatCustomizeHeader,    											"MenuItemQatCustomizeHeader",													"MenuItemLabelHeader",	new RoleState[] {RoleState.Normal},	SupportedRoleProperties.None,		
		Role.MenuItemQatPosition,    													"MenuItemQatPosition",															"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},													SupportedRoleProperties.None,
		Role.MenuItemMinimizeRibbon,    												"MenuItemMinimizeRibbon",														"MenuItem",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},													SupportedRoleProperties.None,

		// MenuCheckMark
		Role.MenuCheckMark,    															"MenuCheckMark",																"Base",					new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Checked},				SupportedRoleProperties.None,
		
		// MenuIconArea
		Role.MenuIconArea,    															"MenuIconArea",																	"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.MenuIconAreaRecentlyUsed,    												"MenuIconAreaRecentlyUsed",														"MenuIconArea",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.MenuIconAreaNonRecentlyUsed,    											"MenuIconAreaNonRecentlyUsed",													"MenuIconArea",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// MenuSideStrip
		Role.MenuSideStrip,    															"MenuSideStrip",																"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// ScrollButton
		Role.MenuScrollButton,    														"MenuScrollButton",																"MenuItemButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.ButtonStyle,
		Role.MenuScrollButtonUp,    													"MenuScrollButtonUp",															"MenuScrollButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.ButtonStyle,
		Role.MenuScrollButtonDown,    													"MenuScrollButtonDown",															"MenuScrollButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.ButtonStyle,
		
		// Expander
		Role.MenuExpander,    															"MenuExpander",																	"MenuItemButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.ButtonStyle,
		
		// TearAway
		Role.MenuTearAwayStrip,    														"MenuTearAwayStrip",															"Base",					new RoleState[] {RoleState.Normal | RoleState.HotTracked},				SupportedRoleProperties.BorderStyle,
		
		// Toolbar CloseButton
		Role.ToolbarCloseButton,    													"ToolbarCloseButton",															"ToolbarItemSystemActionClose",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},SupportedRoleProperties.ButtonStyle,
		
		// Grab Handles
		Role.ToolbarGrabHandle,    														"ToolbarGrabHandle",															"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.ToolbarGrabHandleVertical,    												"ToolbarGrabHandleVertical",													"ToolbarGrabHandle",	new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.ToolbarGrabHandleHorizontal,    											"ToolbarGrabHandleHorizontal",													"ToolbarGrabHandle",	new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// Floating Caption
		Role.ToolbarFloatingCaption,    												"ToolbarFloatingCaption",														"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// Edit Area
		Role.ToolbarEditArea,    														"ToolbarEditArea",																"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.ToolbarEditAreaTextBase,    												"ToolbarEditAreaTextBase",														"ToolbarEditArea",		new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.ToolbarEditAreaTextBox,    												"ToolbarEditAreaTextBox",														"ToolbarEditAreaTextBase",new RoleState[] {RoleState.Normal},																			SupportedRoleProperties.None,
		Role.ToolbarEditAreaComboBox,    												"ToolbarEditAreaComboBox",														"ToolbarEditAreaTextBox",new RoleState[] {RoleState.Normal},																			SupportedRoleProperties.None,
		Role.ToolbarEditAreaFontList, 													"ToolbarEditAreaFontList",														"ToolbarEditAreaComboBox",new RoleState[] {RoleState.Normal},																			SupportedRoleProperties.None,
		Role.ToolbarEditAreaMaskedEdit, 												"ToolbarEditAreaMaskedEdit",													"ToolbarEditAreaTextBase",new RoleState[] {RoleState.Normal},																			SupportedRoleProperties.None,
		Role.ToolbarEditAreaProgressBar,    											"ToolbarEditAreaProgressBar",													"ToolbarEditArea",		new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// Pager Control
		Role.Pager,    																	"Pager",																		"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.BorderStyle,
		Role.PagerContentArea,    														"PagerContentArea",																"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.BorderStyle,
		
		// ScrollButton
		Role.PagerScrollButton,    														"PagerScrollButton",															"MenuItemButton",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.ButtonStyle,
		Role.PagerScrollButtonUp,    													"PagerScrollButtonUp",															"PagerScrollButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.None,
		Role.PagerScrollButtonDown,    													"PagerScrollButtonDown",														"PagerScrollButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked},									SupportedRoleProperties.None,
		
		// PopupGallery
		Role.PopupGalleryFilterBar,    													"PopupGalleryFilterBar",														"ToolbarItemLabel",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},				SupportedRoleProperties.None,
		Role.PopupGalleryGroupArea,    													"PopupGalleryGroupArea",														"ControlArea",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.PopupGalleryPreviewArea,    												"PopupGalleryPreviewArea",														"ControlArea",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.PopupGalleryHeader,    													"PopupGalleryHeader",															"MenuItemHeaderBase",	new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.PopupGalleryItemArea,    													"PopupGalleryItemArea",															"ControlArea",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		Role.PopupGalleryItem,    														"PopupGalleryItem",																"MenuItemListItem",		new RoleState[] {RoleState.Normal | RoleState.Selected | RoleState.HotTracked | RoleState.Pressed | RoleState.HotTrackSelected},				SupportedRoleProperties.None,
		Role.PopupGalleryItemPreview,    												"PopupGalleryItemPreview",														"PopupGalleryItem",		new RoleState[] {RoleState.Normal | RoleState.Selected | RoleState.HotTracked | RoleState.Pressed | RoleState.HotTrackSelected},				SupportedRoleProperties.None,
		
		Role.PopupGalleryItemImageHighlight,											"PopupGalleryItemImageHighlight",												"Base",			new RoleState[] {RoleState.Normal},																								SupportedRoleProperties.None,
		
		Role.PopupGalleryPreviewDropDownButton,    										"PopupGalleryPreviewDropDownButton",											"PopupGalleryPreviewButton",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		Role.PopupGalleryPreviewScrollDownButton,    									"PopupGalleryPreviewScrollDownButton",											"PopupGalleryPreviewButton",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		Role.PopupGalleryPreviewScrollUpButton,    										"PopupGalleryPreviewScrollUpButton",											"PopupGalleryPreviewButton",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		Role.PopupGalleryPreviewButton,    												"PopupGalleryPreviewButton",													"Button",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},																SupportedRoleProperties.None,
		
		// Ribbon
		Role.ApplicationMenuLeft,    													"ApplicationMenuLeft",															"Menu",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.ApplicationMenuRight,    													"ApplicationMenuRight",															"Menu",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		Role.Ribbon,    																"Ribbon",																		"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.RibbonCaptionArea,    														"RibbonCaptionArea",															"Base",					new RoleState[] {RoleState.Normal | RoleState.Active},														SupportedRoleProperties.None,
		Role.RibbonCaptionButton,    													"RibbonCaptionButton",															"Button",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},															SupportedRoleProperties.None,
		Role.RibbonCaptionCloseButton,    												"RibbonCaptionCloseButton",														"RibbonCaptionButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},															SupportedRoleProperties.None,
		Role.RibbonCaptionMaximizeButton,    											"RibbonCaptionMaximizeButton",													"RibbonCaptionButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},															SupportedRoleProperties.None,
		Role.RibbonCaptionMinimizeButton,    											"RibbonCaptionMinimizeButton",													"RibbonCaptionButton",  new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},															SupportedRoleProperties.None,
		Role.RibbonCaptionRestoreButton,    											"RibbonCaptionRestoreButton",													"RibbonCaptionButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},															SupportedRoleProperties.None,
		Role.RibbonContextualTabGroupCaption,    										"RibbonContextualTabGroupCaption ",												"Header",				new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.ApplicationMenuButton,    													"ApplicationMenuButton",														"Base",					new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		
		Role.RibbonGroup,    															"RibbonGroup",																	"Base",					new RoleState[] {RoleState.Normal | RoleState.HotTracked},														SupportedRoleProperties.None,
		Role.RibbonGroupDropDown,    													"RibbonGroupDropDown",															"RibbonGroup",			new RoleState[] {RoleState.Normal | RoleState.HotTracked},														SupportedRoleProperties.None,
		Role.RibbonGroupDialogBoxLauncher,    											"RibbonGroupDialogBoxLauncher",													"Button",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		Role.RibbonGroupCaption,    													"RibbonGroupCaption",															"Header",				new RoleState[] {RoleState.Normal | RoleState.HotTracked},														SupportedRoleProperties.None,
		Role.RibbonGroupCollapsed,    													"RibbonGroupCollapsed",															"Button",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		
		Role.RibbonPagerButton,															"RibbonPagerButton",															"Button",				new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		Role.RibbonPagerButtonLeft,    													"RibbonPagerButtonLeft",														"RibbonPagerButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		Role.RibbonPagerButtonRight,    												"RibbonPagerButtonRight",														"RibbonPagerButton",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed},														SupportedRoleProperties.None,
		
		Role.RibbonTabItem,    															"RibbonTabItem",																"TabItem",				new RoleState[] {RoleState.Normal | RoleState.Selected | RoleState.HotTracked | RoleState.Active | RoleState.HotTrackSelected},				SupportedRoleProperties.None,
		Role.RibbonTabItemArea,    														"RibbonTabItemArea",															"TabItemArea",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.RibbonTabPage,    															"RibbonTabPage",																"TabClientArea",		new RoleState[] {RoleState.Normal, RoleState.Selected},															SupportedRoleProperties.None,
		Role.RibbonTabPageDropDown,    													"RibbonTabPageDropDown",														"RibbonTabPage",		new RoleState[] {RoleState.Normal, RoleState.Selected},															SupportedRoleProperties.None,
		
		Role.RibbonTabItemToolbar,    													"RibbonTabItemToolbar",															"ToolbarBase",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// RibbonGroupItem
		Role.RibbonGroupItem,   														"RibbonGroupItem",																"Base",					new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.RibbonGroupItemButton,   													"RibbonGroupItemButton",														"RibbonGroupItem",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active}, SupportedRoleProperties.None,
		Role.RibbonGroupItemStateButton,   												"RibbonGroupItemStateButton",													"RibbonGroupItemButton",new RoleState[] {RoleState.Normal | RoleState.Selected | RoleState.HotTracked | RoleState.Pressed | RoleState.Active | RoleState.HotTrackSelected}, SupportedRoleProperties.None,
		Role.RibbonGroupItemButtonGroup,   												"RibbonGroupItemButtonGroup",													"RibbonGroupItem",		new RoleState[] {RoleState.Normal},	SupportedRoleProperties.None,
		Role.RibbonGroupItemEditor,   													"RibbonGroupItemEditor",														"RibbonGroupItem",		new RoleState[] {RoleState.Normal | RoleState.Active},										SupportedRoleProperties.None,
		Role.RibbonGroupItemProgressBar,   												"RibbonGroupItemProgressBar",													"RibbonGroupItemEditor",new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.RibbonGroupItemTextEditor,   												"RibbonGroupItemTextEditor",													"RibbonGroupItemEditor",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.RibbonGroupItemMaskedEdit,   												"RibbonGroupItemMaskedEdit",													"RibbonGroupItemTextEditor",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},								SupportedRoleProperties.None,
		Role.RibbonGroupItemTextBox,    												"RibbonGroupItemTextBox",														"RibbonGroupItemTextEditor",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},								SupportedRoleProperties.None,
		Role.RibbonGroupItemComboBox,    												"RibbonGroupItemComboBox",													    "RibbonGroupItemTextBox",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.RibbonGroupItemFontList,    												"RibbonGroupItemFontList",														"RibbonGroupItemComboBox",new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Active},									SupportedRoleProperties.None,
		Role.RibbonGroupItemGalleryPreview, 											"RibbonGroupItemGalleryPreview",												"RibbonGroupItem",		new RoleState[] {RoleState.Normal | RoleState.HotTracked},														SupportedRoleProperties.None,
		Role.RibbonGroupItemLabel,   													"RibbonGroupItemLabel",															"RibbonGroupItem",		new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.RibbonGroupItemNewToolPlaceHolder,											"RibbonGroupItemNewToolPlaceHolder",											"RibbonGroupItem",		new RoleState[] {RoleState.Normal},										SupportedRoleProperties.None,
		Role.RibbonGroupItemPopup,   													"RibbonGroupItemPopup",															"RibbonGroupItem",		new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		
		Role.RibbonGroupItemPopupColorPicker,   										"RibbonGroupItemPopupColorPicker",												"RibbonGroupItemPopup",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		Role.RibbonGroupItemPopupControlContainer,   									"RibbonGroupItemPopupControlContainer",											"RibbonGroupItemPopup",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		Role.RibbonGroupItemPopupMenu,   												"RibbonGroupItemPopupMenu",														"RibbonGroupItemPopup",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,
		Role.RibbonGroupItemPopupGallery,   											"RibbonGroupItemPopupGallery",													"RibbonGroupItemPopupMenu",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},	SupportedRoleProperties.None,

		Role.QatCustomizeMenu,    														"QatCustomizeMenu",																"PopupMenu",				new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.QatItemQuickCustomize, 													"QatItemQuickCustomize",														"ToolbarItemQuickCustomize",	new RoleState[] {RoleState.Normal | RoleState.HotTracked | RoleState.Pressed | RoleState.Active},			SupportedRoleProperties.None,
		Role.QatQuickCustomizeToolbar,    												"QatQuickCustomizeToolbar",														"QuickCustomizeToolbar",new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.QuickAccessToolbar,    													"QuickAccessToolbar",															"ToolbarBase",			new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.QuickAccessToolbarBottom,    												"QuickAccessToolbarBottom",														"QuickAccessToolbar",	new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		Role.QuickAccessToolbarTop,    													"QuickAccessToolbarTop",														"QuickAccessToolbar",	new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None,
		
		// FormBorder

		Role.ToolbarFormBorder, 														"ToolbarFormBorder",															"Base",					new RoleState[] {RoleState.Normal, RoleState.Active},													SupportedRoleProperties.None,		
		
		// Menu Resize Handle
		
		Role.PopupMenuResizeHandle,    													"PopupMenuResizeHandle",														"Base",					new RoleState[] {RoleState.Normal},																				SupportedRoleProperties.None
		};
        #endregion List of Roles
    }
}
