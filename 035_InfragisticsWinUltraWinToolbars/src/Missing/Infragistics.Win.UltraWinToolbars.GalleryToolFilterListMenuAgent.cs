// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolFilterListMenuAgent that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class GalleryToolFilterListMenuAgent
	{
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public int VisibleMenuItemCount { get; set; }
		public void DropDown(global::System.Windows.Forms.Control owningControl, global::System.Drawing.Point dropDownPoint, global::System.Drawing.Rectangle exclusionRect, object belowExclusionRect, bool p4, bool p5, object rightAlignedMenusResolved, bool p7) {  }
		public void ActivateMenuItem(global::Infragistics.Win.UltraWinToolbars.MenuItemBase menuItemToActivate) {  }
	}
}
