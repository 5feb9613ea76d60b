// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinScrollBar.ScrollBarInfo that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinScrollBar
{
	public partial class ScrollBarInfo
	{
	}
}
