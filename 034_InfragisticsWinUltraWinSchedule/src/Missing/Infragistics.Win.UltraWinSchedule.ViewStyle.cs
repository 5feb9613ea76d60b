// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.ViewStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum ViewStyle
	{
		Office2003 = 0,
		VisualStudio2005 = 1,
		Office2000 = 2,
		Office2007 = 3,
		OfficeXP = 4,
		Standard = 5,
	}
}
