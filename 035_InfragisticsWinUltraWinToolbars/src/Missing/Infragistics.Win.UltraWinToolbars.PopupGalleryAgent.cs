// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.PopupGalleryAgent that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryAgent : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
		public PopupGalleryAgent(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool p0) {  }
		public virtual void CloseOpenSubmenuTools(object p0, bool p1) {  }
	}
}
