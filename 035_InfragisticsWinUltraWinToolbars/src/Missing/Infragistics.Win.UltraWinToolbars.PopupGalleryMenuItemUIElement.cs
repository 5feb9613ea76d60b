namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupGalleryMenuItemUIElement : global::Infragistics.Win.UIElement
	{
	}
}
