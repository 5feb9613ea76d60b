// Missing piece written from its callers: the members of the class Infragistics.Win.AppearanceBase that
// they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class AppearanceBase : global::Infragistics.Shared.KeyedSubObjectBase
	{
		public virtual void MergeData(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual global::Infragistics.Win.AppearanceBase Clone() {  return default(global::Infragistics.Win.AppearanceBase); }
	}
}
