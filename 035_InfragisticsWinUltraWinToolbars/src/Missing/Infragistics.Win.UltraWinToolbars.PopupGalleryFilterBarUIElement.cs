namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryFilterBarUIElement : global::Infragistics.Win.UIElement
	{
	}
}
