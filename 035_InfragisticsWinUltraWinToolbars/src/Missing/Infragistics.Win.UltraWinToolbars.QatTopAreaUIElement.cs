namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatTopAreaUIElement : global::Infragistics.Win.UIElement
	{
	}
}
