namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceRangeLimit
	{
		NoLimit = 0,
		LimitByNumberOfOccurrences = 1,
		LimitByDate = 2,
	}
}
