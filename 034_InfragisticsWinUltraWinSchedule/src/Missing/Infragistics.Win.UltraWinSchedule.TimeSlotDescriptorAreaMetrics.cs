// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorAreaMetrics that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class TimeSlotDescriptorAreaMetrics
	{
		public TimeSlotDescriptorAreaMetrics(global::Infragistics.Win.UltraWinSchedule.UltraDayView p0) {  }
	}
}
