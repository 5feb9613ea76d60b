namespace Infragistics.Win.UltraWinScrollBar
{
	public partial class ScrollBarInfo
	{
	}
}
