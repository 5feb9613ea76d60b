namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonPagerButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
	}
}
