namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuControl : global::Infragistics.Win.UltraWinToolbars.PopupControlBase
	{
	}
}
