// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How the day view groups its columns when it shows more than one owner.
	/// </summary>
	public enum DayViewGroupingStyle
	{
		/// <summary>No grouping: one column per date.</summary>
		None = 0,
		/// <summary>One group per owner, holding a column per date.</summary>
		DateWithinOwner = 1,
		/// <summary>One group per date, holding a column per owner.</summary>
		OwnerWithinDate = 2,
	}
}
