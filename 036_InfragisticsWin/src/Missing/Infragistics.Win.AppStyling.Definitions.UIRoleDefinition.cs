// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.Definitions.UIRoleDefinition that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.AppStyling.Definitions
{
	public partial class UIRoleDefinition
	{
		public UIRoleDefinition(string roleName, string baseRoleName, global::Infragistics.Win.AppStyling.RoleState definedStates, global::Infragistics.Win.AppStyling.SupportedRoleProperties supportedProps) {  }
	}
}
