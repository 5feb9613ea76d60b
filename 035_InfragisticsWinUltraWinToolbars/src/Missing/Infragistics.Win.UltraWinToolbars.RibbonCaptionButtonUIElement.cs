namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonCaptionButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
	}
}
