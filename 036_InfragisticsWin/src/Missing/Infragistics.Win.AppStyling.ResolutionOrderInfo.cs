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
