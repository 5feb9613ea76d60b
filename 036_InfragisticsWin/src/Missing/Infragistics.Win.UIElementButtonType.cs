// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UIElementButtonType that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public enum UIElementButtonType
	{
		Button = 0,
		CheckButton = 1,
		None = 2,
		State = 3,
		Normal = 4,
		PushButton = 5,
	}
}
