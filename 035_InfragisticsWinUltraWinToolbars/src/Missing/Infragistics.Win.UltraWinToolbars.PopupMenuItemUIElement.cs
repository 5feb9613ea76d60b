// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupMenuItemUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupMenuItemUIElement : global::Infragistics.Win.UltraWinToolbars.ToolUIElement
	{
		public virtual global::System.Drawing.Rectangle GetImageRect() {  return default(global::System.Drawing.Rectangle); }
		public PopupMenuItemUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.MenuItemBase menuItem) {  }
	}
}
