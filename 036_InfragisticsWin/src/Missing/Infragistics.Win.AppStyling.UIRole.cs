namespace Infragistics.Win.AppStyling
{
	public partial class UIRole
	{
		public virtual void ResolveAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, object normal) {  }
		public virtual bool HasAppearance(global::Infragistics.Win.AppStyling.RoleState state) {  return default(bool); }
	}
}
