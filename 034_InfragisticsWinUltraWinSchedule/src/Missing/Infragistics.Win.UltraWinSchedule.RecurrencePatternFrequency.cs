// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.RecurrencePatternFrequency that the part's own
// files call and the component family's absent base would supply.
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
