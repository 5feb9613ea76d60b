namespace Infragistics.Win.UltraWinSchedule
{
	public partial interface ISelectionManager
	{
	}
}
