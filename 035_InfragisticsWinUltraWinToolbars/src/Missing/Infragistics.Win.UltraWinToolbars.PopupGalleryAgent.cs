// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupGalleryAgent that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryAgent : global::Infragistics.Win.UltraWinToolbars.MenuItemMenuAgentBase
	{
		public PopupGalleryAgent(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool) {  }
		public virtual void CloseOpenSubmenuTools(object p0, bool p1) {  }
	}
}
