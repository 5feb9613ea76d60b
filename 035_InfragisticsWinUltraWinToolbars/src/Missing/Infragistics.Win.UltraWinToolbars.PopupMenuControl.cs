namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupMenuControl : global::Infragistics.Win.UltraWinToolbars.PopupControlBase
	{
	}
}
