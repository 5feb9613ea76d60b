// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrencePatternFrequency with the values they name.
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
