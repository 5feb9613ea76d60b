namespace Infragistics.Win
{
	partial class Appearance
	{
		public virtual void MergeData(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
	}
}
