// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrenceRangeLimit with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceRangeLimit
	{
		NoLimit = 0,
		LimitByNumberOfOccurrences = 1,
		LimitByDate = 2,
	}
}
