namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrenceEditTypeDialogType
	{
		Delete = 0,
	}
}
