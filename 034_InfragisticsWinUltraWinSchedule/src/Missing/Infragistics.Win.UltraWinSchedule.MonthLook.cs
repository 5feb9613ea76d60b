namespace Infragistics.Win.UltraWinSchedule
{
	public partial class MonthLook
	{
		public virtual dynamic DaysOfMonth { get; set; }
	}
}
