// Missing piece written from its callers: the enum Infragistics.Win.UIElementBorderStyle with the values
// they name.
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
