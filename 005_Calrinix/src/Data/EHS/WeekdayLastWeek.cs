namespace Calrinix.Data.EHS
{
	/// <summary>
	/// The "last ... of the month" choices of a monthly or yearly EHS task besides the days of
	/// the week (DayOfWeek 0-6), so they are negative.
	/// </summary>
	public enum WeekdayLastWeek : int
	{
		DAY = -1,
		WEEKDAY = -2,
		WEEKENDDAY = -3
	}
}
