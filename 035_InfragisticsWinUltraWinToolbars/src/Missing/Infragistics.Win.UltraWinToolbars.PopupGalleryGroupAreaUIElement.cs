// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupGalleryGroupAreaUIElement that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryGroupAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual void Scroll(int p0) {  }
	}
}
