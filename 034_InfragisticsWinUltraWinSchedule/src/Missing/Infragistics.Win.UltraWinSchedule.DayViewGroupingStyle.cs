// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle that the part's own
// files call and the component family's absent base would supply.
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
