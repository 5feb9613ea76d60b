// Missing piece written from its callers: the enum Infragistics.Win.UIElementInputType with the values
// they name.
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
