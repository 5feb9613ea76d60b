// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.SplitMonitorAction that the part's own
// files call and the component family's absent base would supply.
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
