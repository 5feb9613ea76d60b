namespace Infragistics.Win.UltraWinSchedule
{
	public partial class AfterDayViewScrollEventArgs : System.EventArgs
	{
		public AfterDayViewScrollEventArgs(global::System.DateTime date, global::Infragistics.Win.UltraWinSchedule.Owner owner, object column) {  }
	}
}
