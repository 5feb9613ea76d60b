// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorAreaMetrics that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class TimeSlotDescriptorAreaMetrics
	{
		public TimeSlotDescriptorAreaMetrics(global::Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView) {  }
	}
}
