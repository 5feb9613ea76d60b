// Missing piece written from its callers: the enum
// Infragistics.Win.UltraWinSchedule.DisplayIntervalUnits with the values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum DisplayIntervalUnits
	{
		Minutes = 0,
		Hours = 1,
		Days = 2,
	}
}
