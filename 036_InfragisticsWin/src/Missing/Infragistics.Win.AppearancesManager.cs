// Missing piece written from its callers: the members of the class Infragistics.Win.AppearancesManager
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class AppearancesManager
	{
		public virtual void Dispose() {  }
		public event global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChanged;
		public virtual void Initialize(global::Infragistics.Win.AppearancesCollection appearancesCollection, global::System.Enum[] appearanceManagerPropIds) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual global::Infragistics.Win.AppearancesCollection Appearances { get; set; }
		public virtual bool ShouldSerializeAppearance(int p0) {  return default(bool); }
		public virtual void ResetAppearance(int p0) {  }
		public virtual global::Infragistics.Win.AppearanceBase GetAppearance(int p0) {  return default(global::Infragistics.Win.AppearanceBase); }
		public virtual void SetAppearance(int p0, global::Infragistics.Win.AppearanceBase @value) {  }
		public virtual bool HasAppearance(int p0) {  return default(bool); }
		public virtual void Reset() {  }
		public AppearancesManager(global::System.Enum[] apPropIds) {  }
	}
}
