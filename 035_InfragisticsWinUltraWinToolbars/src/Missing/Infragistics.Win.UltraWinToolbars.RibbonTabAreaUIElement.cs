namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabAreaUIElement : global::Infragistics.Win.UIElement
	{
	}
}
