// Missing piece written from its callers: the enum Infragistics.Win.ToolTipBorderStyle with the values
// they name.
namespace Infragistics.Win
{
	public enum ToolTipBorderStyle
	{
		Default = 0,
		FixedSingle = 1,
	}
}
