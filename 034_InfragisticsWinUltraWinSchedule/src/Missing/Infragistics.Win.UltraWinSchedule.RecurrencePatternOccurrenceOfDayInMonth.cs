// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrencePatternOccurrenceOfDayInMonth
	{
		None = 0,
		First = 1,
		Second = 2,
		Third = 3,
		Fourth = 4,
		Last = 5,
	}
}
