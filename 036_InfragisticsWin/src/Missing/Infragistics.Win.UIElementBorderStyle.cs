// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UIElementBorderStyle that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum UIElementBorderStyle
	{
		None = 0,
		Default = 1,
		Rounded1 = 2,
		Solid = 3,
		Raised = 4,
		InsetSoft = 5,
		Rounded4 = 6,
		Rounded1Etched = 7,
		TwoColor = 8,
		RaisedSoft = 9,
		Etched = 10,
		Dashed = 11,
	}
}
