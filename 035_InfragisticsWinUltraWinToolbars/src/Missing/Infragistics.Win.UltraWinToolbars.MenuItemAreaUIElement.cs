namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuItemAreaUIElement : global::Infragistics.Win.UIElement
	{
	}
}
