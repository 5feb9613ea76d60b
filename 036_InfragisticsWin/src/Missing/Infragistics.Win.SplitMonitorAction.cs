// Missing piece written from its callers: the enum Infragistics.Win.SplitMonitorAction with the values
// they name.
namespace Infragistics.Win
{
	public enum SplitMonitorAction
	{
		None = 0,
		BothDefaultResizeParentChild = 1,
		Suspend = 2,
		Default = 3,
	}
}
