// Missing piece written from its callers: the enum Infragistics.Win.IGControls.MenuStyle with the values
// they name.
namespace Infragistics.Win.IGControls
{
	public enum MenuStyle
	{
		Office2000 = 0,
		Office2003 = 1,
		Office2007 = 2,
		OfficeXP = 3,
		VisualStudio2005 = 4,
	}
}
