// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.ViewStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.AppStyling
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
