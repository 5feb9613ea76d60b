// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MenuAgentBase that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuAgentBase
	{
		private global::Infragistics.Win.UltraWinToolbars.MenuItemsCollection menuItems;
		/// <summary>The items the menu shows.</summary>
		internal virtual global::Infragistics.Win.UltraWinToolbars.MenuItemsCollection MenuItems
		{
			get
			{
				if ( this.menuItems == null )
					this.menuItems = new global::Infragistics.Win.UltraWinToolbars.MenuItemsCollection();
				return this.menuItems;
			}
		}
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuItemBase GetMenuItemFromTool(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  return default(global::Infragistics.Win.UltraWinToolbars.MenuItemBase); }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuItemBase ActiveMenuItem { get; set; }
		public virtual void ReInitialize() {  }
		public virtual void RecalculateDropdownSize() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.PopupControlContainer PopupControl { get; set; }
		public virtual void CloseOpenSubmenuTools(object p0, bool p1) {  }
		public virtual global::System.Collections.IEnumerable GetMenuItems(global::Infragistics.Win.UltraWinToolbars.ToolBase Tool) {  return new object[0]; }
		public virtual void DropDown(global::System.Drawing.Rectangle fileMenuButtonRect) {  }
		public virtual void DropDown() {  }
		internal virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public virtual void CloseDropDown(bool delay) {  }
		public virtual global::System.Drawing.Size CalculateRequiredDropDownSize() {  return default(global::System.Drawing.Size); }
	}
}
