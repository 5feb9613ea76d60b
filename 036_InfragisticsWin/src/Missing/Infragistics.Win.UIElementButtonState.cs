// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UIElementButtonState that the part's own
// files call and the component family's absent base would supply.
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
