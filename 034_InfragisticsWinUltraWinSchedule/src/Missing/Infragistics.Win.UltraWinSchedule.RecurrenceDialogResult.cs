// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrenceDialogResult with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceDialogResult
	{
		Cancel = 0,
		RemoveRecurrence = 1,
		Ok = 2,
	}
}
