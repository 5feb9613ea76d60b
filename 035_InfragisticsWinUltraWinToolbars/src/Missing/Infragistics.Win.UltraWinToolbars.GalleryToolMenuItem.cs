// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolMenuItem that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolMenuItem : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		public virtual global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
		public virtual void SetSizeInternal(global::System.Drawing.Size size) {  }
		public GalleryToolMenuItem(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool popupGalleryTool) {  }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
		public virtual object GetPageUpItem(object p0, int p1) {  return default(object); }
		public virtual object GetPageDownItem(object p0, int p1) {  return default(object); }
	}
}
