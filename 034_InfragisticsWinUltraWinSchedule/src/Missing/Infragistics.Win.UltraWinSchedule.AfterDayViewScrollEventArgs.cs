// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.AfterDayViewScrollEventArgs that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AfterDayViewScrollEventArgs : System.EventArgs
	{
		public AfterDayViewScrollEventArgs(global::System.DateTime date, global::Infragistics.Win.UltraWinSchedule.Owner owner, global::Infragistics.Win.UltraWinSchedule.DayViewScrollType scrollType) {  }
	}
}
