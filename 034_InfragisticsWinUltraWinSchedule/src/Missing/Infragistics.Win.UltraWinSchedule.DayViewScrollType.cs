namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// What a horizontal scroll of the day view moves.
	/// </summary>
	public enum DayViewScrollType
	{
		/// <summary>The day columns.</summary>
		Column = 0,
		/// <summary>The owner groups.</summary>
		Group = 1,
	}
}
