// Missing piece written from its callers: the members of the class
// Infragistics.Win.AppStyling.Definitions.UIRoleDefinition that they use and the part's own files do not
// hold.
namespace Infragistics.Win.AppStyling.Definitions
{
	public partial class UIRoleDefinition
	{
		public UIRoleDefinition(string roleName, string baseRoleName, global::Infragistics.Win.AppStyling.RoleState definedStates, global::Infragistics.Win.AppStyling.SupportedRoleProperties supportedProps) {  }
	}
}
