// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.RoleState that the part's own
// files call and the component family's absent base would supply.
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
