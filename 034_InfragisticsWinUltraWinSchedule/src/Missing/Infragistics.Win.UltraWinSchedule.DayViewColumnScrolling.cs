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
