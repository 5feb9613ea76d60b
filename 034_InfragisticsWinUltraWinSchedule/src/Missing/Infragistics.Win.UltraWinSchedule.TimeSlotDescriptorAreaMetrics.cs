namespace Infragistics.Win.UltraWinSchedule
{
	public partial class TimeSlotDescriptorAreaMetrics
	{
		public TimeSlotDescriptorAreaMetrics(global::Infragistics.Win.UltraWinSchedule.UltraDayView p0) {  }
	}
}
