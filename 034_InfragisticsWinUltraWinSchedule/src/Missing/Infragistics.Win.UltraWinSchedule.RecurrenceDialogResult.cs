namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceDialogResult
	{
		Cancel = 0,
		RemoveRecurrence = 1,
		Ok = 2,
	}
}
