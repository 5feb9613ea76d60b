namespace Infragistics.Win.UltraWinSchedule
{
	public enum DisplayIntervalUnits
	{
		Minutes = 0,
		Hours = 1,
		Days = 2,
	}
}
