// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.MonthViewSingle that they use and the part's own files do not hold,
// and the types declared with it.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class MonthViewSingle
	{
		public enum UltraMonthViewSingleAction
		{
		}
	}
}
