// Missing piece written from its callers: the members of the class
// Infragistics.Win.AppStyling.ResolutionOrderInfo that they use and the part's own files do not hold.
namespace Infragistics.Win.AppStyling
{
	public partial class ResolutionOrderInfo
	{
		public virtual bool UseControlInfo { get; set; }
		public virtual bool UseStyleBefore { get; set; }
		public virtual bool UseStyleAfter { get; set; }
		public ResolutionOrderInfo(object controlThenApplication) {  }
	}
}
