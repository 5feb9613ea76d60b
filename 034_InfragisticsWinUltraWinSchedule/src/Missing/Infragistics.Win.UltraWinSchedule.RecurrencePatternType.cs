namespace Infragistics.Win.UltraWinSchedule
{
	public enum RecurrencePatternType
	{
		Explicit = 0,
		Calculated = 1,
	}
}
