// Missing piece written from its callers: the enum Infragistics.Win.UIElementButtonState with the values
// they name.
namespace Infragistics.Win
{
	public enum UIElementButtonState
	{
		MouseEnteredElement = 0,
		Checked = 1,
		ActiveAppearance = 2,
		Pressed = 3,
		None = 4,
		Selected = 5,
		Normal = 6,
		Hot = 7,
		MouseDown = 8,
		StateButtonDown = 9,
		MouseOver = 10,
	}
}
