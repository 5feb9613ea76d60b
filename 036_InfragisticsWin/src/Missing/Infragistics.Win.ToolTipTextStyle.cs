// Missing piece written from its callers: the enum Infragistics.Win.ToolTipTextStyle with the values
// they name.
namespace Infragistics.Win
{
	public enum ToolTipTextStyle
	{
		Formatted = 0,
		Raw = 1,
	}
}
