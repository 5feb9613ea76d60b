// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinScrollBar.ScrollBarInfo that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinScrollBar
{
	public partial class ScrollBarInfo
	{
	}
}
