namespace Infragistics.Win.AppStyling.Definitions
{
	public partial class UIRoleDefinition
	{
		public UIRoleDefinition(string roleName, string baseRoleName, global::Infragistics.Win.AppStyling.RoleState definedStates, global::Infragistics.Win.AppStyling.SupportedRoleProperties supportedProps) {  }
	}
}
