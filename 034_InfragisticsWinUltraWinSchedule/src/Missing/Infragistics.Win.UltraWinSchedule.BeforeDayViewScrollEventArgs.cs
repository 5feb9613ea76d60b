namespace Infragistics.Win.UltraWinSchedule
{
	public partial class BeforeDayViewScrollEventArgs : System.ComponentModel.CancelEventArgs
	{
		public BeforeDayViewScrollEventArgs(global::System.DateTime date, global::Infragistics.Win.UltraWinSchedule.Owner owner, global::Infragistics.Win.UltraWinSchedule.DayViewScrollType scrollType) {  }
	}
}
