// Missing piece written from its callers: the members of the class Infragistics.Win.Appearance that they
// use and the part's own files do not hold.
namespace Infragistics.Win
{
	partial class Appearance
	{
		public virtual void MergeData(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
	}
}
