// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.IGControls.MenuStyle that the part's own
// files call and the component family's absent base would supply.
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
