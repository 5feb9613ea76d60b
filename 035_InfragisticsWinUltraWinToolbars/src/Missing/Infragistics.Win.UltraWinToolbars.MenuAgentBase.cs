namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuAgentBase
	{
		public virtual dynamic MenuItems { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuItemBase GetMenuItemFromTool(global::Infragistics.Win.UltraWinToolbars.ToolBase p0) {  return default(global::Infragistics.Win.UltraWinToolbars.MenuItemBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuItemBase ActiveMenuItem { get; set; }
		public virtual void ReInitialize() {  }
		public virtual void RecalculateDropdownSize() {  }
		public virtual dynamic PopupControl { get; set; }
		public virtual void CloseOpenSubmenuTools(object p0, bool p1) {  }
		public virtual global::System.Collections.IEnumerable GetMenuItems(global::Infragistics.Win.UltraWinToolbars.ToolBase Tool) {  return new object[0]; }
		public virtual void DropDown(global::System.Drawing.Rectangle fileMenuButtonRect) {  }
		public virtual void DropDown() {  }
	}
}
