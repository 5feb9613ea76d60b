// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialogType with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceEditTypeDialogType
	{
		Delete = 0,
	}
}
