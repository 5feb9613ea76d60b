// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.TabStyle that the part's own
// files call and the component family's absent base would supply.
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
