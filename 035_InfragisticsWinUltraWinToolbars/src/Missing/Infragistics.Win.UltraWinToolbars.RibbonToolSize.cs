// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonToolSize that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum RibbonToolSize
	{
		ImageOnly = 0,
		Normal = 1,
		Large = 2,
	}
}
