// Missing piece written from its callers: the enum Infragistics.Win.UIElementButtonType with the values
// they name.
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
