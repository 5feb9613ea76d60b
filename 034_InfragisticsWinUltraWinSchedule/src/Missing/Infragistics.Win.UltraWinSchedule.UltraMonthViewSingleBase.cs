namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraMonthViewSingleBase
	{
	}
}
