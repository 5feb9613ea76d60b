// Missing piece written from its callers: the enum Infragistics.Win.AppStyling.RoleState with the values
// they name.
namespace Infragistics.Win.AppStyling
{
	public enum RoleState
	{
		HotTracked = 0,
		Pressed = 1,
		Normal = 2,
		Active = 3,
		Selected = 4,
		Deselected = 5,
		Checked = 6,
		HotTrackSelected = 7,
	}
}
