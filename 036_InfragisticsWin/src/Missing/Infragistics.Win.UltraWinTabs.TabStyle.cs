// Missing piece written from its callers: the enum Infragistics.Win.UltraWinTabs.TabStyle with the
// values they name.
namespace Infragistics.Win.UltraWinTabs
{
	public enum TabStyle
	{
		Office2007Ribbon = 0,
		Office2007 = 1,
		Office2003 = 2,
		VisualStudio2005 = 3,
		Default = 4,
		Office2000 = 5,
		OfficeXP = 6,
	}
}
