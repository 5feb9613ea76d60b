// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.ComponentRole that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.AppStyling
{
	public partial class ComponentRole
	{
		public virtual global::Infragistics.Win.AppStyling.ResolutionOrderInfo GetResolutionOrderInfo() {  return default(global::Infragistics.Win.AppStyling.ResolutionOrderInfo); }
		public virtual global::Infragistics.Win.AppStyling.UIRole GetRole(int p0) {  return default(global::Infragistics.Win.AppStyling.UIRole); }
		public virtual void ClearCachedPropertyValues() {  }
		public virtual bool GetCachedProperty(int prop, out object val) { val = default(object); return default(bool); }
		public virtual bool HasProperty(string propName) {  return default(bool); }
		public virtual object GetProperty(string propName) {  return default(object); }
		public virtual global::Infragistics.Win.AppStyling.ViewStyle ViewStyle { get; set; }
		public virtual object CachePropertyValue(object systemVal, object controlVal, object notSetVal, object fallbackVal, int p4) {  return default(object); }
	}
}
