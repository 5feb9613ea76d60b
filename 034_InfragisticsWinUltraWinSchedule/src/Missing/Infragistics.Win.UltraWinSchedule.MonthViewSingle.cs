namespace Infragistics.Win.UltraWinSchedule
{
	public partial class MonthViewSingle
	{
		public enum UltraMonthViewSingleAction
		{
		}
	}
}
