// Missing piece written from its callers: the enum Infragistics.Win.MenuAnimationStyle with the values
// they name.
namespace Infragistics.Win
{
	public enum MenuAnimationStyle
	{
		None = 0,
	}
}
