// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.Appearance that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win
{
	partial class Appearance
	{
		public virtual void MergeData(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
	}
}
