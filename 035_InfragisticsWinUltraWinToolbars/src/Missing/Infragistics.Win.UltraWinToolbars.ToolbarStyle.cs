// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ToolbarStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolbarStyle
	{
		Office2007 = 0,
		Office2003 = 1,
		VisualStudio2005 = 2,
		OfficeXP = 3,
		Office2000 = 4,
		Default = 5,
	}
}
