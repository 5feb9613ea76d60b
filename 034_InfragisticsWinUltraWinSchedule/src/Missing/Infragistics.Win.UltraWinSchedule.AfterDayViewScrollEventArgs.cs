namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AfterDayViewScrollEventArgs : System.EventArgs
	{
		public AfterDayViewScrollEventArgs(global::System.DateTime date, global::Infragistics.Win.UltraWinSchedule.Owner owner, global::Infragistics.Win.UltraWinSchedule.DayViewScrollType scrollType) {  }
	}
}
