// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialogResult with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceEditTypeDialogResult
	{
		OpenOccurrence = 0,
		OpenSeries = 1,
		Cancel = 2,
	}
}
