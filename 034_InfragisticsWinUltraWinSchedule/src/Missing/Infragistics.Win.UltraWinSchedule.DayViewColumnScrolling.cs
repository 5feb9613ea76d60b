// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum DayViewColumnScrolling
	{
		ColumnsAcrossGroups = 0,
		ColumnsAndGroupsSeparately = 1,
		GroupScrollButtonsOnly = 2,
		GroupScrollbarOnly = 3,
	}
}
