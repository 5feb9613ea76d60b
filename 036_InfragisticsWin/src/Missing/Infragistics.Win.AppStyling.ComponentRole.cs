// Missing piece written from its callers: the members of the class
// Infragistics.Win.AppStyling.ComponentRole that they use and the part's own files do not hold.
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
