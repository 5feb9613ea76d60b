// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling with the values they name.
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
