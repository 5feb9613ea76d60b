// Missing piece written from its callers: the enum Infragistics.Win.ScrollArrowStyle with the values
// they name.
namespace Infragistics.Win
{
	public enum ScrollArrowStyle
	{
		Default = 0,
	}
}
