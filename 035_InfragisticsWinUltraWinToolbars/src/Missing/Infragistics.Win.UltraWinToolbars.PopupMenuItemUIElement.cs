// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.PopupMenuItemUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupMenuItemUIElement : global::Infragistics.Win.UltraWinToolbars.ToolUIElement
	{
		public virtual global::System.Drawing.Rectangle GetImageRect() {  return default(global::System.Drawing.Rectangle); }
		public PopupMenuItemUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.MenuItemBase menuItem) {  }
	}
}
