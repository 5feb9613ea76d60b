namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrencePatternFrequency
	{
		Daily = 0,
		Weekly = 1,
		Monthly = 2,
		Yearly = 3,
	}
}
