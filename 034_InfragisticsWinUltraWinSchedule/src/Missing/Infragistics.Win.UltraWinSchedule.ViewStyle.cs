// Missing piece written from its callers: the enum Infragistics.Win.UltraWinSchedule.ViewStyle with the
// values they name.
namespace Infragistics.Win.UltraWinSchedule
{
	public enum ViewStyle
	{
		Office2003 = 0,
		VisualStudio2005 = 1,
		Office2000 = 2,
		Office2007 = 3,
		OfficeXP = 4,
		Standard = 5,
	}
}
