namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DayLook
	{
	}
}
