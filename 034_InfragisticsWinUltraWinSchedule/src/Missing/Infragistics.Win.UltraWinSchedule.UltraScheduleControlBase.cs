namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraScheduleControlBase
	{
		public static void ReplaceIfNotInsideLiteralString(string p0, string empty, ref string timeString) {  }
		public static void StripLiteralsOffEndsOfTimeFormatString(ref string timeString) {  }
	}
}
