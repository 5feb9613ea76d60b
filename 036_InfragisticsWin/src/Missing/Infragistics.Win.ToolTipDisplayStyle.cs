// Missing piece written from its callers: the enum Infragistics.Win.ToolTipDisplayStyle with the values
// they name.
namespace Infragistics.Win
{
	public enum ToolTipDisplayStyle
	{
		Office2007 = 0,
		Default = 1,
		None = 2,
	}
}
