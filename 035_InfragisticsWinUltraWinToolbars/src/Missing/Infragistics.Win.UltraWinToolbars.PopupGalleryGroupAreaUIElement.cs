namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryGroupAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual void Scroll(int p0) {  }
	}
}
