// Missing piece written from its callers: the enum Infragistics.Win.TextPlacement with the values they
// name.
namespace Infragistics.Win
{
	public enum TextPlacement
	{
		RightCenter = 0,
		LeftCenter = 1,
		Above = 2,
		Below = 3,
		Left = 4,
		Right = 5,
	}
}
