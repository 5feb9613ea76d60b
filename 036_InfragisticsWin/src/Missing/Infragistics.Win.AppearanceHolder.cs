// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppearanceHolder that the part's own
// files call and the component family's absent base would supply.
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
