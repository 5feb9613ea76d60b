namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
	}
}
