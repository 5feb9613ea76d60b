// Missing piece written from its callers: the members of the class Infragistics.Win.AppearanceHolder
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class AppearanceHolder
	{
		public event global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChanged;
		public virtual global::Infragistics.Win.AppearancesCollection Collection { get; set; }
		public virtual object RootAppearance { get; set; }
		public virtual global::Infragistics.Win.AppearanceBase Appearance { get; set; }
		public virtual bool HasAppearance { get; set; }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
