// Missing piece written from its callers: the members of the class Infragistics.Win.AppStyling.UIRole
// that they use and the part's own files do not hold.
namespace Infragistics.Win.AppStyling
{
	public partial class UIRole
	{
		public virtual void ResolveAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, object normal) {  }
		public virtual bool HasAppearance(global::Infragistics.Win.AppStyling.RoleState state) {  return default(bool); }
	}
}
