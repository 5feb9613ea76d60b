namespace Infragistics.Win.UltraWinSchedule
{
	public partial class YearLook
	{
		public virtual dynamic MonthsOfYear { get; set; }
	}
}
