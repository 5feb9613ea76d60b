namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceEditTypeDialogResult
	{
		OpenOccurrence = 0,
		OpenSeries = 1,
		Cancel = 2,
	}
}
