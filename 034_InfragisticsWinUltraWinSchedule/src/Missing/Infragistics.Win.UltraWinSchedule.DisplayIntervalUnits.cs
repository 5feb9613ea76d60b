// Missing piece of part 034 (UltraWinSchedule), written from its callers: the members of Infragistics.Win.UltraWinSchedule.DisplayIntervalUnits that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum DisplayIntervalUnits
	{
		Minutes = 0,
		Hours = 1,
		Days = 2,
	}
}
