// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.AfterDayViewScrollEventArgs that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AfterDayViewScrollEventArgs : System.EventArgs
	{
		public AfterDayViewScrollEventArgs(global::System.DateTime date, global::Infragistics.Win.UltraWinSchedule.Owner owner, global::Infragistics.Win.UltraWinSchedule.DayViewScrollType scrollType) {  }
	}
}
