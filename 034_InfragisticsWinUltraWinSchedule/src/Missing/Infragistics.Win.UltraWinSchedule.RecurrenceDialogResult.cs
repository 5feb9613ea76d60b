// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.RecurrenceDialogResult that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceDialogResult
	{
		Cancel = 0,
		RemoveRecurrence = 1,
		Ok = 2,
	}
}
