namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupMenuItemAreaUIElement : global::Infragistics.Win.UIElement
	{
	}
}
