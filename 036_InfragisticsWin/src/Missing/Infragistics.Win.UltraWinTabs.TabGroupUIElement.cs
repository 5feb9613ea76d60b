namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabGroupUIElement : global::Infragistics.Win.UIElement
	{
	}
}
