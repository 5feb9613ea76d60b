// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraScheduleControlBase
	{
		public static void ReplaceIfNotInsideLiteralString(string p0, string empty, ref string timeString) {  }
		public static void StripLiteralsOffEndsOfTimeFormatString(ref string timeString) {  }
	}
}
