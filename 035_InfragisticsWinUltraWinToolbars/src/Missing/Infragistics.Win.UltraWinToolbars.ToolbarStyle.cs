// Missing piece written from its callers: the enum Infragistics.Win.UltraWinToolbars.ToolbarStyle with
// the values they name.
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
