// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrencePatternType with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrencePatternType
	{
		Explicit = 0,
		Calculated = 1,
	}
}
