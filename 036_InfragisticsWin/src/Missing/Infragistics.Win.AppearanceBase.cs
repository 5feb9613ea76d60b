// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppearanceBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	public partial class AppearanceBase : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual void MergeData(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual global::Infragistics.Win.AppearanceBase Clone() {  return default(global::Infragistics.Win.AppearanceBase); }
	}
}
