// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.UIRole that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.AppStyling
{
	public partial class UIRole
	{
		public virtual void ResolveAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, object normal) {  }
		public virtual bool HasAppearance(global::Infragistics.Win.AppStyling.RoleState state) {  return default(bool); }
	}
}
