// Missing piece written from its callers: the enum Infragistics.Win.TextOrientation with the values they
// name.
namespace Infragistics.Win
{
	public enum TextOrientation
	{
		Horizontal = 0,
	}
}
