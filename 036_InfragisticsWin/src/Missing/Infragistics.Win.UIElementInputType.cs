// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UIElementInputType that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum UIElementInputType
	{
		BeginDrag = 0,
		MouseEnter = 1,
		MouseWheel = 2,
		MouseLeave = 3,
	}
}
